/*
 * Shows the actions for a room member whose id the caller puts in UserId. Adding the member as a
 * friend sends a request and closes the frame. Closing tells the room frame to drop its check on
 * that member, then unregisters this frame.
 */
namespace Seed
{
    /// <summary>
    /// What may be done with the room member tapped in a room ("RoomMemberInfo"); closing it lets
    /// go of the member's seat.
    /// </summary>
    class MemberInfoFrame : GUIFrame
    {
        public static MemberInfoFrame Instance = null;

        public long UserId;

        public static void Register(bool show)
        {
            // Instance is set only in RegisterEvents, so while the frame exists a second Register
            // only shows it again.
            if (Instance == null)
            {
                App.game.guiMgr.RegisterFrame<MemberInfoFrame>("RoomMemberInfo");
            }
            if (show)
            {
                App.game.guiMgr.ShowFrame("RoomMemberInfo", false);
            }
        }

        public static void UnRegister()
        {
            App.game.guiMgr.UnRegisterFrame("RoomMemberInfo", false);
            // Cleared here as well as in UnRegisteEvents, so the next Register registers the frame
            // anew.
            Instance = null;
        }

        public override void RegisterEvents()
        {
            Instance = this;
            App.game.guiMgr.RegisterEvent("RoomMemberInfo_friend", RoomMemberInfo_friend);
            App.game.guiMgr.RegisterCloseEvent("RoomMemberInfo", RoomMemberInfo_close);
        }

        public override void UnRegisteEvents()
        {
            App.game.guiMgr.UnRegisterEvent("RoomMemberInfo_friend");
            App.game.guiMgr.UnRegisterCloseEvent("RoomMemberInfo");
            Instance = null;
        }

        private void RoomMemberInfo_friend(string msg)
        {
            MsgFriends.SendAddFriend(UserId);
            RoomMemberInfo_close(msg);
        }

        private void RoomMemberInfo_close(string msg)
        {
            // The room frame may already be gone, in which case there is no check to cancel.
            if (RoomInsideFrame.Instance != null)
            {
                RoomInsideFrame.Instance.CancelPlayerCheck(UserId);
            }
            App.game.guiMgr.CloseFrame("RoomMemberInfo");
            UnRegister();
        }
    }
}
