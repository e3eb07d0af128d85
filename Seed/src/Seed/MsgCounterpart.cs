/*
 * Runs the client side of the PVE dungeon flow as static message pairs: each Request or send
 * method wraps a protobuf message in a NetMsg and hands it to App.game.netMgr, and the matching
 * Response method decodes the reply and updates UI frames, CounterpartMgr caches and the scene.
 * Most request paths open the connecting indicator, and their replies close it. The shared
 * isSingle flag decides which message field is sent and which branch a reply takes: the
 * single-player frames (SinglePVE*) or the multiplayer frames (Counterpart*). ResponseJoinRoom and
 * ResponseInviteJoinRoom overwrite isSingle from the joined map. A run moves through ResponseStart
 * (enter the scene), ResponseFinish (store the result in g_MsgPveIsWin), FinishDead (close the HUD
 * and, after a multiplayer win, call RequestThroughReward), and then the reward replies, which end
 * with leaving the room. Helper messages for friends, nearby players, saved config and dungeon
 * doors feed the invite and door frames.
 */
using System;
using System.Collections.Generic;
using UnityEngine;

namespace Seed
{
	/// <summary>
	/// Has only static members and keeps no per-instance state; all cross-call state is the two
	/// static flags below, plus whatever CounterpartMgr and the frames hold.
	/// </summary>
	internal class MsgCounterpart
	{
		/// <summary>
		/// Set by ResponseFinish from response.win and read by FinishDead, which may run later from
		/// the camera roam callback, so the result has to survive between the two calls. The
		/// multiplayer loss branch of FinishDead writes MsgPVE.g_MsgPveIsWin, which is a separate
		/// field.
		/// </summary>
		public static bool g_MsgPveIsWin;

		public static void RequestTitlePage()
		{
			// The indicator opened here stays up until ResponseTitlePage calls EndConnect, so
			// every send made after StartConnect needs its reply handler to close it.
			ConnectingFrame.StartConnect(string.Empty);

			pve.PveMatchPage sendMsg = new pve.PveMatchPage();
			byte[] value = SysUtil.GetByteFromProtoBuf(sendMsg);
			NetMsg msg = new NetMsg(SysUtil.MsgIdSplice(4, 112), value);
			App.game.netMgr.SendMsg(msg);
			Debuger.Log("RequestTitlePage");
		}

		public static void ResponseTitlePage(NetMsg msg)
		{
			// EndConnect runs before the null check, so the indicator closes even when the payload
			// fails to decode.
			ConnectingFrame.EndConnect();
			Debuger.Log("ResponseTitlePage");
			pve.PveMatchPageResponse response = SysUtil.DeserializeProtobuf<pve.PveMatchPageResponse>(msg.Value);
			if (response == null)
			{
				return;
			}
			// The enter frame is registered and shown only when it is absent, so repeated replies
			// reuse the open frame. The loop below depends on Instance being non-null after
			// Register and ShowFrame.
			if (CounterpartEnterFrame.Instance == null)
			{
				CounterpartEnterFrame.Register();
				App.game.guiMgr.ShowFrame("CounterpartEnter");
			}
			// Entries are added in response order, with each chapter's maps added right after its
			// title. For example, chapter 1 with maps 101 and 102 followed by chapter 2 gives
			// addTitle(1), addCustom(101), addCustom(102), addTitle(2).
			foreach (pve.PveMatchPageResponse.ChapterInfo chapter in response.chapters)
			{
				CounterpartEnterFrame.Instance.addTitle(chapter.chapter_id, chapter.pass, chapter.reward);
				foreach (pve.PveMatchPageResponse.MapInfo map in chapter.maps)
				{
					CounterpartEnterFrame.Instance.addCustom(map.map_id, map.pass, map.reward);
				}
			}
			// showTitle is called only after every chapter and map has been added, so the frame
			// builds its view from the complete set.
			CounterpartEnterFrame.Instance.showTitle();
		}

        /// <summary>
        /// Shared mode flag. It is copied into the room list, start match, create room and team
        /// match requests, and it picks the single or multiplayer branch in their replies. Set it
        /// before calling those requests, because the reply branch reads whatever value it holds
        /// when the reply arrives.
        /// </summary>
        public static bool isSingle = false;
		public static void RequestRoomList()
		{
			ConnectingFrame.StartConnect(string.Empty);

			pve.MatchRoomList sendMsg = new pve.MatchRoomList();
            // Carries the current mode, so the list that comes back matches the branch
            // ResponseRoomList will take on the same flag.
            sendMsg.is_single = isSingle;
			byte[] value = SysUtil.GetByteFromProtoBuf(sendMsg);
			NetMsg msg = new NetMsg(SysUtil.MsgIdSplice(4, 114), value);
			App.game.netMgr.SendMsg(msg);
			Debuger.Log("RequestRoomList");
		}

		public static void ResponseRoomList(NetMsg msg)
		{
			ConnectingFrame.EndConnect();
			Debuger.Log("ResponseRoomList");
			pve.MatchRoomListResponse response = SysUtil.DeserializeProtobuf<pve.MatchRoomListResponse> (msg.Value);
			if(response == null){
				return;
			}
            // The cached rooms are cleared before refilling, so rooms from an earlier list do not
            // remain next to the new ones.
            CounterpartMgr.Instance.clearRoomInfo();
            // The single-player enter frame is closed whichever mode is active.
            if (SinglePVEEnterFrame.Instance!=null)
            {
                SinglePVEEnterFrame.Instance.close();
            }
            foreach (pve.MatchRoomListResponse.Info info in response.list)
            {
                roomInfo room = new roomInfo(info.label,info.map_id);
                // The role count is read once, and the loop index becomes the role's first
                // constructor argument, its position in the room. For example, three roles get 0,
                // 1 and 2 in list order.
                for (int roleCount = info.roles.Count,roleNum = 0; roleNum < roleCount; roleNum++)
                {
                    string icon = CommonTools.GetHeadIcon(info.roles[roleNum].career);
                    string level = info.roles[roleNum].level.ToString();
                    int vip = info.roles[roleNum].vip;
                    bool master = info.roles[roleNum].master;
                    roleInfo role = new roleInfo(roleNum, icon, level, vip, master);
					// The nickname is assigned after construction because the constructor used
					// here does not take it.
					role.name = info.roles[roleNum].nickname;
                    room.roles.Add(role);
                }
                CounterpartMgr.Instance.addRoomInfo(room);
            }
            // The single-player list frame pulls rooms itself through addRooms(), while the
            // multiplayer frame is handed CounterpartMgr.allMultiRooms explicitly.
            if(isSingle)
            {
                if (SinglePVERoomListFrame.Instance == null)
                {
                    SinglePVERoomListFrame.Register();
                    App.game.guiMgr.ShowFrame("SinglePVERoomList");
                }
                SinglePVERoomListFrame.Instance.addRooms();
            }
            else
            {
                if (CounterpartRoomListFrame.Instance == null)
                {
                    CounterpartRoomListFrame.Register();
                    App.game.guiMgr.ShowFrame("CounterpartRoomList");
                }
                CounterpartRoomListFrame.Instance.addRoom(CounterpartMgr.Instance.allMultiRooms);
            }
		}

