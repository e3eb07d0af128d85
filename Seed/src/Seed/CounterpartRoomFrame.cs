/*
 * Runs the team dungeon room view. Start binds four member slots, opens the friends tab and
 * requests the nearby players. Other code then fills CounterpartMgr's shared lists through
 * clearRoomRoles/addRoomRole and addFriendRole, and calls the matching show method to redraw them.
 * Most button events only send an MsgCounterpart request. The members and the match state change
 * only through the public methods. roomID from setRoomInfo is later sent by the hide toggle, and
 * isMatching and waitTime, set by setMatchAverageTime, drive the wait clock that Update ticks
 * every frame.
 */
using UnityEngine;

namespace Seed
{
    /// <summary>
    /// A team dungeon room ("CounterpartRoom"): its stage, members (the master may kick), friends
    /// and players nearby to invite, and the start or match that the master sends. Members,
    /// friends and players nearby are kept by CounterpartMgr.
    /// </summary>
    internal class CounterpartRoomFrame : GUIFrame
    {
        /// <summary>
        /// Set in RegisterEvents and cleared in UnRegisteEvents, so it is null whenever the frame's
        /// events are not registered.
        /// </summary>
        public static CounterpartRoomFrame Instance;

        /// <summary>
        /// The first list of players nearby after the room opens is only kept, not shown.
        /// </summary>
        public bool hasRequestArround = false;

        /// <summary>
        /// The room number last given to setRoomInfo; CounterpartRoom_hide sends it with each
        /// show/hide request.
        /// </summary>
        private int roomID;
        /// <summary>
        /// Starts false and flips on every hide click, so the first click sends true.
        /// </summary>
        private bool hideRoom = false;
        /// <summary>
        /// Changed only by setMatchAverageTime. While it is true, Update advances waitTime, and a
        /// match click asks to stop rather than start.
        /// </summary>
        private bool isMatching = false;
        /// <summary>
        /// Seconds waited in the current match, reset to 0 by setMatchAverageTime.
        /// </summary>
        private float waitTime;

        public static void Register()
        {
            // The same frame name is used by close and UnRegister.
            App.game.guiMgr.RegisterFrame<CounterpartRoomFrame>("CounterpartRoom");
        }

        public static void UnRegister()
        {
            App.game.guiMgr.UnRegisterFrame("CounterpartRoom", false);
        }

        public override void RegisterEvents()
        {
            Instance = this;
            App.game.guiMgr.RegisterEvent("CounterpartRoom_start", CounterpartRoom_start);
            App.game.guiMgr.RegisterEvent("CounterpartRoom_match", CounterpartRoom_match);
            App.game.guiMgr.RegisterEvent("CounterpartRoom_invite", CounterpartRoom_invite);
            App.game.guiMgr.RegisterEvent("CounterpartRoom_kick", CounterpartRoom_kick);
            App.game.guiMgr.RegisterEvent("CounterpartRoom_addFriend", CounterpartRoom_addFriend);
            App.game.guiMgr.RegisterEvent("CounterpartRoom_friend", CounterpartRoom_friend);
            App.game.guiMgr.RegisterEvent("CounterpartRoom_arround", CounterpartRoom_arround);
            App.game.guiMgr.RegisterEvent("CounterpartRoom_hide", CounterpartRoom_hide);
            App.game.guiMgr.RegisterEvent("CounterpartRoom_close", CounterpartRoom_close);
        }

        public override void UnRegisteEvents()
        {
            App.game.guiMgr.UnRegisterEvent("CounterpartRoom_start");
            App.game.guiMgr.UnRegisterEvent("CounterpartRoom_match");
            App.game.guiMgr.UnRegisterEvent("CounterpartRoom_invite");
            App.game.guiMgr.UnRegisterEvent("CounterpartRoom_kick");
            App.game.guiMgr.UnRegisterEvent("CounterpartRoom_addFriend");
            App.game.guiMgr.UnRegisterEvent("CounterpartRoom_friend");
            App.game.guiMgr.UnRegisterEvent("CounterpartRoom_arround");
            App.game.guiMgr.UnRegisterEvent("CounterpartRoom_hide");
            App.game.guiMgr.UnRegisterEvent("CounterpartRoom_close");
            Instance = null;
        }

        public override void Start()
        {
            base.Start();
            // Must run before showRoomRole, which passes each role's list index i as its slot.
            CounterpartRoom.Instance.members = CommonTools.Slots<CounterpartRoleItem>(Root, "members", 4);
            // Opens on the friends tab (table 0), the same state that CounterpartRoom_friend sets.
            CounterpartRoom.Instance.counterpartTables.setTableActive(0);
            CounterpartRoom.Instance.setFriendObjActive(true);
            CounterpartRoom.Instance.setArroundObjActive(false);
            // The nearby list is requested even though the friends tab is the one shown.
            MsgCounterpart.RequestArround();
        }

