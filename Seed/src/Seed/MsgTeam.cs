/*
 * Sends team room requests for an activity and updates the room list and boss team frames when the
 * server answers. Every request method calls ConnectingFrame.StartConnect, serializes a battle
 * message tagged with a Battle package ID, and sends it through the network manager. Every
 * response handler calls EndConnect, and the handlers that deserialize data return early on a null
 * result. Two static fields carry state between calls: roomSize, set from configuration when the
 * list is requested and read when it arrives, and inviteRoleId, saved by InviteRole for its
 * response. Room frames are only opened or filled for the WORLD_BOSS activity type.
 */
using System;
using System.Collections.Generic;

using UnityEngine;

namespace Seed
{
    class MsgTeam
    {
        /// <summary>
        /// Room capacity used when drawing the room list. It starts at 8 and is replaced by the
        /// configured boss_room_size_ value on each list request. When no config row matches, it
        /// keeps whatever value the last request left.
        /// </summary>
        static int roomSize = 8;

        /// <summary>
        /// Role ID from the most recent InviteRole call, read by ResponseInviteRole because that
        /// handler does not read the message. A second invite sent before the first reply replaces
        /// it.
        /// </summary>
        static long inviteRoleId;

        public MsgTeam() { }

        /// <summary>
        /// 请求房间列表
        /// </summary>
        public static void RequestTeamRoomList(gift.ActivityType type)
        {
            ConnectingFrame.StartConnect(string.Empty);

            battle.RoomList send = new battle.RoomList();
            send.type = type;
            // Looks up the config row whose name is boss_room_size_ followed by the activity
            // type's integer; for example, a type value of 3 gives boss_room_size_3. Only the
            // first matching row is used.
            List<s_config_info.s_config_info_data> infos = s_config_info.GetDataByQuery(new string[] { "name" }, new string[] { "==" }, new object[] { "boss_room_size_" + (int)type });
            if (infos.Count > 0)
            {
                // int.Parse throws if the configured number is not an integer. In that case the
                // request is not sent, although the connecting indicator has already started.
                roomSize = int.Parse(infos[0].number);
            }
            byte[] bytes = SysUtil.GetByteFromProtoBuf(send);
            NetMsg msg = new NetMsg(SysUtil.MsgIdSplice(Packages.Battle, (int)battle.ID.ID_RoomList), bytes);
            App.game.netMgr.SendMsg(msg);
            Debuger.Log("RequestTeamRoomList");
        }

        /// <summary>
        /// 获取返回结果，显示房间列表
        /// </summary>
        /// <param name="msg"></param>
        public static void ResponseTeamRoomList(NetMsg msg)
        {
            ConnectingFrame.EndConnect();
            Debuger.Log("ResponseTeamRoomList");
            
            // The cached list and both page counters are reset before deserializing, so even a
            // null response leaves an empty list on page 1.
            TeamRoomListFrame.teamroominfos.Clear();
            TeamRoomListFrame.currentPageNo = 1;
            TeamRoomList.currentPage = 1;
            battle.RoomListResponse response = SysUtil.DeserializeProtobuf<battle.RoomListResponse>(msg.Value);
            if (response == null)
            {
                return;
            }

            // Rooms are cached and drawn only when the list frame exists. Otherwise the cache
            // stays empty after the reset above.
            if (TeamRoomListFrame.Instance != null)
            {
                foreach (battle.RoomListResponse.RoomInfo info in response.rooms)
                {
                    string icon = CommonTools.GetHeadIcon(info.master.career);

                    // A room is joinable while player_num is below roomSize; with a capacity of 8,
                    // a room holding 7 players is joinable and one holding 8 is not.
                    bool canAdd = info.player_num < roomSize ? true : false;
                    TeamRoomListFrame.teamroominfos.Add(new Teamroominfo(info.room_id, icon, info.master.nick_name, info.master.level, info.player_num, roomSize, canAdd));
                }
                // Draws only the first page, meaning cache indices 0 through roomPageCount - 1.
                // Indices beyond the cache count are skipped.
                for (int i = 0; i < TeamRoomListFrame.roomPageCount; i++)
                {
                    if (i < TeamRoomListFrame.teamroominfos.Count)
                    {
                        TeamRoomListFrame.Instance.addRoom(TeamRoomListFrame.teamroominfos[i].room_id,
                            TeamRoomListFrame.teamroominfos[i].icon,
                            TeamRoomListFrame.teamroominfos[i].nick_name,
                            TeamRoomListFrame.teamroominfos[i].level.ToString(),
                            TeamRoomListFrame.teamroominfos[i].player_num,
                            TeamRoomListFrame.teamroominfos[i].roomSize,
                            TeamRoomListFrame.teamroominfos[i].canAdd);
                    }   
                }

                // The page count is the ceiling of rooms divided by page size; for example, 9
                // rooms at 4 per page gives 2.25, which rounds up to 3. The float multiply avoids
                // integer division truncating to 2.
                int num = Mathf.CeilToInt(TeamRoomListFrame.teamroominfos.Count * 1.0f / TeamRoomListFrame.roomPageCount);
                if (num < 1) //当房间列表1个都没有时，也取得为1
                {
                    num = 1;
                }
                TeamRoomList.Instance.setRoomNum(num);
            }
        }