		//开启匹配
		public static void StartSingleMatch(int mapID)
		{
			// Sends the map id together with the current isSingle, so the same request serves both
			// modes and ResponseStartSingleMatch splits on the flag.
			ConnectingFrame.StartConnect(string.Empty);

            pve.StartMatch sendMsg = new pve.StartMatch();
            sendMsg.map_id = mapID;
            sendMsg.is_single = isSingle;
			byte[] value = SysUtil.GetByteFromProtoBuf(sendMsg);
			NetMsg msg = new NetMsg(SysUtil.MsgIdSplice(4, 88), value);
			App.game.netMgr.SendMsg(msg);
			Debuger.Log("StartSingleMatch");
		}

		//开启匹配回包
		public static void ResponseStartSingleMatch(NetMsg msg)
		{
			ConnectingFrame.EndConnect();
			Debuger.Log("ResponseStartSingleMatch");
            // When CounterpartRoomListFrame.exit is set, one reply is swallowed: the flag is reset
            // and no frame is touched. The next reply is then processed normally.
            if (CounterpartRoomListFrame.exit)
            {
                CounterpartRoomListFrame.exit = false;
                return;
            }
			pve.StartMatchResponse response = SysUtil.DeserializeProtobuf<pve.StartMatchResponse> (msg.Value);
			if(response == null){
				return;
			}
            // In single mode the match state is applied only if the enter frame is open; otherwise
            // the reply has no visible effect.
            if (isSingle)
            {
                //走单人
                if (SinglePVEEnterFrame.Instance != null)
                {
                    SinglePVEEnterFrame.Instance.setMatch(response.match);
                }
            }
            else
            {
                //走多人
                if (CounterpartRoomListFrame.Instance == null)
                {
                    // When the list frame has to be created here, it is shown and RequestRoomList
                    // opens another connecting indicator to fill it. The match state below is set
                    // at once, before that list arrives.
                    CounterpartRoomListFrame.Register();
                    App.game.guiMgr.ShowFrame("CounterpartRoomList");
                    RequestRoomList();
                }
                CounterpartRoomListFrame.Instance.setMatchAverageTime(response.match, response.average_match_time);
            }
		}

		//创建房间
		public static void CreateRoom(int mapID,bool hideRoom)
		{
			// The room is created for the current mode.
			ConnectingFrame.StartConnect(string.Empty);

			pve.CreateRoom sendMsg = new pve.CreateRoom();
			sendMsg.map_id = mapID;
			// The hide option is inverted into a visibility field: hideRoom true sends is_view
			// false, and hideRoom false sends is_view true.
			sendMsg.is_view = !hideRoom;
            sendMsg.is_single = isSingle;
			byte[] value = SysUtil.GetByteFromProtoBuf(sendMsg);
			NetMsg msg = new NetMsg(SysUtil.MsgIdSplice(4, 7), value);
			App.game.netMgr.SendMsg(msg);
			Debuger.Log("CreateRoom");
		}
	
		//创建房间回包
		public static void ResponseCreateRoom(NetMsg msg)
		{
			ConnectingFrame.EndConnect();
			Debuger.Log("ResponseCreateRoom");
			// After a null payload, only the indicator has been closed and no frame is opened.
			pve.CreateRoomResponse response = SysUtil.DeserializeProtobuf<pve.CreateRoomResponse> (msg.Value);
			if(response == null){
				return;
			}
			// Single mode: the room frame opens, the room list frame closes, and the creator
			// becomes the only role. The final false passed to addRole is the same for every role
			// this file adds.
			if(isSingle){
				if(SinglePVERoomFrame.Instance == null){
					SinglePVERoomFrame.Register();
					App.game.guiMgr.ShowFrame("SinglePVERoom");
				}
				if(SinglePVERoomListFrame.Instance != null){
					SinglePVERoomListFrame.Instance.close();
				}
				SinglePVERoomFrame.Instance.clearRoles();
				SinglePVERoomFrame.Instance.setRoomID(response.label);
				string icon = CommonTools.GetHeadIcon(response.role_info.career);
				SinglePVERoomFrame.Instance.addRole(response.role_info.role_id, icon, response.role_info.nickname, response.role_info.level.ToString(),response.role_info.combat_power.ToString(), response.role_info.master,false);
				// The frame learns the local player's master status only when the returned creator
				// is the local user.
				if(App.game.localUserData.IsLocalUser(response.role_info.role_id)){
					SinglePVERoomFrame.Instance.setSelfMaster(response.role_info.master);
				}
			}else{
				if(CounterpartRoomFrame.Instance == null){
					CounterpartRoomFrame.Register();
					App.game.guiMgr.ShowFrame("CounterpartRoom");
				}
				// Multiplayer mode: the label and map are set, the roles are cleared, and the
				// creator is added before showRoomRole draws the list.
				CounterpartRoomFrame.Instance.setRoomInfo(response.label,response.map_id);
				CounterpartRoomFrame.Instance.clearRoomRoles();
				CounterpartRoomFrame.Instance.addRoomRole(response.role_info.role_id,response.role_info.nickname,response.role_info.level,response.role_info.career,response.role_info.vip,response.role_info.server_name,response.role_info.master);
				CounterpartRoomFrame.Instance.showRoomRole();
			}
		}

		//加入
		public static void JoinRoom(int roomID)
		{
			ConnectingFrame.StartConnect(string.Empty);

			pve.JoinMatchRoom sendMsg = new pve.JoinMatchRoom();
			// The room id is sent as the room label.
			sendMsg.label = roomID;
			byte[] value = SysUtil.GetByteFromProtoBuf(sendMsg);
			NetMsg msg = new NetMsg(SysUtil.MsgIdSplice(4, 121), value);
			App.game.netMgr.SendMsg(msg);
			Debuger.Log("JoinRoom");
		}

