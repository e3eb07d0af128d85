/*
 * Runs the team dungeon room list. Start wires the room row template's buttons and fills the stage
 * header and the chapter switcher. addRoom then rebuilds the rows from roomInfo data, skipping
 * rooms whose map has no chapter or stage entry. Clicks to join, create, match, refresh or switch
 * chapter become MsgCounterpart requests or CounterpartMgr calls. setMatchAverageTime, called from
 * outside, sets isMatching and the buttons so that Update ticks the wait clock. The match request
 * both starts and cancels, so closing while matching sends it once more after setting the static
 * exit flag.
 */
using System.Collections.Generic;
using UnityEngine;

namespace Seed
{
    /// <summary>
    /// Open team dungeon rooms ("CounterpartRoomList"), all or one chapter's: join one, join by
    /// room number, create one, or match into one while the wait time counts.
    /// </summary>
    internal class CounterpartRoomListFrame : GUIFrame
    {
        /// <summary>
        /// Set in RegisterEvents and cleared in UnRegisteEvents.
        /// </summary>
        public static CounterpartRoomListFrame Instance;

        /// <summary>
        /// Set when the list closes while matching: the close cancels the match, and the reply
        /// to that cancel is dropped.
        /// </summary>
        public static bool exit = false;

        /// <summary>
        /// Changed only by setMatchAverageTime; while it is true, Update advances waitTime.
        /// </summary>
        private bool isMatching = false;
        /// <summary>
        /// Whether the chapter switcher is open. It starts closed, matching Start's
        /// setSwitchActive(false).
        /// </summary>
        private bool showSwitch = false;
        /// <summary>
        /// Seconds waited in the current match, reset by setMatchAverageTime.
        /// </summary>
        private float waitTime;

        public static void Register()
        {
            App.game.guiMgr.RegisterFrame<CounterpartRoomListFrame>("CounterpartRoomList");
        }

        public static void UnRegister()
        {
            App.game.guiMgr.UnRegisterFrame("CounterpartRoomList", false);
        }

        public override void RegisterEvents()
        {
            Instance = this;
            App.game.guiMgr.RegisterEvent("CounterpartRoomList_match", CounterpartRoomList_match);
            App.game.guiMgr.RegisterEvent("CounterpartRoomList_create", CounterpartRoomList_create);
            App.game.guiMgr.RegisterEvent("CounterpartRoomList_refresh", CounterpartRoomList_refresh);
            App.game.guiMgr.RegisterEvent("CounterpartRoomList_join", CounterpartRoomList_join);
            App.game.guiMgr.RegisterEvent("CounterpartRoomList_input", CounterpartRoomList_input);
            App.game.guiMgr.RegisterEvent("CounterpartRoomList_number", CounterpartRoomList_number);
            App.game.guiMgr.RegisterEvent("CounterpartRoomList_minus", CounterpartRoomList_minus);
            App.game.guiMgr.RegisterEvent("CounterpartRoomList_switch", CounterpartRoomList_switch);
            App.game.guiMgr.RegisterEvent("CounterpartRoomList_switchItem", CounterpartRoomList_switchItem);
            App.game.guiMgr.RegisterEvent("CounterpartRoomList_close", CounterpartRoomList_close);
        }

        public override void UnRegisteEvents()
        {
            App.game.guiMgr.UnRegisterEvent("CounterpartRoomList_match");
            App.game.guiMgr.UnRegisterEvent("CounterpartRoomList_create");
            App.game.guiMgr.UnRegisterEvent("CounterpartRoomList_refresh");
            App.game.guiMgr.UnRegisterEvent("CounterpartRoomList_join");
            App.game.guiMgr.UnRegisterEvent("CounterpartRoomList_input");
            App.game.guiMgr.UnRegisterEvent("CounterpartRoomList_number");
            App.game.guiMgr.UnRegisterEvent("CounterpartRoomList_minus");
            App.game.guiMgr.UnRegisterEvent("CounterpartRoomList_switch");
            App.game.guiMgr.UnRegisterEvent("CounterpartRoomList_switchItem");
            App.game.guiMgr.UnRegisterEvent("CounterpartRoomList_close");
            Instance = null;
        }