        /// <summary>
        /// 创建房间
        /// </summary>
        public static void CreateRoom(gift.ActivityType type, bool hideRoom)
        {
            ConnectingFrame.StartConnect(string.Empty);

            battle.CreateRoom send = new battle.CreateRoom();
            send.type = type;
            send.intimate = hideRoom;
            byte[] bytes = SysUtil.GetByteFromProtoBuf(send);
            NetMsg msg = new NetMsg(SysUtil.MsgIdSplice(Packages.Battle, (int)battle.ID.ID_CreateRoom), bytes);
            App.game.netMgr.SendMsg(msg);
            Debuger.Log("RequestTeamRoomList");
        }

        /// <summary>
        /// 创建房间返回
        /// </summary>
        /// <param name="msg"></param>
        public static void CreateRoomResponse(NetMsg msg)
        {
            ConnectingFrame.EndConnect();
            Debuger.Log("CreateRoomResponse");

            if (TeamRoomListFrame.Instance != null)
            {
                TeamRoomListFrame.Instance.close();
            }
            // Create and join share this path: close the list frame if it is open, then make sure
            // the team frame for the current activity exists. No response data is read.
            openTeamFrame();
        }

        /// <summary>
        /// 加入房间
        /// </summary>
        public static void JoinRoom(long roomID, gift.ActivityType type)
        {
            ConnectingFrame.StartConnect(string.Empty);

            battle.JoinRoom send = new battle.JoinRoom();
            send.room_id = roomID;
            send.type = type;
            byte[] bytes = SysUtil.GetByteFromProtoBuf(send);
            NetMsg msg = new NetMsg(SysUtil.MsgIdSplice(Packages.Battle, (int)battle.ID.ID_JoinRoom), bytes);
            App.game.netMgr.SendMsg(msg);
            Debuger.Log("JoinRoom");
        }

        /// <summary>
        /// 加入房间返回
        /// </summary>
        /// <param name="msg"></param>
        public static void JoinRoomResponse(NetMsg msg)
        {
            ConnectingFrame.EndConnect();
            Debuger.Log("JoinRoomResponse");

            if (TeamRoomListFrame.Instance != null)
            {
                TeamRoomListFrame.Instance.close();
            }
            openTeamFrame();
        }

        /// <summary>
        /// The activity type comes from ActivityListFrame, not from any response. BossTeamFrame is
        /// registered for WORLD_BOSS only when it has no instance, and any other type gets no
        /// frame.
        /// </summary>
        private static void openTeamFrame()
        {
            gift.ActivityType type = ActivityListFrame.activityType;
            switch (type)
            {
                case gift.ActivityType.WORLD_BOSS:
                    {
                        if (BossTeamFrame.Instance == null)
                        {
                            BossTeamFrame.Register();
                        }
                    }
                    break;

                default:
                    break;
            }
        }

