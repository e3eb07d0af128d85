/*
 * Client-side handlers for the Crysis room flow: paging through the room list, creating, joining,
 * quick-joining or searching for a room, leaving, readiness toggles, master changes, starting the
 * run and monster waves. Each Send method fills a protobuf request, serializes it with SysUtil,
 * wraps it in a NetMsg under its own id and hands it to App.game.netMgr. Each Response method
 * deserializes msg.Value into the matching response type and updates UI frames or the scene state.
 * ConnectingFrame is the shared busy indicator: several Sends call StartConnect, and the matching
 * Responses call EndConnect. Quick join and search hand their result to SendJoinRoom, so the
 * indicator stays up until ResponseJoinRoom ends it.
 */
namespace Seed
{
    using UnityEngine;

    /// <summary>
    /// All handlers are static and keep no state of their own; what they change lives in the
    /// frames, ConnectingFrame and App.game.
    /// </summary>
    internal class MsgCrysis
    {
        public MsgCrysis() { }

        /* Room list */
        /// <summary>
        /// Send room list.
        /// </summary>
        /// <param name="page">Page</param>
        /// <param name="pagesize">Pagesize</param>
        public static void SendRoomList(uint page, uint pagesize)
        {
            // When ConnectingFrame reports a lock, the request is dropped without a message and
            // without starting the indicator.
            if (ConnectingFrame.islock)
            {
                return;
            }

            ConnectingFrame.StartConnect(string.Empty);
            pve.CrysisRoomList roomList = new pve.CrysisRoomList(); 
            // Callers pass a one-based page and the request field is zero-based, so page 3 goes
            // out as page_num 2; the log line prints the converted value.
            roomList.page_num = page - 1;
            roomList.page_size = pagesize;
            byte[] bytes = SysUtil.GetByteFromProtoBuf(roomList);
            NetMsg msg = new NetMsg(SysUtil.MsgIdSplice(4, 49), bytes);
            App.game.netMgr.SendMsg(msg);
            Debuger.Log("Crysis SendRoomList , page" + (page - 1) + " , " + pagesize);
        }

        /// <summary>
        /// Receive room list.
        /// </summary>
        /// <param name="msg"></param>
        public static void ResponseRoomList(NetMsg msg)
        {
            // Closes the indicator opened by SendRoomList.
            ConnectingFrame.EndConnect();
            pve.CrysisRoomListResponse roomListResponse = new pve.CrysisRoomListResponse();
            roomListResponse = SysUtil.DeserializeProtobuf<pve.CrysisRoomListResponse>(msg.Value);
            Debuger.Log("Crysis ResponseRoomList Count : " + roomListResponse.list.Count);
            // The cut-off of 24 is fixed here and does not depend on the pagesize that was sent. A
            // reply with 24 or more rooms advances the frame's Page for the next request. A
            // shorter one, such as 10 rooms, sets MoveToTheEnd instead.
            if (roomListResponse.list.Count >= 24)
            {
                RoomListFrame.Instance.Page++;
            }
            else
            {
                RoomListFrame.Instance.MoveToTheEnd = true;
            }

            for (int i = 0; i < roomListResponse.list.Count; i++)
            {
                pve.CrysisRoomListResponse.Info data = roomListResponse.list[i];
                Debuger.Log("Crysis ResponseRoomList : " + data.room_id + " , " + data.floor_max + " , " + data.player_num);
                // The room id becomes a string key, and the member limit is read from config with
                // int.Parse, which throws if the value is missing or not numeric. The max-floor
                // text is the localized "crysis_tallest" string filled with floor_max; an empty
                // int array and 0 fill the remaining parameters.
                RoomListFrame.Instance.AddRoom(
                            data.room_id.ToString(),
                            data.name,
                            (int)data.player_num,
                            int.Parse(SysDef.GetConfig("pve_crysis_room_member_limit")),
                            App.game.multiLangMgr.GetText("crysis_tallest", new string[] { data.floor_max.ToString() }),
                            new int[0],
                            data.label,
                            0);
            }
        }

        /* Create room */
        /// <summary>
        /// Crysis crate room.
        /// </summary>
        public static void SendCreateRoom()
        {
            ConnectingFrame.StartConnect(string.Empty);
            pve.CrysisCreateRoom crateRoom = new pve.CrysisCreateRoom();
            byte[] bytes = SysUtil.GetByteFromProtoBuf(crateRoom);
            NetMsg msg = new NetMsg(SysUtil.MsgIdSplice(4, 51), bytes);
            App.game.netMgr.SendMsg(msg);
            Debuger.Log("Crysis SendCreateRoom");
        }

