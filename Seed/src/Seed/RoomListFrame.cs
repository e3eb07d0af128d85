/*
 * Runs a paged room browser shared by PVE, PVP and crysis modes. The static Enter methods set
 * roomListType, register the frame and show it, and each button handler then branches on that type
 * to send the matching server message. Start hooks the scroll controller's page request and room
 * click callbacks to this frame and asks for the first page, and AddRoom places each returned room
 * into the controller's slot groups. Nothing in this frame increments Page or sets MoveToTheEnd,
 * so RequestNewPage asks for the same page again until they are changed elsewhere.
 */
using UnityEngine;

namespace Seed
{
    class RoomListFrame : GUIFrame
    {
        /// <summary>
        /// Rooms are requested from the server in pages of this size.
        /// </summary>
        public const uint PageSize = 24;

        /// <summary>
        /// Static, so the mode chosen by an Enter method is already set when the frame instance
        /// registers, and it stays set after the frame closes until another Enter method changes
        /// it.
        /// </summary>
        public static RoomListType roomListType = RoomListType.PVE;

        /// <summary>
        /// Zero-based page counter; a new instance starts at 0, so the request in Start asks for
        /// page 1.
        /// </summary>
        public uint Page;

        /// <summary>
        /// While true, RequestNewPage sends nothing; only the PVE and crysis refresh paths set it
        /// back to false.
        /// </summary>
        public bool MoveToTheEnd = false;

        /// <summary>
        /// Set in RegisterEvents and cleared in UnRegister, so it is null whenever the frame is not
        /// registered.
        /// </summary>
        public static RoomListFrame Instance = null;

        /// <summary>
        /// Starts false on every new frame instance, so the first Create press in PVE only fetches
        /// challenge info; this frame never sets it to true.
        /// </summary>
        public bool HasGotChallengeInfo = false;

        public static void Register()
        {
            App.game.guiMgr.RegisterFrame<RoomListFrame>("RoomList");
        }

        public static void UnRegister()
        {
            App.game.guiMgr.UnRegisterFrame("RoomList");
            Instance = null;
        }

        /// <summary>
        /// The type is set before registering so every handler of the new frame sees PVE as its
        /// mode.
        /// </summary>
        public static void EnterPVERoom()
        {
            roomListType = RoomListType.PVE;
            Register();
            App.game.guiMgr.ShowFrame("RoomList");
        }

        public static void EnterPVPRoom()
        {
            roomListType = RoomListType.PVP;
            Register();
            App.game.guiMgr.ShowFrame("RoomList");
        }

        /// <summary>
        /// Crysis uses the TheEndBattle list type, which routes every handler below to the
        /// MsgCrysis messages.
        /// </summary>
        public static void EnterCrysisRoom()
        {
            roomListType = RoomListType.TheEndBattle;
            Register();
            App.game.guiMgr.ShowFrame("RoomList");
        }

        public override void RegisterEvents()
        {
            // Instance is assigned before the events are bound, so handlers and outside callers
            // can reach this frame as soon as registration ends.
            Instance = this;

            App.game.guiMgr.RegisterEvent("RoomList_Create", RoomList_Create);
            App.game.guiMgr.RegisterEvent("RoomList_Refresh", RoomList_Refresh);
            App.game.guiMgr.RegisterEvent("RoomList_QuickJoin", RoomList_QuickJoin);
            App.game.guiMgr.RegisterEvent("RoomList_Back", RoomList_Back);
            App.game.guiMgr.RegisterEvent("RoomList_FriendlyRace", RoomList_FriendlyRace);
            App.game.guiMgr.RegisterEvent("RoomList_Search", RoomList_Search);
        }