		//加入回包
		public static void ResponseJoinRoom(NetMsg msg)
		{
			ConnectingFrame.EndConnect();
			Debuger.Log("ResponseJoinRoom");
			// The list and enter frames are closed before decoding, so they close even if the
			// payload fails to decode and no room frame opens.
			if(CounterpartRoomListFrame.Instance != null){
				CounterpartRoomListFrame.Instance.close();
			}
            if (SinglePVERoomListFrame.Instance!=null)
            {
                SinglePVERoomListFrame.Instance.close();
            }
            if (SinglePVEEnterFrame.Instance != null)
            {
                SinglePVEEnterFrame.Instance.close();
            }
			pve.JoinMatchRoomResponse response = SysUtil.DeserializeProtobuf<pve.JoinMatchRoomResponse> (msg.Value);
			if(response == null){
				return;
			}
            // The flag is overwritten from the joined map's id, so every later request and reply
            // follows the joined room's mode regardless of the mode set before joining.
            isSingle = CounterpartMgr.Instance.isTargetMapIsSingle(response.map_id);
            if (isSingle)
            {
                if (SinglePVERoomFrame.Instance == null)
                {
                    SinglePVERoomFrame.Register();
                    App.game.guiMgr.ShowFrame("SinglePVERoom");
                }
                // The map id is recorded in CounterpartMgr in both branches so later code can look
                // it up.
                CounterpartMgr.Instance.setMapID(response.map_id);
                SinglePVERoomFrame.Instance.clearRoles();
                SinglePVERoomFrame.Instance.setRoomID(response.label);
                // Every listed member is added. setSelfMaster is applied when the local user
                // appears in the list.
                foreach (pve.RoleInfo info in response.list)
                {
                    string icon = CommonTools.GetHeadIcon(info.career);
                    SinglePVERoomFrame.Instance.addRole(info.role_id, icon, info.nickname, info.level.ToString(),info.combat_power.ToString(), info.master,false);
                    if (App.game.localUserData.IsLocalUser(info.role_id))
                    {
                        SinglePVERoomFrame.Instance.setSelfMaster(info.master);
                    }
                }
            }
            else
            {
                if (CounterpartRoomFrame.Instance == null)
                {
                    CounterpartRoomFrame.Register();
                    App.game.guiMgr.ShowFrame("CounterpartRoom");
                }
                CounterpartMgr.Instance.setMapID(response.map_id);
                CounterpartRoomFrame.Instance.setRoomInfo(response.label, response.map_id);
                CounterpartRoomFrame.Instance.clearRoomRoles();
                // The member list is replayed into the room frame in response order, then drawn
                // once by showRoomRole.
                for (int infoCount = response.list.Count,infoNum = 0; infoNum < infoCount; infoNum++)
                {
                    CounterpartRoomFrame.Instance.addRoomRole(response.list[infoNum].role_id,
                                                                response.list[infoNum].nickname,
                                                                response.list[infoNum].level,
                                                                response.list[infoNum].career,
                                                                response.list[infoNum].vip,
                                                                response.list[infoNum].server_name,
                                                                response.list[infoNum].master);
                }
                CounterpartRoomFrame.Instance.showRoomRole();
            }
		}

		//邀请
		public static void InviteJoinRoom(long roleID)
		{
			// No connecting indicator is opened for invitations. The invite frame marks the friend
			// right after the send, without waiting for any reply.
			pve.InviteJoinMatchRoom sendMsg = new pve.InviteJoinMatchRoom();
			sendMsg.role_id = roleID;
			byte[] value = SysUtil.GetByteFromProtoBuf(sendMsg);
			NetMsg msg = new NetMsg(SysUtil.MsgIdSplice(4, 110), value);
			App.game.netMgr.SendMsg(msg);
            if (TeamMemberInviteFrame.Instance != null)
            {
                TeamMemberInviteFrame.Instance.hasInviteFriend(roleID);
            }
			Debuger.Log("InviteJoinRoom");
		}

		//邀请回包
		public static void ResponseInviteJoinRoom(NetMsg msg)
		{
			// Handles an incoming invitation. The mode flag and map id are set from the inviting
			// room's map before ReceiveInvitation runs, so the shared state already matches that
			// room.
			ConnectingFrame.EndConnect();
			Debuger.Log("ResponseInviteJoinRoom");
			pve.InviteJoinMatchRoomResponse response = SysUtil.DeserializeProtobuf<pve.InviteJoinMatchRoomResponse> (msg.Value);
            isSingle = CounterpartMgr.Instance.isTargetMapIsSingle(response.map_id);
            CounterpartMgr.Instance.setMapID(response.map_id);
            InviteFriendLogic.Instance.ReceiveInvitation(response.label,response.role.career, response.role.level, response.role.nickname, response.map_id, response.role.vip, response.role.combat_power);
		}

		//离开
		public static void LeaveRoom(long roleID)
		{
            ConnectingFrame.StartConnect(string.Empty);

			pve.LeaveMatchRoom sendMsg = new pve.LeaveMatchRoom();
            // The id goes through the error log channel, and it is stored in
            // CounterpartMgr.leaveID before the message is sent.
            Debuger.LogError("leave ID: " + roleID);
			sendMsg.role_id = roleID;
            CounterpartMgr.Instance.leaveID = roleID;
			byte[] value = SysUtil.GetByteFromProtoBuf(sendMsg);
			NetMsg msg = new NetMsg(SysUtil.MsgIdSplice(4, 119), value);
			App.game.netMgr.SendMsg(msg);
			Debuger.Log("LeaveRoom");
		}

		//离开回包
		public static void ResponseLeaveRoom(NetMsg msg)
		{
            ConnectingFrame.EndConnect();
			pve.LeaveMatchRoomResponse response = SysUtil.DeserializeProtobuf<pve.LeaveMatchRoomResponse> (msg.Value);
            // A door is removed only when the reply decodes and its close field is set. The frames
            // below close in either case.
            if (response != null && response.close)
            {
                CounterpartDoorFrame.clearTargetDoor(response.label);
            }
			Debuger.Log("ResponseLeaveRoom");
			// Both room frames are closed regardless of mode, and then the scene module is
			// notified through SendLoadingSceneSuccess.
			if(CounterpartRoomFrame.Instance != null){
				CounterpartRoomFrame.Instance.close();
			}
            if (SinglePVERoomFrame.Instance != null)
            {
                SinglePVERoomFrame.Instance.close();
            }
            MsgScene.SendLoadingSceneSuccess();
		}

		//开启组队匹配
		public static void StartTeamMatch(bool match)
		{
			ConnectingFrame.StartConnect(string.Empty);

			pve.StartTeamMatch sendMsg = new pve.StartTeamMatch();
			// The match argument goes out as is_match, and the mode flag is sent with it.
			sendMsg.is_match = match;
            sendMsg.is_single = isSingle;
			byte[] value = SysUtil.GetByteFromProtoBuf(sendMsg);
			NetMsg msg = new NetMsg(SysUtil.MsgIdSplice(4, 123), value);
			App.game.netMgr.SendMsg(msg);
			Debuger.Log("StartTeamMatch");
		}

		//开启组队匹配回包
		public static void ResponseStartTeamMatch(NetMsg msg)
		{
			ConnectingFrame.EndConnect();
			Debuger.Log("ResponseStartTeamMatch");
			pve.StartTeamMatchResponse response = SysUtil.DeserializeProtobuf<pve.StartTeamMatchResponse> (msg.Value);
            // The single-mode branch is empty, so only the multiplayer room frame gets the match
            // state and average time.
            if (isSingle)
            {

            }
            else
            {
                CounterpartRoomFrame.Instance.setMatchAverageTime(response.match, response.average_match_time);
            }
		}