        /// <summary>
        /// Crysis create room response.
        /// </summary>
        /// <param name="msg"></param>
        public static void ResponseCreateRoom(NetMsg msg)
        {
            // Ends the indicator started by SendCreateRoom before the frames are swapped.
            ConnectingFrame.EndConnect();
            pve.CrysisCreateRoomResponse response = new pve.CrysisCreateRoomResponse();
            response = SysUtil.DeserializeProtobuf<pve.CrysisCreateRoomResponse>(msg.Value);
            string roomId = response.room_id.ToString();
            Debuger.Log("Crysis ResponseCreateRoom : " + roomId);
            // The create dialog is closed and unregistered before RoomInside is registered, so the
            // two frames are not both open. The room type is assigned before Register, and
            // Instance is read only after Register.
            App.game.guiMgr.CloseFrame("CreateRoom");
            CreateRoomFrame.UnRegister();
            RoomInsideFrame.roomInsideType = RoomInsideType.TheEndBattle;
            RoomInsideFrame.Register();
            RoomInsideFrame.Instance.roomId = response.room_id;
            // The room id label is written only when the RoomID widget exists; the frame is shown
            // either way.
            if (RoomInside.Instance.RoomID != null)
            {
                RoomInside.Instance.RoomID.text = roomId;
            }
            
            App.game.guiMgr.ShowFrame("RoomInside", false);
        }
        
        /// <summary>
        /// Send join room.
        /// </summary>
        /// <param name="roomId">Room id</param>
        public static void SendJoinRoom(string roomId)
        {
            // The id is sent in the label field as a string, not as a numeric room_id. No
            // StartConnect is called here: quick join and search reach this method with the
            // indicator already started by their Send calls.
            pve.CrysisJoinRoom joinRoom = new pve.CrysisJoinRoom();
            joinRoom.label = roomId;

            byte[] bytes = SysUtil.GetByteFromProtoBuf(joinRoom);
            NetMsg msg = new NetMsg(SysUtil.MsgIdSplice(4, 53), bytes);
            App.game.netMgr.SendMsg(msg);
            Debuger.Log("Crysis SendJoinRoom : " + roomId);
        }

        /// <summary>
        /// Crysis join room.
        /// </summary>
        /// <param name="msg"></param>
        public static void ResponseJoinRoom(NetMsg msg)
        {
            // Ends the indicator for direct joins and for joins reached through quick join or
            // search.
            ConnectingFrame.EndConnect();
            pve.CrysisJoinRoomResponse response = new pve.CrysisJoinRoomResponse();
            response = SysUtil.DeserializeProtobuf<pve.CrysisJoinRoomResponse>(msg.Value);

            string roomId = response.room_id.ToString();
            // Repeats the frame swap from ResponseCreateRoom. RoomInsideFrame.Instance is used
            // without a null check because Register has just run.
            App.game.guiMgr.CloseFrame("CreateRoom");
            CreateRoomFrame.UnRegister();
            RoomInsideFrame.roomInsideType = RoomInsideType.TheEndBattle;
            RoomInsideFrame.Register();
            RoomInsideFrame.Instance.roomId = response.room_id;
            if (RoomInside.Instance.RoomID != null)
            {
                RoomInside.Instance.RoomID.text = roomId;
            }

            App.game.guiMgr.ShowFrame("RoomInside", false);
            // Adds each member in the server's list to the room. A role status below 3 becomes
            // state 1, and 3 or more becomes 0, so status 2 maps to 1 and status 4 to 0; -1 is
            // passed as the first argument for every member.
            for (int i = 0; i < response.list.Count; i++)
            {
                pve.RoleInfo roleInfo = response.list[i];
                Debuger.Log("Crysis ResponseJoinRoom : " + roleInfo.role_id + " , " + roleInfo.nickname + " , " + roleInfo.level + " , " + roleInfo.status);
                long ID = roleInfo.role_id;
                string icon = CommonTools.GetHeadIcon(roleInfo.career);
                string name = roleInfo.nickname;
                int level = roleInfo.level;
                int status = (int)roleInfo.status < 3 ? 1 : 0;
                RoomInsideFrame.Instance.AddUser_PVE(-1, ID, icon, name, level.ToString(), status, roleInfo.master, roleInfo.vip, roleInfo.combat_power, roleInfo.server_name);
            }
        }