        /// <summary>
        /// 邀请角色
        /// </summary>
        public static void InviteRole(long roleID, gift.ActivityType type)
        {
            ConnectingFrame.StartConnect(string.Empty);

            battle.InviteRole send = new battle.InviteRole();
            send.role_id = roleID;
            send.type = type;
            inviteRoleId = roleID;
            byte[] bytes = SysUtil.GetByteFromProtoBuf(send);
            NetMsg msg = new NetMsg(SysUtil.MsgIdSplice(Packages.Battle, (int)battle.ID.ID_InviteRole), bytes);
            App.game.netMgr.SendMsg(msg);
            Debuger.Log("InviteRole");
        }

        /// <summary>
        /// 邀请角色返回
        /// </summary>
        /// <param name="msg"></param>
        public static void ResponseInviteRole(NetMsg msg)
        {
            ConnectingFrame.EndConnect();
            Debuger.Log("ResponseInviteRole");
            // Marks the invited role in the invite frame using the ID saved by InviteRole, since
            // the response body is not read. Nothing happens if the invite frame is closed.
            if (TeamMemberInviteFrame.Instance != null)
            {
                TeamMemberInviteFrame.Instance.hasInviteFriend(inviteRoleId);
            }
        }

        /// <summary>
        /// 收到邀请角色
        /// </summary>
        /// <param name="msg"></param>
        public static void ResponseRoleBeInvited(NetMsg msg)
        {
            ConnectingFrame.EndConnect();
            Debuger.Log("ResponseInviteRole");
            battle.RoomInviteResponse response = SysUtil.DeserializeProtobuf<battle.RoomInviteResponse>(msg.Value);
            if (response == null)
            {
                return;
            }
            
            // Forwards the room ID and the inviting role's career, level, nick name, VIP and
            // combat to InviteFriendLogic.
            InviteFriendLogic.Instance.ReceiveInvitation(response.room_id, response.role.career, response.role.level, response.role.nick_name, 0, response.role.vip, response.combat);
        }

        /// <summary>
        /// 踢角色
        /// </summary>
        public static void KickRole(long roleID, gift.ActivityType type)
        {
            ConnectingFrame.StartConnect(string.Empty);

            battle.KickRole send = new battle.KickRole();
            send.role_id = roleID;
            send.type = type;
            byte[] bytes = SysUtil.GetByteFromProtoBuf(send);
            NetMsg msg = new NetMsg(SysUtil.MsgIdSplice(Packages.Battle, (int)battle.ID.ID_KickRole), bytes);
            App.game.netMgr.SendMsg(msg);
            Debuger.Log("KickRole");
        }

        /// <summary>
        /// 踢除角色返回
        /// </summary>
        /// <param name="msg"></param>
        public static void ResponseKickRole(NetMsg msg)
        {
            ConnectingFrame.EndConnect();
            Debuger.Log("ResponseKickRole");
            battle.KickRoleResponse response = SysUtil.DeserializeProtobuf<battle.KickRoleResponse>(msg.Value);
            if (response == null)
            {
                return;
            }
            // Any kick response closes the team frame's tips. The frame itself closes only when
            // the kicked role_id is the local user.
            if (BossTeamFrame.Instance != null)
            {
                BossTeamFrame.Instance.closeTips();
                if (response.role_id == App.game.localUserData.UserID)
                {
                    BossTeamFrame.Instance.close();
                }
            }
        }

        /// <summary>
        /// 离开房间
        /// </summary>
        public static void ExistRoom(gift.ActivityType type)
        {
            ConnectingFrame.StartConnect(string.Empty);

            battle.ExistRoom send = new battle.ExistRoom();
            send.type = type;
            byte[] bytes = SysUtil.GetByteFromProtoBuf(send);
            NetMsg msg = new NetMsg(SysUtil.MsgIdSplice(Packages.Battle, (int)battle.ID.ID_ExistRoom), bytes);
            App.game.netMgr.SendMsg(msg);
            Debuger.Log("ExistRoom");
        }

        /// <summary>
        /// 离开房间返回
        /// </summary>
        /// <param name="msg"></param>
        public static void ResponseExistRoom(NetMsg msg)
        {
            ConnectingFrame.EndConnect();
            Debuger.Log("ResponseExistRoom");
            battle.ExistRoomResponse response = SysUtil.DeserializeProtobuf<battle.ExistRoomResponse>(msg.Value);
            if (response == null)
            {
                return;
            }
            // Closes the team frame if one is open. Nothing else from the response is used.
            if (BossTeamFrame.Instance != null)
            {
                BossTeamFrame.Instance.close();
            }
        }