		//请求好友信息
		public static void RequestFriend()
		{
			ConnectingFrame.StartConnect(string.Empty);

			contact.FindRoleFriendsByLevel sendMsg = new contact.FindRoleFriendsByLevel();
			sendMsg.relation_level = contact.RelationLevel.FRIEND;
			byte[] value = SysUtil.GetByteFromProtoBuf(sendMsg);
			NetMsg msg = new NetMsg(SysUtil.MsgIdSplice(14, 0), value);
			App.game.netMgr.SendMsg(msg);
            // The cached friend list is cleared when the request is sent, before the reply
            // arrives.
            CounterpartMgr.Instance.friendRoles.Clear();
			Debuger.Log("RequestFriend");
		}

		//请求好友信息回包
		public static void ResponseRequestFriend(NetMsg msg)
		{
			ConnectingFrame.EndConnect();
			Debuger.Log("ResponseRequestFriend");
			contact.FindRoleFriendsByLevelResponse response = SysUtil.DeserializeProtobuf<contact.FindRoleFriendsByLevelResponse> (msg.Value);
            // In multiplayer mode the room frame's friend list is rebuilt. The invite frame
            // refresh further down runs in both modes whenever that frame is open.
            if (isSingle)
            {

            }
            else
            {
                CounterpartRoomFrame.Instance.clearFriends();
                for (int roleCount = response.list.Count, roleNum = 0; roleNum < roleCount; roleNum++)
                {
                    CounterpartRoomFrame.Instance.addFriendRole(response.list[roleNum].friend_id,
                        response.list[roleNum].friend_nick_name,
                        response.list[roleNum].level,
                        response.list[roleNum].career,
                        response.list[roleNum].vip,
                        response.list[roleNum].combat);
                }
                CounterpartRoomFrame.Instance.showFriend();
            }
            if (TeamMemberInviteFrame.Instance != null)
            {
                TeamMemberInviteFrame.Instance.clearRoles(TeamMemberInvite.roleType.friend);
                for (int roleCount = response.list.Count, roleNum = 0; roleNum < roleCount; roleNum++)
                {
                    string icon = CommonTools.GetHeadIcon(response.list[roleNum].career);
                    bool invite = true;
                    // Rows alternate their background flag: index 0 gives false, 1 gives true, 2
                    // gives false. Every row is marked as invitable.
                    bool bg = roleNum % 2 == 0 ? false : true;

                    TeamMemberInviteFrame.Instance.addRoleItem(roleNum,
                        response.list[roleNum].friend_id,
                        icon,
                        response.list[roleNum].friend_nick_name,
                        response.list[roleNum].level.ToString(),
                        response.list[roleNum].combat.ToString(),
                        invite, true, bg,TeamMemberInvite.roleType.friend);
                }
                // Sorting happens after all rows are added, so each row keeps the index it was
                // given in response order.
                TeamMemberInviteFrame.Instance.sortRoles();
            }	
		}

		//请求附近的人的信息
		public static void RequestArround()
		{
			ConnectingFrame.StartConnect(string.Empty);

			raid.CityMapMembers sendMsg = new raid.CityMapMembers();
			byte[] value = SysUtil.GetByteFromProtoBuf(sendMsg);
			NetMsg msg = new NetMsg(SysUtil.MsgIdSplice(1, 32), value);
			App.game.netMgr.SendMsg(msg);
            // The cached nearby-player list is cleared when the request is sent, and the reply
            // refills it.
            CounterpartMgr.Instance.arroundRoles.Clear();
			Debuger.Log("RequestArround");
		}

		//请求附近的人的信息回包
		public static void ResponseRequestArround(NetMsg msg)
		{
			ConnectingFrame.EndConnect();
			Debuger.Log("ResponseRequestArround");
			raid.CityMapMembersResponse response = SysUtil.DeserializeProtobuf<raid.CityMapMembersResponse> (msg.Value);
            if (isSingle)
            {

            }
            else
            {
                // Only while the multiplayer room frame is open are nearby players cached as
                // roleInfo entries in CounterpartMgr.arroundRoles.
                if (CounterpartRoomFrame.Instance != null)
                {
                    CounterpartRoomFrame.Instance.clearArrounds();
                    foreach (raid.CityMapMembersResponse.RoleInfo info in response.roles)
                    {
                        string icon = CommonTools.GetHeadIcon(info.career);
                        roleInfo role = new roleInfo(info.role_id, icon, info.role_name, info.level.ToString(), info.vip, info.combat);
                        CounterpartMgr.Instance.arroundRoles.Add(role);
                    }
                    // The first reply after hasRequestArround is false only sets the flag and
                    // returns, which skips showAround and the invite frame refresh. For example,
                    // reply one fills the cache and exits; reply two fills it again and calls
                    // showAround.
                    if (!CounterpartRoomFrame.Instance.hasRequestArround)
                    {
                        CounterpartRoomFrame.Instance.hasRequestArround = true;
                        return;
                    }
                    else
                    {
                        CounterpartRoomFrame.Instance.showAround();
                    }
                }
            }
            // This is reached in single mode, when the room frame is closed, or after the
            // first-reply return above no longer applies. The rows are built the same way as in
            // the friend list.
            if (TeamMemberInviteFrame.Instance != null)
            {
                TeamMemberInviteFrame.Instance.clearRoles(TeamMemberInvite.roleType.arround);
                for (int roleCount = response.roles.Count, roleNum = 0; roleNum < roleCount; roleNum++)
                {
                    string icon = CommonTools.GetHeadIcon(response.roles[roleNum].career);
                    bool invite = true;
                    bool bg = roleNum % 2 == 0 ? false : true;

                    TeamMemberInviteFrame.Instance.addRoleItem(roleNum,
                        response.roles[roleNum].role_id,
                        icon,
                        response.roles[roleNum].role_name,
                        response.roles[roleNum].level.ToString(),
                        response.roles[roleNum].combat.ToString(),
                        invite, true, bg, TeamMemberInvite.roleType.arround);
                }
                TeamMemberInviteFrame.Instance.sortRoles();
            }
		}

		//请求首通章的奖励
		public static void RequestFirstReward(int id)
		{
			ConnectingFrame.StartConnect(string.Empty);

			pve.GetMatchReward sendMsg = new pve.GetMatchReward();
			// The id is the first-clear chapter whose reward is being claimed.
			sendMsg.id = id;
			byte[] value = SysUtil.GetByteFromProtoBuf(sendMsg);
			NetMsg msg = new NetMsg(SysUtil.MsgIdSplice(4, 125), value);
			App.game.netMgr.SendMsg(msg);
			Debuger.Log("RequestFirstReward");
		}