        /// <summary>
        /// Crysis member join.
        /// </summary>
        /// <param name="msg"></param>
        public static void ResponseMemberJoin(NetMsg msg)
        {
            // Another member joined. No indicator is involved, and the member is ignored when no
            // RoomInside frame is open.
            pve.CrysisMemberJoin joinResponse = new pve.CrysisMemberJoin();
            joinResponse = SysUtil.DeserializeProtobuf<pve.CrysisMemberJoin>(msg.Value);
            Debuger.Log("Crysis ResponseMemberJoin : " + joinResponse.role_info.role_id);
            long ID = joinResponse.role_info.role_id;
            string icon = CommonTools.GetHeadIcon(joinResponse.role_info.career);
            string name = joinResponse.role_info.nickname;
            int level = joinResponse.role_info.level;
            // Uses the same status mapping as ResponseJoinRoom: below 3 gives 1, otherwise 0.
            int status = (int)joinResponse.role_info.status < 3 ? 1 : 0;
            if (RoomInsideFrame.Instance != null)
            {
                RoomInsideFrame.Instance.AddUser_PVE(-1, ID, icon, name, level.ToString(), status, joinResponse.role_info.master, joinResponse.role_info.vip, joinResponse.role_info.combat_power, joinResponse.role_info.server_name);
            }
        }

        /* Leave room */
        /// <summary>
        /// Send leave room.
        /// </summary>
        public static void SendLeaveRoom()
        {
            pve.CrysisLeaveRoom leaveRoom = new pve.CrysisLeaveRoom();
            byte[] bytes = SysUtil.GetByteFromProtoBuf(leaveRoom);
            NetMsg msg = new NetMsg(SysUtil.MsgIdSplice(4, 56), bytes);
            App.game.netMgr.SendMsg(msg);
            Debuger.Log("Crysis SendLeaveRoom");
        }

        /// <summary>
        /// Leave room response.
        /// </summary>
        /// <param name="msg"></param>
        public static void ResponseLeaveRoom(NetMsg msg)
        {
            // The server reports one leaving role_id, which may be the local user or someone else.
            pve.CrysisLeaveRoomResponse leaveResponse = new pve.CrysisLeaveRoomResponse();
            leaveResponse = SysUtil.DeserializeProtobuf<pve.CrysisLeaveRoomResponse>(msg.Value);
            Debuger.Log("Crysis ResponseLeaveRoom : " + leaveResponse.role_id + " , " + App.game.localUserData.UserID);

            /* Not me */
            if (leaveResponse.role_id != App.game.localUserData.UserID)
            {
                // Another player left. They are removed from RoomInside if that frame is open,
                // otherwise from TeamMembers if that one is open, and neither frame is changed
                // when both are null.
                if (RoomInsideFrame.Instance != null)
                {
                    RoomInsideFrame.Instance.RemoveUser(leaveResponse.role_id);
                }
                else if (TeamMembersFrame.Instance != null)
                {
                    TeamMembersFrame.Instance.RemoveMember(leaveResponse.role_id);
                }
            }
            else
            {
                /* Pve scene state */
                if (App.game.sceneMgr.State is PveSceneState)
                {
                    // The local user left. The return path depends on the active scene state: a
                    // single Pve room passes 3, a multi Pve room passes 1, and a Crysis scene
                    // passes 4. In any other scene state nothing happens.
                    PveSceneState psceneState = App.game.sceneMgr.State as PveSceneState;
                    if (psceneState.isSingle)
                    {
                        // Leave Single room
                        CommonTools.ReturnToVillage(3);
                    }
                    else
                    {
                        // Leave Multi room 
                        CommonTools.ReturnToVillage(1);
                    }
                }
                else if (App.game.sceneMgr.State is CrysisSceneState)
                {
                    // Leave Crysis scene 
                    CommonTools.ReturnToVillage(4);
                }
            }
        }

        /* Master change */
        /// <summary>
        /// Crysis master change response.
        /// </summary>
        /// <param name="msg"></param>
        public static void MasterChange(NetMsg msg)
        {
            // The new master is also given state 1 after ChangeMaster, so the master shows as
            // ready. Nothing happens when RoomInside is not open.
            pve.CrysisMasterChange masterChangeResponse = new pve.CrysisMasterChange();
            masterChangeResponse = SysUtil.DeserializeProtobuf<pve.CrysisMasterChange>(msg.Value);
            Debuger.Log("Crysis MasterChange : " + masterChangeResponse.role_id);
            if (RoomInsideFrame.Instance != null)
            {
                RoomInsideFrame.Instance.ChangeMaster(masterChangeResponse.role_id, true);
                RoomInsideFrame.Instance.SetState(masterChangeResponse.role_id, 1);
            }
        }