        public override void UnRegisteEvents()
        {
            // These names must match the ones in RegisterEvents, or the handlers stay bound after
            // the frame goes away.
            App.game.guiMgr.UnRegisterEvent("RoomList_Create");
            App.game.guiMgr.UnRegisterEvent("RoomList_Refresh");
            App.game.guiMgr.UnRegisterEvent("RoomList_QuickJoin");
            App.game.guiMgr.UnRegisterEvent("RoomList_Back");
            App.game.guiMgr.UnRegisterEvent("RoomList_FriendlyRace");
            App.game.guiMgr.UnRegisterEvent("RoomList_Search");
        }

        public override void Start()
        {
            base.Start();
            // The controller calls RequestNewPage when it needs more rooms and EnterRoomRequest
            // with the clicked room's ID.
            RoomListController.Instance.requestNewPage = RequestNewPage;
            RoomListController.Instance.clickRoomItem = EnterRoomRequest;
            // The first page is always requested through the PVE message, whatever the list type.
            MsgPVE.SendRoomList(Page + 1, PageSize);
            RoomList.Instance.Coin.text = App.game.localUserData.Coin.ToString();
            RoomList.Instance.Diamind.text = App.game.localUserData.Diaminds_Blue.ToString();
        }

        public override void Update()
        {
            base.Update();
        }

        private void RoomList_Create(string msg)
        {
            if (roomListType == RoomListType.PVE)
            {
                // Creating a room first needs challenge info from the server; until it arrives the
                // button only requests it.
                if (HasGotChallengeInfo)
                {
                    CreateRoomFrame.Register();
                    App.game.guiMgr.ShowFrame("CreateRoom");
                }
                else
                {
                    MsgPVE.SendGetChallengeInfo();
                }
            }
            else if (roomListType == RoomListType.TheEndBattle)
            {
                // PVP has no branch here, so Create does nothing in a PVP list.
                MsgCrysis.SendCreateRoom();
            }
        }

        private void RoomList_Refresh(string msg)
        {
            if (roomListType == RoomListType.PVE)
            {
                RoomListController.Instance.Reset();
                MoveToTheEnd = false;
                // Pages are kept zero-based here and sent one-based, so a reset asks for page 1.
                Page = 0;
                MsgPVE.SendRoomList(Page + 1, PageSize);
            }
            else if (roomListType == RoomListType.PVP)
            {

            }
            else if (roomListType == RoomListType.TheEndBattle)
            {
                // Same reset and first page request as the PVE branch, sent through the crysis
                // messages instead.
                RoomListController.Instance.Reset();
                MoveToTheEnd = false;
                Page = 0;
                MsgCrysis.SendRoomList(Page + 1, PageSize);
            }
        }

        private void RoomList_QuickJoin(string msg)
        {
            if (roomListType == RoomListType.PVE)
            {
                // Quick join sends no room ID.
                MsgPVE.SendQuickJoin();
            }
            else if (roomListType == RoomListType.PVP)
            {

            }
            else if (roomListType == RoomListType.TheEndBattle)
            {
                MsgCrysis.SendQuickJoin();
            }
        }

        private void RoomList_Back(string msg)
        {
            // Going back sends nothing to the server; it only closes and unregisters this list.
            App.game.guiMgr.CloseFrame("RoomList");
            UnRegister();
        }

        private void RoomList_FriendlyRace(string msg)
        {

        }

        private void RoomList_Search(string msg)
        {
            // SearchInput is passed as the callback that receives the text the player enters.
            CommonInputFrame.ShowInput(SearchInput, App.game.multiLangMgr.GetText("room_message1"));
        }

        private void SearchInput(string msg)
        {
            // For example "1024" parses and sends a search for room 1024, while "abc" or a number
            // beyond the int range fails TryParse and shows the tip.
            int roomId = 0;
            // Non-numeric input shows an error tip instead of searching.
            if (int.TryParse(msg, out roomId))
            {
                if (roomListType == RoomListType.PVE)
                {
                    MsgPVE.SendSearchRoom(roomId);
                }
                else if (roomListType == RoomListType.PVP)
                {
                    MsgPVP.SendSearchRoom(roomId);
                }
                else if (roomListType == RoomListType.TheEndBattle)
                {
                    MsgCrysis.SendSearchRoom(roomId);
                }
            }
            else
                ObtainTipsFrame.AddStringTip(App.game.multiLangMgr.GetText("room_message3"));
        }