		//请求首通章的奖励回包
		public static void ResponseRequestFirstReward(NetMsg msg)
		{
			ConnectingFrame.EndConnect();
			Debuger.Log("ResponseRequestFirstReward");
			// The payload is not read. The chapter marked as rewarded is
			// CounterpartRewardFrame.titleID, so that static must still hold the requested chapter
			// when the reply arrives.
			titleInfo info = CounterpartMgr.Instance.getTitleInfoById(CounterpartRewardFrame.titleID);
			info.reward = true;
            if (CounterpartEnterFrame.Instance != null)
            {
                // The enter frame is refreshed only if it is open; the cached titleInfo is updated
                // either way.
                CounterpartEnterFrame.Instance.changeTitleState(CounterpartRewardFrame.titleID, info);
            }
			//更新列表
		}

        //请求完成的奖励
        public static void RequestThroughReward()
        {
            ConnectingFrame.StartConnect(string.Empty);

            // FinishDead sends this after a multiplayer win, and the reply opens the reward frame.
            pve.MatchRequestReward sendMsg = new pve.MatchRequestReward();
            byte[] value = SysUtil.GetByteFromProtoBuf(sendMsg);
            NetMsg msg = new NetMsg(SysUtil.MsgIdSplice(4, 127), value);
            App.game.netMgr.SendMsg(msg);
            Debuger.Log("RequestThroughReward");
        }

        //请求完成的奖励
        public static void ResponseRequestThroughReward(NetMsg msg)
        {
            ConnectingFrame.EndConnect();
            Debuger.Log("ResponseRequestThroughReward");
            // Every player object that has an AI manager is paused before the payload is decoded,
            // so the pause happens even when decoding fails.
            foreach (PlayerObject obj in ObjectContainer.playerObjects.Values)
            {
                if (obj.aiMgr!=null)
                {
                    obj.aiMgr. Pause(true);
                }
            }
            pve.MatchRequestRewardResponse response = SysUtil.DeserializeProtobuf<pve.MatchRequestRewardResponse> (msg.Value);
            if(response == null){
                return;
            }
            // Single mode: roles are listed, then current rewards and first-clear rewards are each
            // shown only when non-empty. Each reward list restarts its index at 0, and the boolean
            // passed to showRewards tells the two lists apart.
            if (isSingle)
            {
                if (SinglePVERewardFrame.Instance == null)
                {
                    SinglePVERewardFrame.Register();
                    App.game.guiMgr.ShowFrame("SinglePVEReward");
                }
                int roleCount = response.roles.Count;
                int rewardCount = response.current.Count;
                int firstCount = response.first.Count;
                for (int roleNum = 0; roleNum < roleCount; roleNum++)
                {
                    // role_id and damage are cast to int before they are passed to the frame.
                    SinglePVERewardFrame.Instance.addRole(roleNum,(int)response.roles[roleNum].role_id, response.roles[roleNum].nickname, response.roles[roleNum].career, (int)response.roles[roleNum].damage, response.roles[roleNum].friend);
                }
                if (rewardCount > 0)
                {
                    for (int roleNum = 0; roleNum < rewardCount; roleNum++)
                    {
                        dropInfo drop = CounterpartMgr.Instance.getDropInfo(response.current[roleNum]);
                        SinglePVERewardFrame.Instance.addRewardInfo(roleNum, response.current[roleNum], drop.icon, drop.num.ToString(), drop.name, drop.chip, drop.bg, drop.rare);
                    }
                    SinglePVERewardFrame.Instance.showRewards(false);
                }
                if (firstCount > 0)
                {
                    for (int roleNum = 0; roleNum < firstCount; roleNum++)
                    {
                        dropInfo drop = CounterpartMgr.Instance.getDropInfo(response.first[roleNum]);
                        SinglePVERewardFrame.Instance.addRewardInfo(roleNum, response.first[roleNum], drop.icon, drop.num.ToString(), drop.name, drop.chip,drop.bg,drop.rare);
                    }
                    SinglePVERewardFrame.Instance.showRewards(true);
                }
            }
            else
            {
                if (CounterpartThroughRewardFrame.Instance == null)
                {
                    CounterpartThroughRewardFrame.Register();
                    App.game.guiMgr.ShowFrame("CounterpartThroughReward");
                }
                // The multiplayer frame reads exactly three current rewards, at indices 0 to 2.
                dropInfo info0 = CounterpartMgr.Instance.getDropInfo(response.current[0]);
                dropInfo info1 = CounterpartMgr.Instance.getDropInfo(response.current[1]);
                dropInfo info2 = CounterpartMgr.Instance.getDropInfo(response.current[2]);
                CounterpartThroughRewardFrame.Instance.addReward(info0.icon, info0.num.ToString(), info0.name, info0.chip,response.current[0],info0.bg,info0.rare,
                                                                info1.icon, info1.num.ToString(), info1.name, info1.chip, response.current[1], info1.bg, info1.rare,
                                                                info2.icon, info2.num.ToString(), info2.name, info2.chip, response.current[2], info2.bg, info2.rare);
                for (int roleCount = response.roles.Count, roleNum = 0; roleNum < roleCount; roleNum++)
                {
                    CounterpartThroughRewardFrame.Instance.addRole(roleNum, (int)response.roles[roleNum].role_id, response.roles[roleNum].nickname, response.roles[roleNum].career, (int)response.roles[roleNum].damage, response.roles[roleNum].friend);
                }
                //对于首通章单独处理
                if (response.first.Count > 0)
                {
                    // The three first-clear drops are cached in CounterpartMgr, and
                    // setFirstRewardInfo uses them after ResponseRequestGetThroughReward. Clearing
                    // firstReward first keeps the count at three.
                    CounterpartMgr.Instance.isFirstThrough = true;
                    CounterpartMgr.Instance.firstReward.Clear();
                    dropInfo drop0 = CounterpartMgr.Instance.getDropInfo(response.first[0]);
                    dropInfo drop1 = CounterpartMgr.Instance.getDropInfo(response.first[1]);
                    dropInfo drop2 = CounterpartMgr.Instance.getDropInfo(response.first[2]);
                    CounterpartMgr.Instance.firstReward.Add(drop0);
                    CounterpartMgr.Instance.firstReward.Add(drop1);
                    CounterpartMgr.Instance.firstReward.Add(drop2);
                }else
                {
                    // Without first-clear rewards, the flag reset here makes
                    // ResponseRequestGetThroughReward leave the room instead.
                    CounterpartMgr.Instance.isFirstThrough = false;
                }
            }
		}