        /// <summary>
        /// 获取房间信息，显示房间成员
        /// </summary>
        public static void BattleRoomResponse(NetMsg msg)
        {
            ConnectingFrame.EndConnect();
            Debuger.Log("BattleRoomResponse");
            battle.BattleRoomReponse response = SysUtil.DeserializeProtobuf<battle.BattleRoomReponse>(msg.Value);
            if (response == null)
            {
                return;
            }

            string icon;
            bool isReady;
            // Only WORLD_BOSS updates the room. For any other activity type, the deserialized
            // roster is ignored.
            gift.ActivityType type = ActivityListFrame.activityType;
            switch (type)
            {
                case gift.ActivityType.WORLD_BOSS:
                    {
                        if (WorldBossFrame.Instance != null)
                        {
                            WorldBossFrame.Instance.resetActivityState();
                        }
                        if (BossTeamFrame.Instance == null)
                        {
                            BossTeamFrame.Register();
                        }
                        // The roster is cleared and everyone is assumed ready before the loop, so
                        // any other member who is not ready sets memberAllReady to false. With no
                        // roles the flag stays true.
                        BossTeamFrame.Instance.clearRoles();

                        BossTeamFrame.Instance.memberAllReady = true;
                        foreach (battle.RoleInfo info in response.roles)
                        {
                            icon = CommonTools.GetHeadIcon(info.career);

                            // A role counts as ready only for the status PEVMATCH_READY. Any other
                            // status is treated as not ready.
                            isReady = info.status == battle.PveMatchStatus.PEVMATCH_READY ? true : false;
                            // The local user's own readiness never affects memberAllReady. Instead
                            // it sets the room ID and combat bar, and passes master together with
                            // !isReady to setSelfMaster.
                            if (info.role_id == App.game.localUserData.UserID)
                            {
                                BossTeamFrame.Instance.setRoomID(response.room_id);//自己的房间ID
                                BossTeamFrame.Instance.setStrengthBar(info.combat);//战斗力
                                BossTeamFrame.Instance.setSelfMaster(info.master, !isReady);//装备
                            }
                            else if (!isReady)
                            {
                                BossTeamFrame.Instance.memberAllReady = false;
                            }
                            // Every role, the local user included, is added to the roster along
                            // with its ready flag.
                            BossTeamFrame.Instance.addRole(info.role_id, icon, info.nick_name, info.level.ToString(), info.master, isReady);
                        }
                    }
                    break;

                default:
                    break;
            }
        }

        /// <summary>
        /// 准备
        /// </summary>
        public static void BattleRoomPrepare(gift.ActivityType type, long roomID)
        {
            ConnectingFrame.StartConnect(string.Empty);

            battle.BattleRoomPrepare send = new battle.BattleRoomPrepare();
            send.type = type;
            send.room_id = roomID;
            byte[] bytes = SysUtil.GetByteFromProtoBuf(send);
            NetMsg msg = new NetMsg(SysUtil.MsgIdSplice(Packages.Battle, (int)battle.ID.ID_BattleRoomPrepare), bytes);
            App.game.netMgr.SendMsg(msg);
            Debuger.Log("BattleRoomPrepare");
        }

        /// <summary>
        /// 点击准备按钮返回
        /// </summary>
        public static void BattleRoomPrepareResponse(NetMsg msg)
        {
            ConnectingFrame.EndConnect();
            Debuger.Log("BattleRoomPrepareResponse");
            if (BossTeamFrame.Instance != null)
            {
                // Hides the ready button once the server answers, and only if the team frame
                // exists.
                BossTeamFrame.Instance.setButtonReadyActive(false);
            }
        }

        /// <summary>
        /// 开始匹配
        /// </summary>
        public static void MatchRoom(gift.ActivityType type)
        {
            ConnectingFrame.StartConnect(string.Empty);

            battle.MatchRoom send = new battle.MatchRoom();
            send.type = type;
            byte[] bytes = SysUtil.GetByteFromProtoBuf(send);
            NetMsg msg = new NetMsg(SysUtil.MsgIdSplice(Packages.Battle, (int)battle.ID.ID_MatchRoom), bytes);
            App.game.netMgr.SendMsg(msg);
            Debuger.Log("MatchRoom");
        }

