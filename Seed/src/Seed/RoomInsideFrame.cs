/*
 * Drives the screen a player sits in before a PVE, PVP or TheEndBattle match starts. The static
 * roomInsideType, set before the frame registers, chooses the layout in RegisterEvents and again
 * in init. Init runs from Start, sizes the seat list and fills the info panels. Other code calls
 * AddUser_PVE/AddUser_PVP, RemoveUser, ChangeMaster, SetState, SetSignal and ChangeSeat to change
 * entries of RoomInside.Instance.SeatList. In that list an ID of -1 marks an empty seat, and each
 * lookup stops at the first seat whose ID matches. Owner points at the local player's seat, and
 * the button handlers use it to choose between start and prepare messages and to decide which
 * member-info view to open.
 */
using UnityEngine;

namespace Seed
{
    class RoomInsideFrame : GUIFrame
    {
        /// <summary>
        /// This field is static so that it can be set before Register creates the frame.
        /// RegisterEvents and init both read it.
        /// </summary>
        public static RoomInsideType roomInsideType = RoomInsideType.PVE;

        public static RoomInsideFrame Instance = null;

        /// <summary>
        /// Init reads this only for PVE rooms, where it looks up the map data that gives the seat
        /// count and the panel text. It must therefore be set before Start runs.
        /// </summary>
        public int MapId = -1;

        /// <summary>
        /// This is filled when the local user's entry is added. Other players are compared against
        /// it so that a server name is shown only for players from a different server.
        /// </summary>
        private string OwnerServer = string.Empty;

        public long roomId;

        public int battleModel;

        /// <summary>
        /// UpdateLeagueInfo reads this to pick the local player's own league icon.
        /// </summary>
        public int league;

        //备注：在视野中，我就是房主我就是玩家
        public RoomInsideItem Owner;

        public static void Register()
        {
            App.game.guiMgr.RegisterFrame<RoomInsideFrame>("RoomInside");
        }

        /// <summary>
        /// Besides unregistering the frame, this clears Instance, which UnRegisteEvents does not
        /// do. It also unregisters the member-info popup if one is open.
        /// </summary>
        public static void UnRegister()
        {
            App.game.guiMgr.UnRegisterFrame("RoomInside");
            Instance = null;
            if (MemberInfoFrame.Instance != null)
                MemberInfoFrame.UnRegister();
        }

        public override void RegisterEvents()
        {
            Instance = this;
            // The layout switch is also applied in init, so the view is configured both when
            // events register and when the frame starts.
            if (roomInsideType == RoomInsideType.PVE)
                RoomInside.Instance.IsPVE();
            else if (roomInsideType == RoomInsideType.PVP)
                RoomInside.Instance.IsPVP();
            else if (roomInsideType == RoomInsideType.TheEndBattle)
                RoomInside.Instance.IsTheEndBattle();
            App.game.guiMgr.RegisterEvent("RoomInside_Ready", RoomInside_Ready);
            App.game.guiMgr.RegisterEvent("RoomInside_Back", RoomInside_Back);
            App.game.guiMgr.RegisterEvent("RoomInside_ClickSeat", RoomInside_ClickSeat);
            App.game.guiMgr.RegisterEvent("RoomInside_Shout", RoomInside_Shout);
        }

        public override void UnRegisteEvents()
        {
            App.game.guiMgr.UnRegisterEvent("RoomInside_Ready");
            App.game.guiMgr.UnRegisterEvent("RoomInside_Back");
            App.game.guiMgr.UnRegisterEvent("RoomInside_ClickSeat");
            App.game.guiMgr.UnRegisterEvent("RoomInside_Shout");
        }

        public override void Start()
        {
            base.Start();
            init();
        }

        public override void Update()
        {
            base.Update();
        }