		//打开地图后获取固定奖励（可选奖励带dropid,不可选奖励直接请求）
		public static void RequestGetThroughReward(int dropID = 0)
		{
			ConnectingFrame.StartConnect(string.Empty);

			pve.GetMatchMapReward sendMsg = new pve.GetMatchMapReward();
            // The default of 0 leaves drop_id unset, which is how a request without a chosen drop
            // is sent. Any non-zero id is written into the message.
            if (dropID != 0)
            {
                sendMsg.drop_id = dropID;
            }
			byte[] value = SysUtil.GetByteFromProtoBuf(sendMsg);
			NetMsg msg = new NetMsg(SysUtil.MsgIdSplice(4, 129), value);
			App.game.netMgr.SendMsg(msg);
            Debuger.Log("RequestGetThroughReward");
		}

		//打开地图后获取固定奖励（可选奖励带dropid,不可选奖励直接请求）回包
		public static void ResponseRequestGetThroughReward(NetMsg msg)
		{
			ConnectingFrame.EndConnect();
			Debuger.Log("ResponseRequestGetThroughReward");
            // Single mode: the reward frame closes, and the current scene state is cast to
            // PveSceneState to read its DuplicateId and MapID for CheckMapOutTalk with the
            // FinishRound talk type. When that check returns false, the map is left at once.
            if (isSingle)
            {
                SinglePVERewardFrame.Instance.close();
                if (!TaskMgr.Instance.CheckMapOutTalk(((PveSceneState)(App.game.sceneMgr.State)).DuplicateId, ((PveSceneState)App.game.sceneMgr.State).MapID, (int)s_task_sub.Detail.OutTalkType.FinishRound))
                {
                    LeaveMap();
                }
            }
            else
            {
                // Multiplayer mode: if a first clear is pending, the cached drops are shown
                // through setFirstRewardInfo; otherwise the room is left immediately.
                CounterpartThroughRewardFrame.Instance.close();
                if (CounterpartMgr.Instance.isFirstThrough)
                {
                    CounterpartMgr.Instance.setFirstRewardInfo();
                }else
                {
                    MsgPVE.SendLeaveRoom();
                }
            }
		}

        /// <summary>
        /// The single-run progress message goes out before the leave-room message.
        /// </summary>
        public static void LeaveMap()
        {
            MsgPVE.SendSingleProcess();
            MsgPVE.SendLeaveRoom();
        }

		//开启副本
		public static void ResponseStart(NetMsg msg)
		{
			ConnectingFrame.EndConnect();
			// The reply carries the dungeon id, which is used to look up the dungeon row, and the
			// room frames for the current mode are closed and unregistered.
			pve.StartResponse response = SysUtil.DeserializeProtobuf<pve.StartResponse> (msg.Value);
            int dumplicateId = response.map_id;//副本id
            Debuger.Log("ResponseStart : " + dumplicateId);
            if (isSingle)
            {
                App.game.guiMgr.CloseFrame("SinglePVERoom");
                SinglePVERoomFrame.UnRegister();
                SinglePveMapFrame.UnRegister();
            }
            else
            {
                App.game.guiMgr.CloseFrame("CounterpartRoom");
                CounterpartRoomFrame.UnRegister();
            }
            s_pve_info.s_pve_info_data dumplicate = s_pve_info.GetDataById(dumplicateId);
            // The current scene is assumed to be an NpcSceneState, and its map id is saved as
            // SceneLastNpcMapId before the scene switch replaces the state.
            NpcSceneState state = App.game.sceneMgr.State as NpcSceneState;
            App.game.sceneMgr.SceneLastNpcMapId = state.MapId;
            // The dungeon's scene field is comma separated and only the first entry is used. For
            // example, "3001,3002" loads scene list row 3001 and sets MapID to 3001.
            string[] scenes = dumplicate.scene.Split(',');
            SceneState sceneState = new PveSceneState(s_scene_list.GetDataById(int.Parse(scenes[0])).scene, App.game.sceneMgr);
            (sceneState as PveSceneState).MapID = int.Parse(scenes[0]);
            (sceneState as PveSceneState).DuplicateId = dumplicate.id;
            (sceneState as PveSceneState).isSingle = isSingle;
            // The new state receives MapID, DuplicateId and the current isSingle before it is
            // entered, so FinishDead and ResponseFinish later read this scene's own mode flag.
            App.game.sceneMgr.enterScene(sceneState);
            //副本统计
            PlatformStatistics.EnterMultiPve();
		}
		//结束副本
		public static void ResponseFinish(NetMsg msg)
		{
            // Pending damage sends are cleared first, before the result is processed.
            MsgPlayer.ClearSendDamage();
			pve.FinishResponse response = SysUtil.DeserializeProtobuf<pve.FinishResponse> (msg.Value);
            PveSceneState pveSceneState = App.game.sceneMgr.State as PveSceneState;
            // Stored here so FinishDead can read the result even when it runs later as the camera
            // roam callback.
            g_MsgPveIsWin = response.win;
            if (response.win)
            {
#region 广告统计
                PlatformHelper.SendTJPlacement("Stage Complete");          
#endregion
            }
            else
            {
#region 广告统计
                PlatformHelper.SendTJPlacement("Stage Failed");
                PlatformHelper.SetCohortVariable(2, pveSceneState.DuplicateId.ToString());
#endregion
            }
            // This branches on the scene's isSingle, copied in ResponseStart, and not on the
            // shared static flag.
            if (pveSceneState.isSingle)
            {
                if (response.win)
                {
                    //成功
                    if (BattleTime.Instance != null)
                    {   
#region 广告统计
                        // Runs with mapLv above 1 report under the harddungeon label and all
                        // others under dungeon. The battle timer is sent as a long under the key
                        // value1.
                        if (App.game.simulationMgr.singlePveData.mapLv > 1)
                        {
                            System.Collections.Generic.Dictionary<string, long> dic = new System.Collections.Generic.Dictionary<string, long>();
                            dic.Add("value1", (long)BattleTime.Instance.BattleTimer);
                            PlatformHelper.SendTapjoyEvent("harddungeon","Scenario", "clear", App.game.simulationMgr.singlePveData.map_id.ToString(), dic);
                        }
                        else
                        {
                            System.Collections.Generic.Dictionary<string, long> dic = new System.Collections.Generic.Dictionary<string, long>();
                            dic.Add("value1", (long)BattleTime.Instance.BattleTimer);
                            PlatformHelper.SendTapjoyEvent("dungeon","Scenario", "clear", App.game.simulationMgr.singlePveData.map_id.ToString(), dic);
                        }
#endregion
                    }
                }
                else
                {
                    //失败
                    if (BattleTime.Instance != null)
                    {
#region 广告统计
                        if (App.game.simulationMgr.singlePveData.mapLv > 1)
                        {
                            System.Collections.Generic.Dictionary<string, long> dic = new System.Collections.Generic.Dictionary<string, long>();
                            dic.Add("value1", (long)BattleTime.Instance.BattleTimer);
                            PlatformHelper.SendTapjoyEvent("harddungeon","Scenario", "failed", App.game.simulationMgr.singlePveData.map_id.ToString(), dic);
                        }
                        else
                        {
                            System.Collections.Generic.Dictionary<string, long> dic = new System.Collections.Generic.Dictionary<string, long>();
                            dic.Add("value1", (long)BattleTime.Instance.BattleTimer);
                            PlatformHelper.SendTapjoyEvent("dungeon","Scenario", "failed", App.game.simulationMgr.singlePveData.map_id.ToString(), dic);
                        }
                        // On a single-mode loss, the map id is also stored as cohort variable 3.
                        PlatformHelper.SetCohortVariable(3, App.game.simulationMgr.singlePveData.map_id.ToString());
#endregion
                    }
                }
            }
            else
            {
                // Multiplayer results are reported with the duplicate id and without a timer
                // value.
                if (response.win)
                {
#region 广告统计
                    PlatformHelper.SendTapjoyEvent("partydungeon", "Play", "clear",pveSceneState.DuplicateId.ToString());
#endregion
                }
                else
                {
#region 广告统计
                    PlatformHelper.SendTapjoyEvent("partydungeon", "Play", "failed",pveSceneState.DuplicateId.ToString());
#endregion
                }
            }
            // pveLost is always the inverse of response.win.
            App.game.localUserData.pveLost = !response.win;
            Debuger.Log("ResponseFinish : " + g_MsgPveIsWin);
            // On a win, the camera roams to the dead NPC stored in the scene state, and FinishDead
            // is registered to run when the roam finishes. On a loss, FinishDead runs right away.
            if (g_MsgPveIsWin)
            {
                App.game.sceneMgr.sceneCamera.DeadCamera(ObjectContainer.GetPlayerObjectByClientId(pveSceneState.clientDeadRoamNpcId).actorData.serverId);
                App.game.sceneMgr.sceneCamera.roamFinishHandle = FinishDead;
            }
            else
            {
                FinishDead();
            }
            // 自己玩家对象
            PlayerObject localPlayerObj = ObjectContainer.GetPlayerObject(App.game.localUserData.UserID);
            // Every object outside the local player's group that still has HP above 0 is removed,
            // and its blood bar is hidden first if one is shown.
            foreach (PlayerObject po in ObjectContainer.playerObjects.Values)
            {
                if (po.actorData.Group != localPlayerObj.actorData.Group && po.actorData.HP > 0)
                {
					if(ActorBloodFrame.Instance != null && po.NeedShowBlood())
                    {
                    	ActorBloodFrame.Instance.HideActorBlood(po.actorData.serverId);
                    }
                    ObjectContainer.RemovePlayerObject(po.actorData.serverId);
                }
            }
            // Auto attack is switched off after the cleanup.
            if (JoyStickFrame.Instance != null)
            {
                JoyStickFrame.Instance.AutoAttack(false);
            }
		}