        public override void Start()
        {
            base.Start();
            CounterpartRoomItem row = CounterpartRoomList.Instance.roomItem;
            // Four role slots on the row template; addRoleItemOfRoom places each member by
            // role.index.
            row.roles = CommonTools.Slots<CounterpartRoleItem>(row.gameObject, "roles", 4);
            // The prefab's join buttons: a room's, and the typed number's.
            row.buttonAdd.GetComponent<NGUIButtonEvent>().EventName = "CounterpartRoomList_join";
            // Both join buttons raise the same event; the handler reads msg as the room number in
            // either case.
            CounterpartRoomList.Instance.buttonJoin.EventName = "CounterpartRoomList_join";
            // The lookups without arguments give the current stage, and each header part is set
            // only when its lookup succeeds.
            titleInfo title = CounterpartMgr.Instance.getTitleInfoById();
            customInfo custom = CounterpartMgr.Instance.getCustomInfoByMapID();
            if (title != null)
            {
                CounterpartRoomList.Instance.setTitleNo(title.titleNo);
                CounterpartRoomList.Instance.setTitleName(title.titleName);
            }
            if (custom != null)
            {
                CounterpartRoomList.Instance.setCustomName(custom.customName);
            }
            foreach (titleInfo info in CounterpartMgr.Instance.allTitles)
            {
                // One switcher entry per chapter, keyed by its titleID.
                CounterpartRoomList.Instance.addSwithItem(info.titleName, info.titleID);
            }
            // Starting state: switcher and number pad closed, and the match, input and refresh
            // buttons shown. The match and input buttons are as setMatchAverageTime(false, ...)
            // would set them.
            CounterpartRoomList.Instance.setSwitchActive(false);
            CounterpartRoomList.Instance.setNumberActive(false);
            CounterpartRoomList.Instance.setButtonMatchActive(true);
            CounterpartRoomList.Instance.setButtonInputActive(true);
            CounterpartRoomList.Instance.setButtonRefreshActive(true);
        }

        public override void Update()
        {
            base.Update();
            if (isMatching)
            {
                waitTime += Time.deltaTime;
                CounterpartRoomList.Instance.setWaitTime(CommonTools.FormatTime((int)waitTime));
            }
        }

        public void close()
        {
            App.game.guiMgr.CloseFrame("CounterpartRoomList");
            UnRegister();
        }

        /// <summary>
        /// Lists the rooms of team dungeon stages; a room can be joined while it has fewer members
        /// than its map allows.
        /// </summary>
        public void addRoom(List<roomInfo> rooms)
        {
            // The list is rebuilt from scratch on every call, so an empty list leaves no rows.
            CounterpartRoomList.Instance.clearRooms();
            foreach (roomInfo room in rooms)
            {
                titleInfo title = CounterpartMgr.Instance.getTitleInfoByMapID(room.mapID);
                customInfo c = CounterpartMgr.Instance.getCustomInfoByMapID(room.mapID);
                if (title == null || c == null)
                {
                    continue;
                }
                s_pve_info.s_pve_info_data map = s_pve_info.GetDataById(room.mapID);
                // With numlimit 4, a room with 3 roles can be joined and one with 4 cannot. A room
                // whose map has no entry can always be joined.
                bool canAdd = map == null || room.roles.Count < map.numlimit;
                // The three drops are passed left, middle, right, each as icon, count, chip flag,
                // background and rarity.
                CounterpartRoomList.Instance.addRoomItem(room.roomID, title.titleNo, c.customName, "Lv." + title.titleLevel,
                    c.leftIcon, c.leftNum.ToString(), c.leftChip, c.leftBg, c.leftRare,
                    c.middleIcon, c.middleNum.ToString(), c.middleChip, c.middleBg, c.middleRare,
                    c.rightIcon, c.rightNum.ToString(), c.rightChip, c.rightBg, c.rightRare, c.pass, canAdd);
                foreach (roleInfo role in room.roles)
                {
                    // Each room's roles are added right after that room's addRoomItem call.
                    CounterpartRoomList.Instance.addRoleItemOfRoom(role.index, role.icon, role.level, role.vip, role.master);
                }
            }
        }