        /* Prepare */
        /// <summary>
        /// Send Prepare.
        /// </summary>
        public static void SendPrepare()
        {
            pve.CrysisPrepare prepare = new pve.CrysisPrepare();
            byte[] bytes = SysUtil.GetByteFromProtoBuf(prepare);
            NetMsg msg = new NetMsg(SysUtil.MsgIdSplice(4, 59), bytes);
            App.game.netMgr.SendMsg(msg);
            Debuger.Log("Crysis SendPrepare");
        }

        /// <summary>
        /// Response Prepare.
        /// </summary>
        /// <param name="msg"></param>
        public static void ResponsePrepare(NetMsg msg)
        {
            // Each prepare response flips the role's state: 0 becomes 1 and 1 becomes 0. This
            // assumes GetState returns only 0 or 1, because 1 minus any other value leaves that
            // range.
            pve.CrysisPrepareResponse prepareResponse = new pve.CrysisPrepareResponse();
            prepareResponse = SysUtil.DeserializeProtobuf<pve.CrysisPrepareResponse>(msg.Value);
            if (RoomInsideFrame.Instance != null)
            {
                RoomInsideFrame.Instance.SetState(prepareResponse.role_id, 1 - RoomInsideFrame.Instance.GetState(prepareResponse.role_id));
            }

            Debuger.Log("Crysis ResponsePrepare : " + prepareResponse.role_id);
        }

        /* Start */
        /// <summary>
        /// Send start.
        /// </summary>
        public static void SendStart()
        {
            // The indicator opened here stays up through any ResponseStartWaiting and is closed by
            // ResponseStart.
            ConnectingFrame.StartConnect(string.Empty);
            pve.CrysisStart start = new pve.CrysisStart();
            byte[] bytes = SysUtil.GetByteFromProtoBuf(start);
            NetMsg msg = new NetMsg(SysUtil.MsgIdSplice(4, 61), bytes);
            App.game.netMgr.SendMsg(msg);
            Debuger.Log("Crysis SendStart");
        }

        /// <summary>
        /// Response start. Close room inside and room list frames, go to Crysis scene.
        /// </summary>
        /// <param name="msg"></param>
        public static void ResponseStart(NetMsg msg)
        {
            // Closes the indicator from SendStart or ResponseStartWaiting.
            ConnectingFrame.EndConnect();
            pve.CrysisStartResponse startRespone = new pve.CrysisStartResponse();
            startRespone = SysUtil.DeserializeProtobuf<pve.CrysisStartResponse>(msg.Value);
            Debuger.Log("Crysis ResponseStart");

            // Both room frames are closed and unregistered before the scene changes.
            App.game.guiMgr.CloseFrame("RoomInside");
            RoomInsideFrame.UnRegister();
            App.game.guiMgr.CloseFrame("RoomList");
            RoomListFrame.UnRegister();
            // When leaving an NPC scene, its map id is saved into SceneLastNpcMapId. This must
            // happen before enterScene, because afterwards sceneMgr.State holds the new Crysis
            // state.
            if (App.game.sceneMgr.State is NpcSceneState)
            {
                NpcSceneState npcState = App.game.sceneMgr.State as NpcSceneState;
                App.game.sceneMgr.SceneLastNpcMapId = npcState.MapId;
            }

            // The Crysis scene is always built with the same fixed scene name.
            CrysisSceneState s = new CrysisSceneState("obsidian_shamo01", App.game.sceneMgr);
            App.game.sceneMgr.enterScene(s);
        }

        /// <summary>
        /// Response start waiting.
        /// </summary>
        /// <param name="msg"></param>
        public static void ResponseStartWaiting(NetMsg msg)
        {
            // Only raises the indicator. The message body is not read, and ResponseStart later
            // ends the indicator.
            ConnectingFrame.StartConnect(string.Empty);
        }

        /* Quick join */
        /// <summary>
        /// Send quick join.
        /// </summary>
        public static void SendQuickJoin()
        {
            ConnectingFrame.StartConnect(string.Empty);
            pve.CrysisQuickJoin quickJoin = new pve.CrysisQuickJoin();
            byte[] bytes = SysUtil.GetByteFromProtoBuf(quickJoin);
            NetMsg msg = new NetMsg(SysUtil.MsgIdSplice(4, 65), bytes);
            App.game.netMgr.SendMsg(msg);
            Debuger.Log("Crysis SendQuickJoin");
        }