        public void UpdateLeagueInfo()
        {
            // The league values come from PVPRoomListFrame.Instance, so this assumes that frame
            // still exists. GetLeagueIcon returns a comma-separated string, and only its first
            // part is used as the sprite name; for example, "x,y" becomes "x".
            RoomInside.Instance.Info2.FindChild("Single/label").GetComponent<UILabel>().text = PVPRoomListFrame.Instance.league_single.ToString();
            Transform league = RoomInside.Instance.Info2.FindChild("Single/league");
            string[] icon = CommonTools.GetLeagueIcon(PVPRoomListFrame.Instance.league_single).Split(',');
            league.FindChild("icon").GetComponent<UISprite>().spriteName = icon[0];

            RoomInside.Instance.Info2.FindChild("Team/label").GetComponent<UILabel>().text = PVPRoomListFrame.Instance.league_team.ToString();
            Transform league_2 = RoomInside.Instance.Info2.FindChild("Team/league");
            string[] icon_2 = CommonTools.GetLeagueIcon(PVPRoomListFrame.Instance.league_team).Split(',');
            league_2.FindChild("icon").GetComponent<UISprite>().spriteName = icon_2[0];

            Transform my_league = RoomInside.Instance.InformationPVP.FindChild("Title1/league");
            string[] icon_my = CommonTools.GetLeagueIcon(RoomInsideFrame.Instance.league).Split(',');
            my_league.FindChild("icon").GetComponent<UISprite>().spriteName = icon_my[0];
        }

        private void init()
        {
            if (roomInsideType == RoomInsideType.PVE)
            {
                RoomInside.Instance.RoomTitle.text = App.game.multiLangMgr.GetText("PVE");
                RoomInside.Instance.IsPVE();
                RoomInside.Instance.RoomTitle.text = App.game.multiLangMgr.GetText("pve");
                RoomInside.Instance.PVETitle.gameObject.SetActive(true);
                RoomInside.Instance.PVPTitle.gameObject.SetActive(false);
                // The map entry's numlimit sets how many seats are created for the PVE room.
                s_pve_info.s_pve_info_data data = s_pve_info.GetDataById(MapId);
                RoomInside.Instance.AddSeat(data.numlimit);

                RoomInside.Instance.InformationPVE.FindChild("Title1/Name").GetComponent<UILabel>().text = App.game.multiLangMgr.GetText (data.mapName);
                string title = string.Empty;
                // Map type 3 shows the "room_normal" text and type 4 shows "room_king". Any other
                // type leaves the second title empty.
                if (data.type == 3)
                {
                    title = App.game.multiLangMgr.GetText("room_normal");
                }
                else if (data.type == 4)
                {
                    title = App.game.multiLangMgr.GetText("room_king");
                }
                RoomInside.Instance.InformationPVE.FindChild("Title2/Name").GetComponent<UILabel>().text = title;
                RoomInside.Instance.InformationPVE.FindChild("Title1/Level").GetComponent<UILabel>().text = "Lv." + data.requiredLevel.ToString();

                RoomInside.Instance.Coin.text = App.game.localUserData.Coin.ToString();
                RoomInside.Instance.Diamind.text = App.game.localUserData.Diaminds_Blue.ToString();
            }
            else if (roomInsideType == RoomInsideType.PVP)
            {
                RoomInside.Instance.RoomTitle.text = App.game.multiLangMgr.GetText("pvp");
                RoomInside.Instance.PVETitle.gameObject.SetActive(false);
                RoomInside.Instance.PVPTitle.gameObject.SetActive(true);
                RoomInside.Instance.IsPVP();
                // PVP rooms always get four seats, and the view's WaitTime is set to -1.
                RoomInside.Instance.AddSeat(4);
                RoomInside.Instance.WaitTime = -1;
                if (PVPRoomListFrame.Instance.isFriendRace)
                {
                    // For friend races, the player's own league title is hidden by scaling it to
                    // zero rather than by deactivating it.
                    RoomInside.Instance.InformationPVP.Find("Title1").localScale = Vector3.zero;
                }
                UpdateLeagueInfo();
            }
            else if (roomInsideType == RoomInsideType.TheEndBattle)
            {
                RoomInside.Instance.IsTheEndBattle();
                RoomInside.Instance.RoomTitle.text = App.game.multiLangMgr.GetText("end_battle");
                // The seat count comes from a config string. int.Parse throws if that string is
                // not an integer.
                RoomInside.Instance.AddSeat(int.Parse(SysDef.GetConfig("pve_crysis_room_member_limit")));
            }
        }

        public void AddUser_PVP(int seatID, long userId, string headIcon, string name, string level, int mark, bool isMaster, int vip, int combatPower, string server)
        {
            // PVP entries take exactly the same path as PVE entries.
            AddUser_PVE(seatID, userId, headIcon, name, level, mark, isMaster, vip, combatPower, server);
        }