        public override void Update()
        {
            base.Update();
            if (isMatching)
            {
                // Accumulates real frame time, and the clock shows whole seconds: 65.9 s is passed
                // as FormatTime(65).
                waitTime += Time.deltaTime;
                CounterpartRoom.Instance.setWaitTime(CommonTools.FormatTime((int)waitTime));
            }
        }

        public void close()
        {
            App.game.guiMgr.CloseFrame("CounterpartRoom");
            // After closing, the frame is also unregistered from guiMgr under the same name.
            UnRegister();
        }

        public void setRoomInfo(int label, int mapID)
        {
            // Stored before the lookups, so the hide toggle has the room number even when the map
            // has no chapter or stage info.
            roomID = label;
            CounterpartRoom.Instance.setRoomNo(label.ToString());
            titleInfo title = CounterpartMgr.Instance.getTitleInfoByMapID(mapID);
            customInfo custom = CounterpartMgr.Instance.getCustomInfoByMapID(mapID);
            // If either lookup fails, only the room number is updated and the stage fields keep
            // their old text.
            if (title != null && custom != null)
            {
                CounterpartRoom.Instance.setCustomNo(title.titleNo);
                CounterpartRoom.Instance.setTitleName(title.titleName);
                CounterpartRoom.Instance.setCustomName(custom.customName);
                // A titleLevel of 30 shows as "Lv.30".
                CounterpartRoom.Instance.setCustomLevel("Lv." + title.titleLevel);
            }
        }

        public void ShowRoleTip(profile.FindProfileReportResponse data)
        {
            CounterpartRoom.Instance.ShowRoleTip(CommonTools.GetHeadIcon(data.career), data.nickname, ChatFrame.VipSprite(data.vip), data.level);
        }

        public void clearRoomRoles()
        {
            // Only the shared list is emptied; the view keeps the old rows until showRoomRole
            // redraws it.
            CounterpartMgr.Instance.roomRoles.Clear();
        }

        public void addRoomRole(long roleID, string name, int level, int career, int vip, string server, bool master)
        {
            // The level is stored as text; canEnter parses it back with int.Parse.
            CounterpartMgr.Instance.roomRoles.Add(new roleInfo(roleID, CommonTools.GetHeadIcon(career), name, server, level.ToString(), vip, master));
        }

        /// <summary>
        /// The master may kick the others; a member's server shows when it is not the player's.
        /// </summary>
        public void showRoomRole()
        {
            long self = App.game.localUserData.UserID;
            // This one check decides both the kick buttons and which wait controls setWaitActive
            // shows.
            bool selfMaster = CounterpartMgr.Instance.isTargetRoleMaster(self);
            CounterpartRoom.Instance.clearRoles();
            for (int i = 0; i < CounterpartMgr.Instance.roomRoles.Count; i++)
            {
                roleInfo role = CounterpartMgr.Instance.roomRoles[i];
                // A member from the local server shows no server name, and a member from another
                // server shows that server's name.
                string server = role.server == CounterpartMgr.Instance.localServerName ? string.Empty : role.server;
                // The next-to-last flag (kick) is true only when the player is master and the row
                // is someone else. The last flag is true for every row except the player's own.
                CounterpartRoom.Instance.addRoomRole(i, role.roleID, role.icon, role.name, server, role.level, role.vip, role.master, selfMaster && role.roleID != self, role.roleID != self);
            }
            // The wait controls show only while not matching.
            CounterpartRoom.Instance.setWaitActive(!isMatching, selfMaster);
        }

        /// <summary>
        /// Matching counts the wait from 00:00 against the average wait (seconds).
        /// </summary>
        public void setMatchAverageTime(bool match, int averageTime)
        {
            isMatching = match;
            // Both starting and stopping restart the clock at 0.
            waitTime = 0f;
            CounterpartRoom.Instance.setWaitActive(!match, CounterpartMgr.Instance.isTargetRoleMaster(App.game.localUserData.UserID));
            CounterpartRoom.Instance.setButtonCancleMatchActive(match);
            // With averageTime 90, the clock shows FormatTime(0) against FormatTime(90).
            CounterpartRoom.Instance.setWaitTime(CommonTools.FormatTime(0), CommonTools.FormatTime(averageTime));
        }

        public void clearFriends()
        {
            CounterpartMgr.Instance.friendRoles.Clear();
            // Unlike clearRoomRoles and clearArrounds, this clears both the shared list and the
            // view.
            CounterpartRoom.Instance.clearFriends();
        }

        public void addFriendRole(long roleID, string name, int level, int career, int vip, int combat)
        {
            // Friends carry combat power but no server or master flag, unlike room roles.
            CounterpartMgr.Instance.friendRoles.Add(new roleInfo(roleID, CommonTools.GetHeadIcon(career), name, level.ToString(), vip, combat));
        }

