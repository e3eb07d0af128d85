/*
 * Lists every stage of every chapter so the player can pick one to invite friends to. Start adds
 * one map entry per customInfo and locks it when the chapter level is above the player's. The
 * invite button sends the map id of the entry at the view's mapIndex. guiMgr's close event for the
 * frame closes it and unregisters it.
 */
namespace Seed
{
    /// <summary>
    /// Picking the team dungeon stage to open an invite room for ("CreateRoom"): the stages slide
    /// by, those above the player's level locked.
    /// </summary>
    class CreateRoomFrame : GUIFrame
    {
        public static CreateRoomFrame Instance = null;

        public static void Register()
        {
            App.game.guiMgr.RegisterFrame<CreateRoomFrame>("CreateRoom");
        }

        public static void UnRegister()
        {
            App.game.guiMgr.UnRegisterFrame("CreateRoom", false);
            // Instance is cleared here as well as in UnRegisteEvents.
            Instance = null;
        }

        public override void RegisterEvents()
        {
            Instance = this;
            App.game.guiMgr.RegisterEvent("CreateRoom_Invite", CreateRoom_Invite);
            App.game.guiMgr.RegisterCloseEvent("CreateRoom", CreateRoom_Close);
        }

        public override void UnRegisteEvents()
        {
            App.game.guiMgr.UnRegisterEvent("CreateRoom_Invite");
            App.game.guiMgr.UnRegisterCloseEvent("CreateRoom");
            Instance = null;
        }

        public override void Start()
        {
            base.Start();
            foreach (titleInfo title in CounterpartMgr.Instance.allTitles)
            {
                foreach (customInfo c in title.customs)
                {
                    s_pve_info.s_pve_info_data map = s_pve_info.GetDataById(c.mapID);
                    // Each drop becomes ",bg,icon", and the three are joined by ",":
                    // ",bgL,iconL,,bgM,iconM,,bgR,iconR".
                    string drops = "," + c.leftBg + "," + c.leftIcon + ",," + c.middleBg + "," + c.middleIcon + ",," + c.rightBg + "," + c.rightIcon;
                    // A player at level 20 sees a titleLevel 25 stage locked.
                    CreateRoom.Instance.AddMap(c.mapID, c.customName, map.map_image, "Lv." + title.titleLevel, map.costStamina.ToString(), string.Empty, App.game.localUserData.Level < title.titleLevel, drops);
                }
            }
            if (CreateRoom.Instance.mapList.Count > 0)
            {
                CreateRoom.Instance.CleanMaps();
            }
        }

        private void CreateRoom_Invite(string msg)
        {
            // mapIndex picks the current entry in mapList, whose mapId is sent.
            MsgInviteFriend.SendInviteCreate(CreateRoom.Instance.mapList[CreateRoom.Instance.mapIndex].mapId);
        }

        private void CreateRoom_Close(string msg)
        {
            App.game.guiMgr.CloseFrame("CreateRoom");
            UnRegister();
        }
    }
}