        private void RequestNewPage()
        {
            // Once the end of the list is reached, scrolling stops requesting pages until a
            // refresh clears the flag.
            if (MoveToTheEnd)
                return;
            if (roomListType == RoomListType.PVE)
            {
                MsgPVE.SendRoomList(Page + 1, PageSize);
            }
            else if (roomListType == RoomListType.PVP)
            {

            }
            else if (roomListType == RoomListType.TheEndBattle)
            {
                // The page number is sent one-based, as Page + 1, the same as in the PVE branch.
                MsgCrysis.SendRoomList(Page + 1, PageSize);
            }
        }

        private void EnterRoomRequest(string roomId)
        {
            // Room IDs are passed as strings here, unlike the int used by search.
            Debuger.Log("EnterRoomRequest : " + roomId.ToString());
            // An empty ID means a clicked slot holds no room.
            if (string.IsNullOrEmpty(roomId))
                return;
            if (roomListType == RoomListType.PVE)
            {
                MsgPVE.SendJoinRoom(roomId);
            }
            else if (roomListType == RoomListType.PVP)
            {
                MsgPVP.SendJoinRoom(roomId);
            }
            else if (roomListType == RoomListType.TheEndBattle)
            {
                MsgCrysis.SendJoinRoom(roomId);
            }

        }

        public void AddRoom(string roomId, string name, int currentPeople, int maxPeople, string describe, int[] models, string roomLabelId, int stamina = 0)
        {
            int i = 0;
            // Rooms fill the last group's first empty slot; a new group is created when the list
            // is empty or the last group is full.
            if (RoomListController.Instance.RoomList.Count == 0)
            {
                RoomListController.Instance.CreateGroup();
            }
            else
            {
                // Only the last group is scanned. For example, if its slots 0 and 1 hold rooms and
                // slot 2 is empty, the loop stops with i = 2 and the room goes there.
                RoomItemController[] roomItems = RoomListController.Instance.RoomList[RoomListController.Instance.RoomList.Count - 1];
                i = 0;
                for (; i < roomItems.Length; ++i)
                {
                    // An empty RoomId marks a free slot in a group.
                    if (roomItems[i].RoomId == string.Empty)
                    {
                        break;
                    }
                }
                // The loop ran through every slot without finding an empty one, so a fresh group
                // is added and the room takes its first slot.
                if (i == roomItems.Length)
                {
                    RoomListController.Instance.CreateGroup();
                    i = 0;
                }
            }
            Debuger.Log("AddRoom : " + name);
            // Each write indexes the last group, which is the group just created when CreateGroup
            // ran, so i always refers to a slot in that group.
            RoomListController.Instance.RoomList[RoomListController.Instance.RoomList.Count - 1][i].RoomId = roomId;
            RoomListController.Instance.RoomList[RoomListController.Instance.RoomList.Count - 1][i].Name = name;
            RoomListController.Instance.RoomList[RoomListController.Instance.RoomList.Count - 1][i].CurrentPeople = currentPeople;
            RoomListController.Instance.RoomList[RoomListController.Instance.RoomList.Count - 1][i].MaxPeople = maxPeople;
            RoomListController.Instance.RoomList[RoomListController.Instance.RoomList.Count - 1][i].RoomLabelId = roomLabelId;
            RoomListController.Instance.RoomList[RoomListController.Instance.RoomList.Count - 1][i].Stamina = stamina;
            // Every entry of models is applied in order; the array must not be null.
            for (int j = 0; j < models.Length; ++j)
            {
                // Each model value is passed with its array position, so models[2] goes to model
                // index 2 of the slot.
                RoomListController.Instance.RoomList[RoomListController.Instance.RoomList.Count - 1][i].setModel(j, models[j]);
            }
        }
    }
}