        public static void FinishDead()
        {
            // The joystick is stopped and the local player is given a GameStopAction before the
            // HUD frames close.
            if (UIJoystick.Instance != null)
            {
                UIJoystick.Instance.Stop();
            }
            // 自己玩家对象
            PlayerObject localPlayerObj = ObjectContainer.GetPlayerObject(App.game.localUserData.UserID);

            // 关闭自己的HUD显示 
            if (null != localPlayerObj)
            {
                GameStopAction action = new GameStopAction(null);
                localPlayerObj.SetGameAction(action);
            }
            App.game.guiMgr.CloseFrame("joystick");
            App.game.guiMgr.CloseFrame("MainPlayerInfo");
            App.game.guiMgr.CloseFrame("BattleTime");
            // JoyStickFrame.Instance is dereferenced without a check, so the joystick frame has to
            // be registered.
            JoyStickFrame.Instance.Enable = false;
            PveSceneState pveSceneState = App.game.sceneMgr.State as PveSceneState;
            if (!pveSceneState.isSingle)
            {
                // A multiplayer win requests the through reward, then plays a voice line picked
                // from the remaining HP ratio.
                if (g_MsgPveIsWin)
                {
                    RequestThroughReward();
                    if (App.game.sceneMgr.State is PveSceneState)
                    {
                        // The sound row is picked from the HP ratio: 0.3 or less gives 10, above
                        // 0.3 up to 0.7 gives 11, and above 0.7 up to 1.0 gives 12. For example,
                        // 450 of 1000 is 0.45, which gives 11. A ratio above 1.0, or NaN from 0/0,
                        // matches no branch and keeps 10.
                        float percent = (float)App.game.localUserData.actorData.HP / (float)App.game.localUserData.actorData.HPMAX;
                        int kind = 10;
                        if (percent <= 0.3f)
                        {
                            kind = 10;
                        }
                        else if (percent > 0.3f && percent <= 0.7f)
                        {
                            kind = 11;
                        }
                        else if (percent > 0.7f && percent <= 1.0f)
                        {
                            kind = 12;
                        }
                        s_menu_playersound_info.s_menu_playersound_info_data data = s_menu_playersound_info.GetDataById(kind);
                        string key = string.Empty;
                        // Careers 1 to 4 each pick a column of the sound row, and any other career
                        // leaves the key empty.
                        switch (App.game.localUserData.Career)
                        {
                            case 1:
                                key = data.houzi;
                                break;
                            case 2:
                                key = data.yaohu;
                                break;
                            case 3:
                                key = data.yutu;
                                break;
                            case 4:
                                key = data.kuangniu;
                                break;
                            default: break;
                        }
                        App.game.sceneMgr.soundManager.PlaySoundbychance(key, data.jilv,false);
                    }
                }
                else
                {
                    // A multiplayer loss writes the other class's flag and pveLost, then opens the
                    // battle accounts frame and plays sound row 13.
                    MsgPVE.g_MsgPveIsWin = false;
                    App.game.localUserData.pveLost = true;
                    BattleAccountsFrame.Register();
                    BattleAccountsFrame.Instance.ShowFrame();
                    if (App.game.sceneMgr.State is PveSceneState)
                    {
                        s_menu_playersound_info.s_menu_playersound_info_data data = s_menu_playersound_info.GetDataById(13);
                        string key = string.Empty;
                        switch (App.game.localUserData.Career)
                        {
                            case 1:
                                key = data.houzi;
                                break;
                            case 2:
                                key = data.yaohu;
                                break;
                            case 3:
                                key = data.yutu;
                                break;
                            case 4:
                                key = data.kuangniu;
                                break;
                            default: break;
                        }
                        App.game.sceneMgr.soundManager.PlaySoundbychance(key, data.jilv, false);
                    }
                }
            }
            else
            {
                // Single mode registers the accounts frame in both cases but shows it, with the
                // FightFail sound, only on a loss.
                BattleAccountsFrame.Register();
                if (!g_MsgPveIsWin)
                {
                    App.game.guiMgr.PlayMenuSound("FightFail");
                    BattleAccountsFrame.Instance.ShowFrame();
                }
            }
            // The roam callback is cleared at the end, so FinishDead is not triggered again by a
            // later camera roam.
            App.game.sceneMgr.sceneCamera.roamFinishHandle = null;
        }