        public void AddUser_PVE(int seatID, long userId, string headIcon, string name, string level, int mark, bool isMaster, int vip, int combatPower, string server)
        {
            // s_server stays empty for the local user and for players on the same server, so only
            // different servers are shown. Players added before the local user are compared
            // against an empty OwnerServer, so their server is shown unless it is empty too.
            string s_server = string.Empty;
            if (userId == App.game.localUserData.UserID)
            {
                OwnerServer = server;
            }
            else if (OwnerServer != server)
            {
                s_server = server;
            }
            // The win count is always passed as empty on this path.
            AddUser(seatID, userId, headIcon, name, string.Empty, level, mark, isMaster, vip, combatPower, s_server);
        }

        public void AddUser(int seatId, long userId, string headIcon, string name, string winNum, string level, int mark, bool isMaster, int vip, int combatPower, string server)
        {
            // A seatId of -1 asks for automatic placement. The local user always takes seat 0, and
            // anyone else takes the first empty seat from index 1 upward. If no seat is free,
            // seatId stays -1.
            if (roomInsideType == RoomInsideType.PVE || roomInsideType == RoomInsideType.TheEndBattle || roomInsideType == RoomInsideType.PVP)
            {
                if (seatId == -1)
                {
                    if (userId == App.game.localUserData.UserID)
                        seatId = 0;
                    else
                    {
                        for (int i = 1; i < RoomInside.Instance.SeatList.Count; ++i)//我现在在哪个地方还不知道，所以从1开始
                        {
                            if (RoomInside.Instance.SeatList[i].ID == -1)
                            {
                                seatId = i;
                                break;
                            }
                        }
                    }
                }
            }
            // Owner is the seat object itself, so the field writes below are visible through Owner
            // as well.
            if (userId == App.game.localUserData.UserID)
                Owner = RoomInside.Instance.SeatList[seatId];

            RoomInside.Instance.SeatList[seatId].ID = userId;
            RoomInside.Instance.SeatList[seatId].HeadIcon = headIcon;
            RoomInside.Instance.SeatList[seatId].Name = name;
            RoomInside.Instance.SeatList[seatId].WinNum = winNum;
            RoomInside.Instance.SeatList[seatId].Level = "Lv." + level;
            RoomInside.Instance.SeatList[seatId].Mark = mark;
            RoomInside.Instance.SeatList[seatId].IsMaster = isMaster;
            RoomInside.Instance.SeatList[seatId].FightValue = combatPower;
            RoomInside.Instance.SeatList[seatId].Select = false;
            RoomInside.Instance.SeatList[seatId].Server = server;
            // A positive VIP level shows the badge and names every child sprite with two digits,
            // so level 7 gives "vip_07" and level 12 gives "vip_12". A level of zero or below
            // hides the badge by scaling it to zero.
            if (vip > 0)
            {
                RoomInside.Instance.SeatList[seatId].vip.localScale = new Vector3(1, 1, 1);
                UISprite[] sprites = RoomInside.Instance.SeatList[seatId].vip.gameObject.GetComponentsInChildren<UISprite>(true);
                foreach (UISprite sprite in sprites)
                {
                    if (vip < 10)
                    {
                        sprite.spriteName = "vip_0" + vip.ToString();
                    }
                    else
                    {
                        sprite.spriteName = "vip_" + vip.ToString();
                    }
                }
            }
            else
            {
                RoomInside.Instance.SeatList[seatId].vip.localScale = new Vector3(0, 0, 0);
            }

            // Only the local user's own entry changes the ready button label: "start" for the room
            // master and "ready" for everyone else.
            if (userId == App.game.localUserData.UserID)
            {
                if (isMaster)
                {
                    RoomInside.Instance.ReadyTitle.text = App.game.multiLangMgr.GetText("start");
                }
                else
                {
                    RoomInside.Instance.ReadyTitle.text = App.game.multiLangMgr.GetText("ready");
                }
            }
        }

        /// <summary>
        /// Only the ID is reset to -1, which is what marks the seat as empty. The seat's other
        /// fields keep their old values until a later AddUser or ChangeSeat overwrites them. An
        /// unknown user id changes nothing.
        /// </summary>
        public void RemoveUser(long userId)
        {
            foreach (RoomInsideItem item in RoomInside.Instance.SeatList)
            {
                if (item.ID == userId)
                {
                    item.ID = -1;
                    break;
                }
            }
        }