        /// <summary>
        /// Matching hides the match and room number buttons and counts the wait from 00:00 against
        /// the average wait (seconds).
        /// </summary>
        public void setMatchAverageTime(bool match, int averageTime)
        {
            isMatching = match;
            // Both starting and stopping restart the clock at 0.
            waitTime = 0f;
            // The match and number buttons are hidden while matching and shown again when it
            // stops.
            CounterpartRoomList.Instance.setButtonMatchActive(!match);
            CounterpartRoomList.Instance.setButtonInputActive(!match);
            // With averageTime 120, the clock shows FormatTime(0) against FormatTime(120).
            CounterpartRoomList.Instance.setWaitTime(CommonTools.FormatTime(0), CommonTools.FormatTime(averageTime));
        }

        /// <summary>
        /// Starts matching, or cancels it while matching.
        /// </summary>
        private void CounterpartRoomList_match(string msg)
        {
            // The same request both starts and cancels; isMatching changes only through
            // setMatchAverageTime.
            MsgCounterpart.StartSingleMatch(CounterpartMgr.Instance.MapID);
        }

        private void CounterpartRoomList_create(string msg)
        {
            // The hidden flag comes from CounterpartEnterFrame.hideRoom. The list closes right
            // after sending, without waiting for a reply.
            MsgCounterpart.CreateRoom(CounterpartMgr.Instance.MapID, CounterpartEnterFrame.hideRoom);
            close();
        }

        private void CounterpartRoomList_refresh(string msg)
        {
            MsgCounterpart.RequestRoomList();
        }

        /// <summary>
        /// msg is the room number (from a room's button or the number pad); an empty one is
        /// refused with a tip.
        /// </summary>
        private void CounterpartRoomList_join(string msg)
        {
            if (string.IsNullOrEmpty(msg))
            {
                ObtainTipsFrame.AddStringTip(App.game.multiLangMgr.GetText(21000015, null));
                return;
            }
            // A non-numeric msg makes int.Parse throw.
            MsgCounterpart.JoinRoom(int.Parse(msg));
        }

        private void CounterpartRoomList_input(string msg)
        {
            // The typed number is reset before the pad shows.
            CounterpartRoomList.Instance.InitRoomID();
            CounterpartRoomList.Instance.setNumberActive(true);
        }

        private void CounterpartRoomList_number(string msg)
        {
            // msg is the digit of the pressed pad key.
            CounterpartRoomList.Instance.addNumber(int.Parse(msg));
        }

        private void CounterpartRoomList_minus(string msg)
        {
            CounterpartRoomList.Instance.minusNumber();
        }

        private void CounterpartRoomList_switch(string msg)
        {
            showSwitch = !showSwitch;
            CounterpartRoomList.Instance.setSwitchActive(showSwitch);
        }

        /// <summary>
        /// msg is the chapter id to list the rooms of, 0 for all.
        /// </summary>
        private void CounterpartRoomList_switchItem(string msg)
        {
            int titleID = int.Parse(msg);
            showSwitch = false;
            CounterpartRoomList.Instance.setSwitchActive(false);
            // The switcher's entries are counted from 0, so titleID 3 selects entry 2 and titleID
            // 0 passes -1.
            CounterpartRoomList.Instance.setSwitchTitle(titleID - 1);
            CounterpartMgr.Instance.selectMultiRoom(titleID);
        }

        private void CounterpartRoomList_close(string msg)
        {
            if (isMatching)
            {
                exit = true;
                // The same request as the match button, which cancels while matching.
                MsgCounterpart.StartSingleMatch(CounterpartMgr.Instance.MapID);
            }
            // The list closes whether or not a match was running.
            close();
        }
    }
}