        public void showFriend()
        {
            CounterpartRoom.Instance.clearFriends();
            for (int i = 0; i < CounterpartMgr.Instance.friendRoles.Count; i++)
            {
                roleInfo role = CounterpartMgr.Instance.friendRoles[i];
                // Flags: canEnter by chapter level; invitable only when the role is not already in
                // the room; the last flag is false only for the first row.
                CounterpartRoom.Instance.addFriendItem(i, role.roleID, role.icon, role.name, role.level, role.vip, role.combat.ToString(), canEnter(role), !CounterpartMgr.Instance.ifRoomContainTargetRole(role.roleID), i > 0);
            }
            // Sorted after all rows are added, so the view's order can differ from friendRoles.
            CounterpartRoom.Instance.sortFriends();
        }

        public void clearArrounds()
        {
            // Clears only the view; CounterpartMgr.arroundRoles is not touched here.
            CounterpartRoom.Instance.clearArrounds();
        }

        public void showAround()
        {
            CounterpartRoom.Instance.clearArrounds();
            for (int i = 0; i < CounterpartMgr.Instance.arroundRoles.Count; i++)
            {
                roleInfo role = CounterpartMgr.Instance.arroundRoles[i];
                CounterpartRoom.Instance.addArroundItem(i, role.roleID, role.icon, role.name, role.level, role.vip, role.combat.ToString(), canEnter(role), !CounterpartMgr.Instance.ifRoomContainTargetRole(role.roleID), i > 0);
            }
            CounterpartRoom.Instance.sortArrounds();
        }

        /// <summary>
        /// A player may enter the room's chapter from its level on.
        /// </summary>
        private bool canEnter(roleInfo role)
        {
            titleInfo title = CounterpartMgr.Instance.getTitleInfoById();
            // With no chapter found, everyone may enter. Otherwise a role whose level is "25"
            // cannot enter a chapter with titleLevel 30.
            return title == null || int.Parse(role.level) >= title.titleLevel;
        }

        /// <summary>
        /// The master starts with the members there are.
        /// </summary>
        private void CounterpartRoom_start(string msg)
        {
            // false starts at once with the members present instead of matching.
            MsgCounterpart.StartTeamMatch(false);
        }

        /// <summary>
        /// The master fills the room by matching, or stops matching.
        /// </summary>
        private void CounterpartRoom_match(string msg)
        {
            // If isMatching is true, false is sent to stop; isMatching itself changes only when
            // setMatchAverageTime is called.
            MsgCounterpart.StartTeamMatch(!isMatching);
        }

        private void CounterpartRoom_invite(string msg)
        {
            // msg is the role id. If it is not a number, int parsing throws before the request is
            // sent.
            MsgCounterpart.InviteJoinRoom(long.Parse(msg));
            // The view marks the role as invited right away, without waiting for any reply.
            CounterpartRoom.Instance.hasInviteFriend(long.Parse(msg));
        }

        private void CounterpartRoom_kick(string msg)
        {
            // A kick is a LeaveRoom request with the member's id; CounterpartRoom_close sends the
            // same request with the player's own id.
            MsgCounterpart.LeaveRoom(long.Parse(msg));
        }

        private void CounterpartRoom_addFriend(string msg)
        {
            MsgFriends.SendAddFriend(long.Parse(msg));
        }

        private void CounterpartRoom_friend(string msg)
        {
            CounterpartRoom.Instance.counterpartTables.setTableActive(0);
            CounterpartRoom.Instance.setFriendObjActive(true);
            CounterpartRoom.Instance.setArroundObjActive(false);
            // The tab is switched first, and then a fresh friends list is requested.
            MsgCounterpart.RequestFriend();
        }

        private void CounterpartRoom_arround(string msg)
        {
            CounterpartRoom.Instance.counterpartTables.setTableActive(1);
            CounterpartRoom.Instance.setFriendObjActive(false);
            CounterpartRoom.Instance.setArroundObjActive(true);
            // Mirrors CounterpartRoom_friend for table 1 and the nearby list.
            MsgCounterpart.RequestArround();
        }

        /// <summary>
        /// Hides the room from the room lists, or shows it again.
        /// </summary>
        private void CounterpartRoom_hide(string msg)
        {
            hideRoom = !hideRoom;
            CounterpartRoom.Instance.setChooseActive(hideRoom);
            // Sends the value after the flip; the view's choose mark shows the same value.
            MsgCounterpart.setRoomShow(roomID, hideRoom);
        }

        private void CounterpartRoom_close(string msg)
        {
            // Only the request is sent; the frame stays open here.
            MsgCounterpart.LeaveRoom(App.game.localUserData.UserID);
        }
    }
}