        /// <summary>
        /// Response quick join.
        /// </summary>
        public static void ResponseQuickJoin(NetMsg msg)
        {
            pve.CrysisQuickJoinResponse response = new pve.CrysisQuickJoinResponse();
            response = SysUtil.DeserializeProtobuf<pve.CrysisQuickJoinResponse>(msg.Value);

            // When a room label is returned, the join is chained through SendJoinRoom and the
            // indicator stays open until ResponseJoinRoom. With no label, the indicator is simply
            // closed.
            if (SysUtil.HasValue(response.label))
            {
                SendJoinRoom(response.label);
                Debuger.Log("Crysis ResponseQuickJoin : " + response.label);
            }
            else
            {
                ConnectingFrame.EndConnect();
            }
        }

        /* Search room */
        /// <summary>
        /// Search room.
        /// </summary>
        /// <param name="roomId">Room identifier.</param>
        public static void SendSearchRoom(long roomId)
        {
            ConnectingFrame.StartConnect(string.Empty);
            pve.CrysisSearch roomSearch = new pve.CrysisSearch();
            // Search uses the numeric room_id field, while the later join uses the label returned
            // in the result.
            roomSearch.room_id = roomId;
            byte[] bytes = SysUtil.GetByteFromProtoBuf(roomSearch); 
            NetMsg msg = new NetMsg(SysUtil.MsgIdSplice(4, 69), bytes);
            App.game.netMgr.SendMsg(msg);
            Debuger.Log("Crysis SendSearchRoom : " + roomId);
        }

        /// <summary>
        /// Response search room.
        /// </summary>
        public static void ResponseSearchRoom(NetMsg msg)
        {
            pve.CrysisSearchResponse response = new pve.CrysisSearchResponse();
            response = SysUtil.DeserializeProtobuf<pve.CrysisSearchResponse>(msg.Value);
            // A found room is joined through its label with the indicator still open. When no room
            // is found, the indicator is closed and the localized "room_message2" text is shown in
            // a dialog.
            if (SysUtil.HasValue(response.result))
            {
                SendJoinRoom(response.result.label);
            }
            else
            {
                ConnectingFrame.EndConnect();
                CommonDialogFrame.ShowMessage(App.game.multiLangMgr.GetText("room_message2", null), string.Empty, null, false);
            }
        }

        /* Monster refresh */
        /// <summary>
        /// Response monster refresh.
        /// </summary>
        public static void ResponseMonsterRefresh(NetMsg msg)
        {
            pve.CrysisMonsterRefresh refresh = new pve.CrysisMonsterRefresh();
            refresh = SysUtil.DeserializeProtobuf<pve.CrysisMonsterRefresh>(msg.Value);
            // Each monster's position is converted with MsgPlayer.TransToVictor3 and spawned in
            // the current scene. The direct cast throws InvalidCastException if the active state
            // is not a CrysisSceneState. An empty list spawns nothing but still updates the UI
            // below.
            for (int i = 0; i < refresh.list.Count; i++)
            {                
                pve.CrysisMonsterRefresh.MonsterInfo data = refresh.list[i];
                Debuger.Log("ResponseMonsterRefresh Monster info : " + data.id + " , " + data.monster_id + " , " + MsgPlayer.TransToVictor3(data.position));
                CrysisSceneState state = (CrysisSceneState)App.game.sceneMgr.State;
                state.CreateMonster(data.id, data.monster_id, MsgPlayer.TransToVictor3(data.position), data.group);
            }
            
            // BattleNameFrame is registered only when missing, so BattleName.Instance can be
            // written right after.
            if (BattleNameFrame.Instance == null)
            {
                BattleNameFrame.Register(true);
            }
            
            // Shows the current floor through the localized "samsara_floor" text; for now_floor 5
            // the argument is "5".
            BattleName.Instance.Name.text = App.game.multiLangMgr.GetText("samsara_floor", new string[] { refresh.now_floor.ToString() });
            // A floor report that is still open is closed and unregistered before the joystick is
            // shown again.
            if (SamsaraReportFrame.Instance != null)
            {
                App.game.guiMgr.CloseFrame("SamsaraReport");
                SamsaraReportFrame.UnRegister();
            }
            
            App.game.guiMgr.ShowFrame("joystick", false);
            Debuger.Log("Crysis ResponseMonsterRefresh");
        }

        /* Crysis clear reward */
        /// <summary>
        /// Response Crysis clear reward.
        /// </summary>
        public static void ResponseClearReward(NetMsg msg)
        {
        }
    }
}