        /// <summary>
        /// This also relabels the ready button when the local user gains or loses the master role.
        /// </summary>
        public void ChangeMaster(long userId, bool isMaster)
        {
            foreach (RoomInsideItem item in RoomInside.Instance.SeatList)
            {
                if (item.ID == userId)
                {
                    item.IsMaster = isMaster;
                    if (userId == App.game.localUserData.UserID)
                    {
                        if (isMaster)
                        {
                            RoomInside.Instance.ReadyTitle.text = App.game.multiLangMgr.GetText("start");
                        }
                        else
                        {
                            RoomInside.Instance.ReadyTitle.text = App.game.multiLangMgr.GetText("ready");
                        }
                    }
                    break;
                }
            }
        }

        /// <summary>
        /// If the user is not found, the result is 0, which cannot be told apart from a seat whose
        /// mark is 0.
        /// </summary>
        public int GetState(long userId)
        {
            int state = 0;
            foreach (RoomInsideItem item in RoomInside.Instance.SeatList)
            {
                if (item.ID == userId)
                {
                    state = item.Mark;
                    break;
                }
            }
            return state;
        }

        public void SetState(long userId, int mark)
        {
            foreach (RoomInsideItem item in RoomInside.Instance.SeatList)
            {
                // A seat without mark_light is skipped, and the search goes on to later seats even
                // if their ID matches.
                if ((item.ID == userId)&&(item.mark_light!=null))
                {
                    item.Mark = mark;
                    // The master's label stays "start". For other local players, a mark of 0 shows
                    // "ready" and any other mark shows "cancel".
                    if (userId == App.game.localUserData.UserID && !item.IsMaster)
                    {
                        if (mark == 0)
                        {
                            RoomInside.Instance.ReadyTitle.text = App.game.multiLangMgr.GetText("ready");
                        }
                        else
                        {
                            RoomInside.Instance.ReadyTitle.text = App.game.multiLangMgr.GetText("cancel");
                        }
                    }
                    break;
                }
            }
        }

        public void SetSignal(long userId, int signal)
        {
            foreach (RoomInsideItem item in RoomInside.Instance.SeatList)
            {
                if (item.ID == userId)
                {
                    item.Signal = signal;
                    break;
                }
            }
        }

        /// <summary>
        /// oldIndex holds the target seat, meaning the first empty seat on side SideId. The
        /// player's current seat is found afterwards by user id.
        /// </summary>
        public void ChangeSeat(long userId, int SideId)
        {
            // If no empty seat on the target side exists, the index stays -1 and nothing moves.
            int oldIndex = -1;
            for (int i = 0; i < RoomInside.Instance.SeatList.Count; i++)
            {
                RoomInsideItem item = RoomInside.Instance.SeatList[i];
                if (item.ID == -1 && item.Side == SideId)
                {
                    oldIndex = i;
                    break;
                }
            }
            if (oldIndex == -1)
                return;
            foreach (RoomInsideItem item in RoomInside.Instance.SeatList)
            {
                if (item.ID == userId)
                {
                    // Identity, level, mark and master flags move to the new seat; head icon,
                    // name, VIP, fight value and server move too.
                    RoomInside.Instance.SeatList[oldIndex].ID = item.ID;
                    RoomInside.Instance.SeatList[oldIndex].HeadIcon = item.HeadIcon;
                    RoomInside.Instance.SeatList[oldIndex].Name = item.Name;
                    RoomInside.Instance.SeatList[oldIndex].WinNum = item.WinNum;
                    RoomInside.Instance.SeatList[oldIndex].Level = item.Level;
                    RoomInside.Instance.SeatList[oldIndex].Mark = item.Mark;
                    RoomInside.Instance.SeatList[oldIndex].IsMaster = item.IsMaster;
                    RoomInside.Instance.SeatList[oldIndex].FightValue = item.FightValue;
                    RoomInside.Instance.SeatList[oldIndex].Server = item.Server;
                    RoomInside.Instance.SeatList[oldIndex].vip.localScale = item.vip.localScale;
                    // VIP sprite names are copied pairwise, up to the shorter of the two child
                    // sprite arrays.
                    UISprite[] fromSprites = item.vip.gameObject.GetComponentsInChildren<UISprite>(true);
                    UISprite[] toSprites = RoomInside.Instance.SeatList[oldIndex].vip.gameObject.GetComponentsInChildren<UISprite>(true);
                    for (int s = 0; s < fromSprites.Length && s < toSprites.Length; s++)
                    {
                        toSprites[s].spriteName = fromSprites[s].spriteName;
                    }
                    // Owner is moved to the new seat so that later handlers read the local
                    // player's current seat.
                    if (userId == App.game.localUserData.UserID)
                        Owner = RoomInside.Instance.SeatList[oldIndex];

                    // The old seat is emptied only through its ID. Its other fields and its Select
                    // flag are left as they were.
                    item.ID = -1;
                    break;
                }
            }
        }