        /// <summary>
        /// 点击匹配按钮返回
        /// </summary>
        /// <param name="msg"></param>
        public static void ResponseMatchRoom(NetMsg msg)
        {
            ConnectingFrame.EndConnect();
            Debuger.Log("ResponseMatchRoom");
            battle.MatchRoomResponse response = SysUtil.DeserializeProtobuf<battle.MatchRoomResponse>(msg.Value);

            if (response == null)
            {
                return;
            }
            if (WorldBossFrame.Instance != null)
            {
                // Whether this response enters or cancels matching depends on
                // WorldBossFrame.isMatch, not on the response contents. The response is read only
                // for the null check.
                if (WorldBossFrame.Instance.isMatch)
                {
                    WorldBossFrame.Instance.enterMatch();
                }
                else
                {
                    WorldBossFrame.Instance.cancelMatch();
                }
            }
        }

        /// <summary>
        /// 开始战斗
        /// </summary>
        public static void BattleRoomStart(gift.ActivityType type, long roomID)
        {
            ConnectingFrame.StartConnect(string.Empty);

            battle.BattleRoomStart send = new battle.BattleRoomStart();
            send.type = type;
            send.room_id = roomID;
            byte[] bytes = SysUtil.GetByteFromProtoBuf(send);
            NetMsg msg = new NetMsg(SysUtil.MsgIdSplice(Packages.Battle, (int)battle.ID.ID_BattleRoomStart), bytes);
            App.game.netMgr.SendMsg(msg);
            Debuger.Log("BattleRoomStart");
        }

        /// <summary>
        /// 点击开始按钮返回
        /// </summary>
        /// <param name="msg"></param>
        public static void ResponseBattleRoomStart(NetMsg msg)
        {
            ConnectingFrame.EndConnect();
            Debuger.Log("ResponseBattleRoomStart");
            if (BossTeamFrame.Instance != null)
            {
                // Hides the start button once the server answers. The response body is not read.
                BossTeamFrame.Instance.setButtonStartActive(false);
            }

        }

        /// <summary>
        /// 转移房主
        /// </summary>
        public static void MoveRoomMaster(gift.ActivityType type, long roleID)
        {
            ConnectingFrame.StartConnect(string.Empty);

            battle.MoveRoomMaster send = new battle.MoveRoomMaster();
            send.type = type;
            send.target_id = roleID;
            byte[] bytes = SysUtil.GetByteFromProtoBuf(send);
            NetMsg msg = new NetMsg(SysUtil.MsgIdSplice(Packages.Battle, (int)battle.ID.ID_MoveRoomMaster), bytes);
            App.game.netMgr.SendMsg(msg);
            Debuger.Log("MoveRoomMaster");
        }

        /// <summary>
        /// 转移房主返回
        /// </summary>
        public static void ResponseMoveRoomMaster(NetMsg msg)
        {
            ConnectingFrame.EndConnect();
            Debuger.Log("ResponseMoveRoomMaster");
            if (BossTeamFrame.Instance != null)
            {
                // Only the tips are closed here, and the response body is not read.
                BossTeamFrame.Instance.closeTips();
            }
        }

        /// <summary>
        /// 购买体力
        /// </summary>
        public static void BuyStrength(gift.ActivityType type)
        {
            ConnectingFrame.StartConnect(string.Empty);

            battle.WorldBossResourceBuy send = new battle.WorldBossResourceBuy();
            send.type = type;
            byte[] bytes = SysUtil.GetByteFromProtoBuf(send);
            NetMsg msg = new NetMsg(SysUtil.MsgIdSplice(Packages.Battle, (int)battle.ID.ID_WorldBossResourceBuy), bytes);
            App.game.netMgr.SendMsg(msg);
            Debuger.Log("BuyStrength");

        }

        /// <summary>
        /// 购买体力返回
        /// </summary>
        /// <param name="msg"></param>
        public static void ResponseBuyStrength(NetMsg msg)
        {
            // Only the connecting indicator is ended; the response is not read.
            ConnectingFrame.EndConnect();
            Debuger.Log("ResponseBuyStrength");
        }
    }
}