        //设置配置
        public static void SetConfig(List<string> keys,List<string> values)
        {
            // Keys and values are appended as two lists, each in the order given, and no check is
            // made that their counts match.
            profile.SetConfig sendMsg = new profile.SetConfig();
            foreach (string key in keys)
            {
                sendMsg.keys.Add(key);
            }
            foreach (string key in values)
            {
                sendMsg.values.Add(key);
            }
            byte[] value = SysUtil.GetByteFromProtoBuf(sendMsg);
            NetMsg msg = new NetMsg(SysUtil.MsgIdSplice(10, 25), value);
            App.game.netMgr.SendMsg(msg);
            Debuger.Log("SetConfig");
        }

        //设置配置
        public static void ResponseSetConfig(NetMsg msg)
        {
            // The reply is only logged.
            Debuger.Log("ResponseSetConfig");
        }

        //获取配置
        public static void GetConfig(List<string> keys)
        {
            // The requested keys are sent in the order given.
            profile.GetConfig sendMsg = new profile.GetConfig();
            foreach (string key in keys)
            {
                sendMsg.keys.Add(key);
            }

            byte[] value = SysUtil.GetByteFromProtoBuf(sendMsg);
            NetMsg msg = new NetMsg(SysUtil.MsgIdSplice(10, 23), value);
            App.game.netMgr.SendMsg(msg);
            Debuger.Log("GetConfig");
        }

        //获取配置
        public static void ResponseGetConfig(NetMsg msg)
        {
            // The returned values go to the enter frame only if it is open; otherwise they are
            // dropped.
            profile.GetConfigResponse response = SysUtil.DeserializeProtobuf<profile.GetConfigResponse>(msg.Value);
            if (CounterpartEnterFrame.Instance!=null)
            {
                CounterpartEnterFrame.Instance.ReceiveConfig(response.values);
            }
            Debuger.Log("ResponseGetConfig");
        }

        //获取当前房间列表
        public static void GetCurrentRoomList()
        {
            // No connecting indicator is opened for this request, and the reply handler does not
            // close one.
            pve.CurrentRoomList sendMsg = new pve.CurrentRoomList();

            byte[] value = SysUtil.GetByteFromProtoBuf(sendMsg);
            NetMsg msg = new NetMsg(SysUtil.MsgIdSplice(4, 135), value);
            App.game.netMgr.SendMsg(msg);
            Debuger.Log("GetCurrentRoomList");
        }

        //获取当前房间列表回包
        public static void ResponseGetCurrentRoomList(NetMsg msg)
        {
            // All doors are cleared before decoding, so a failed decode leaves no doors at all.
            CounterpartDoorFrame.clearDoors();
            pve.CurrentRoomListResponse response = SysUtil.DeserializeProtobuf<pve.CurrentRoomListResponse>(msg.Value);
            foreach (pve.CurrentRoomListResponse.Info info in response.list)
            {
                // Server positions are divided by 100. For example, x = 1250 becomes 12.5.
                Vector3 p = new Vector3(info.position.x / 100f, info.position.y / 100f, info.position.z / 100f);
                doorInfo door = new doorInfo(info.label,info.map_id,p);
                foreach (pve.RoleInfo roleinfo in info.roles)
                {
                    // Names and role ids are added in the same order, so the same index refers to
                    // the same player in both lists.
                    door.names.Add(roleinfo.nickname);
                    door.roles.Add(roleinfo.role_id);
                }
                CounterpartDoorFrame.doors.Add(door);
            }
            // The listener is set up and the doors are created only after every door is in
            // CounterpartDoorFrame.doors.
            CounterpartDoorFrame.InitDoorListener();
            CounterpartDoorFrame.createDoor();
            Debuger.Log("ResponseGetCurrentRoomList");
        }

        //更新某个门信息的回包协议
        public static void ResponseRefreshDoor(NetMsg msg)
        {
            Debuger.LogError("receive refresh msg");
            pve.MatchRoomInfoResponse response = SysUtil.DeserializeProtobuf<pve.MatchRoomInfoResponse>(msg.Value);
            // There are three cases. A room with no roles removes its door, a known label only
            // updates the player count, and an unknown label adds a door.
            if (response.roles.Count <= 0)
            {
                CounterpartDoorFrame.clearTargetDoor(response.label);
            }
            else if (CounterpartDoorFrame.ifContainTargetDoor(response.label))
            {
                //刷新人数
                CounterpartDoorFrame.refreshDoorUIInfo(response.label, response.roles.Count);
            }
            else
            {
                // No door is created for a room whose first role is the local user.
                if (response.roles[0].role_id == App.game.localUserData.UserID)
                {
                    return;
                }
                Vector3 p = new Vector3(response.position.x / 100f, response.position.y / 100f, response.position.z / 100f);
                doorInfo door = new doorInfo(response.label,response.map_id,p);
                foreach (pve.RoleInfo roleinfo in response.roles)
                {
                    door.names.Add(roleinfo.nickname);
                    door.roles.Add(roleinfo.role_id);
                }
                // The new door goes into the list before InitDoorListener and createDoorInfo run,
                // so both of them see it.
                CounterpartDoorFrame.doors.Add(door);
                CounterpartDoorFrame.InitDoorListener();
                CounterpartDoorFrame.createDoorInfo(door);
                // The first role's object is hidden. If that role is the one the blood frame
                // currently tracks, the frame resets its information.
                CounterpartDoorFrame.showRoleObject(false,response.roles[0].role_id);
                if (ActorBloodFrame.currentID == response.roles[0].role_id)
                {
                    ActorBloodFrame.Instance.ResetInformation();
                }
            }
            Debuger.Log("ResponseRefreshDoor");
        }
		
		//设置房间展示状态
		public static void setRoomShow(int roomID,bool hideRoom)
		{
			pve.MatchRoomView sendMsg = new pve.MatchRoomView();
			sendMsg.label = roomID;
			// Same inversion as CreateRoom: hideRoom true sends is_view false.
			sendMsg.is_view = !hideRoom;
			byte[] value = SysUtil.GetByteFromProtoBuf(sendMsg);
			NetMsg msg = new NetMsg(SysUtil.MsgIdSplice(4, 138), value);
			App.game.netMgr.SendMsg(msg);
			Debuger.Log("setRoomShow");
		}

		//设置房间展示状态回包
		public static void ResponsesetRoomShow(NetMsg msg)
		{
			// The reply is only logged.
			Debuger.Log("ResponsesetRoomShow");
		}
	}
}