        /// <summary>
        /// Owner must already be set by AddUser for the local user, since every branch reads
        /// Owner.IsMaster. The master sends the mode's start message and any other player sends
        /// prepare.
        /// </summary>
        private void RoomInside_Ready(string msg)
        {
            if (roomInsideType == RoomInsideType.PVE)
            {
                if (Owner.IsMaster)
                {
                    MsgPVE.SendStart();
                }
                else
                {
                    MsgPVE.SendPrepare();
                }
            }
            else if (roomInsideType == RoomInsideType.PVP)
            {
                if (Owner.IsMaster)
                {
                    MsgPVP.SendStartMatch();
                }
                else
                {
                    MsgPVP.SendPrepare();
                }
            }
            else if (roomInsideType == RoomInsideType.TheEndBattle)
            {
                if (Owner.IsMaster)
                {
                    MsgCrysis.SendStart();
                }
                else
                {
                    MsgCrysis.SendPrepare();
                }
            }
        }

        /// <summary>
        /// The leave message is sent first. The frame is then closed and unregistered, which also
        /// clears Instance and any open member-info popup.
        /// </summary>
        private void RoomInside_Back(string msg)
        {
            if (roomInsideType == RoomInsideType.PVE)
            {
                MsgPVE.SendLeaveRoom();
            }
            else if (roomInsideType == RoomInsideType.PVP)
            {
                MsgPVP.SendLeaveRoom();
            }
            else if (roomInsideType == RoomInsideType.TheEndBattle)
            {
                MsgCrysis.SendLeaveRoom();
            }
            App.game.guiMgr.CloseFrame("RoomInside");
            UnRegister();
        }

        private void RoomInside_ClickSeat(string msg)
        {
            // The message is expected as "i,j", where j is the index of the clicked seat and i is
            // -1 for an empty seat. Fewer than two parts, or parts that are not numbers, make the
            // parsing throw.
            string[] param = msg.Split(',');
            int i = int.Parse(param[0]);
            int j = int.Parse(param[1]);
            if (i == -1)//如果这个地儿没人
            {

            }
            else
            {
                // Clicking your own seat does nothing. The room master can open the member info
                // for anyone, with a state that depends on whether the player is on the same
                // server. A non-master can open it only for players on the same server.
                if (Owner.ID != RoomInside.Instance.SeatList[j].ID)//如果点的不是我
                {
                    if (Owner.IsMaster)//如果我是群主
                    {
                        MemberInfoFrame.Register(true);
                        MemberInfoFrame.Instance.UserId = RoomInside.Instance.SeatList[j].ID;
                        RoomInside.Instance.SeatList[j].Select = true;
                        if (Owner.Server == RoomInside.Instance.SeatList[j].Server)
                        {
                            RoomMemberInfo.Instance.SetState(RoomMemberInfo.State.MarsterAndSameServer);
                        }
                        else
                        {
                            RoomMemberInfo.Instance.SetState(RoomMemberInfo.State.MarsterAndDifferentServer);
                        }
                    }
                    else if (Owner.Server == RoomInside.Instance.SeatList[j].Server)
                    {
                        MemberInfoFrame.Register(true);
                        MemberInfoFrame.Instance.UserId = RoomInside.Instance.SeatList[j].ID;
                        RoomInside.Instance.SeatList[j].Select = true;
                        RoomMemberInfo.Instance.SetState(RoomMemberInfo.State.NonMasterAndSameServer);
                    }
                }
            }
        }

        private void RoomInside_Shout(string msg)
        {

        }

        /// <summary>
        /// This clears the Select highlight that RoomInside_ClickSeat sets when a member-info popup
        /// opens.
        /// </summary>
        public void CancelPlayerCheck(long UserId)
        {
            foreach (RoomInsideItem item in RoomInside.Instance.SeatList)
            {
                if (item.ID == UserId)
                {
                    item.Select = false;
                    break;
                }
            }
        }
    }
}
