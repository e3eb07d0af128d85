/*
 * Drives the pve invite flow: creating an invite room for a map, inviting a friend, receiving and
 * accepting invitations, member join and leave notices, and starting the shared run. Send methods
 * serialize pve messages under ids spliced from Packages.Pve and Protocol_PVE, and send them
 * through App.game.netMgr. Response methods deserialize msg.Value and update InviteFriendFrame or
 * InviteFriendLogic. The creator's response replaces the CreateRoom frame with InviteFriend as
 * master. The start response builds a PveSceneState and enters it.
 */
using UnityEngine;
using ProtoBuf;

namespace Seed
{
    class MsgInviteFriend
    {
        public MsgInviteFriend()
		{
		}

        public static void SendInviteCreate(int map_id)
        {
            ConnectingFrame.StartConnect(string.Empty);
            pve.InviteCreate request = new pve.InviteCreate();
            request.map_id = map_id;

            byte[] data = SysUtil.GetByteFromProtoBuf(request);
            NetMsg msg = new NetMsg(SysUtil.MsgIdSplice((int)Packages.Pve, (int)Protocol_PVE.CREATE), data);
            App.game.netMgr.SendMsg(msg);

            Debuger.Log("SendInviteCreate : " + map_id);
        }

        /// <summary>
        /// Closes CreateRoom if it is open, then registers and shows InviteFriend. It marks the
        /// local player as master for the returned map_id and adds that player as the first member.
        /// </summary>
        public static void ResponseInviteCreate(NetMsg msg)
        {
            ConnectingFrame.EndConnect();
            pve.InviteCreateResponse response = SysUtil.DeserializeProtobuf<pve.InviteCreateResponse>(msg.Value);
            Debuger.Log("ResponseInviteCreate : " + response.map_id);
            if (null != CreateRoomFrame.Instance)
            {
                App.game.guiMgr.UnRegisterFrame("CreateRoom", false);
            }
            App.game.guiMgr.RegisterFrame<InviteFriendFrame>("InviteFriend");
            App.game.guiMgr.ShowFrame("InviteFriend", false);
            InviteFriendFrame.Instance.IsMaster = true;
            InviteFriendFrame.Instance.MapID = response.map_id;
            // The local player is added with true. Members who join later are added with false in
            // ResponseInviteJoinNotice.
            InviteFriendFrame.Instance.AddMember(App.game.localUserData.UserID, App.game.localUserData.Vip, App.game.localUserData.Career, App.game.localUserData.Level, true);
		}

        public static void SendInviteFriend(long friend_id)
        {
            ConnectingFrame.StartConnect(string.Empty);
            pve.InviteFriend request = new pve.InviteFriend();
            request.friend_id = friend_id;

            byte[] data = SysUtil.GetByteFromProtoBuf(request);
            NetMsg msg = new NetMsg(SysUtil.MsgIdSplice((int)Packages.Pve, (int)Protocol_PVE.FRIEND), data);
            App.game.netMgr.SendMsg(msg);
            Debuger.Log("SendInviteFriend");
        }

        public static void ResponseInviteFriend(NetMsg msg)
        {
            ConnectingFrame.EndConnect();
            // The success callback runs only if the invite frame is still open. The connecting
            // indicator closes either way.
            if (null != InviteFriendFrame.Instance)
            {
                InviteFriendFrame.Instance.ExcuteRequestSuccess();
            }
            Debuger.Log("ResponseInviteFriend");
		}

        /// <summary>
        /// Arrives without a request from this side, so no connecting indicator is closed. The
        /// sender's details and map are passed to InviteFriendLogic with a trailing true.
        /// </summary>
        public static void ResponseInviteNotice(NetMsg msg)
        {
            pve.InviteNotice response = SysUtil.DeserializeProtobuf<pve.InviteNotice>(msg.Value);
            InviteFriendLogic.Instance.ReceiveInvitation(response.role_id, response.career, response.level, response.nickname, response.map_id,response.vip,response.combat, true);
            Debuger.Log("ResponseInviteNotice : " + response.role_id);
        }

        public static void SendInviteAccept(long role_id)
        {
            ConnectingFrame.StartConnect(string.Empty);
            pve.InviteAccept request = new pve.InviteAccept();
            request.role_id = role_id;

            byte[] data = SysUtil.GetByteFromProtoBuf(request);
            NetMsg msg = new NetMsg(SysUtil.MsgIdSplice((int)Packages.Pve, (int)Protocol_PVE.ACCEPT), data);
            App.game.netMgr.SendMsg(msg);

            Debuger.Log("SendInviteAccept : " + role_id);
        }

        public static void ResponseInviteAccept(NetMsg msg)
        {
            ConnectingFrame.EndConnect();
            pve.InviteAcceptResponse response = SysUtil.DeserializeProtobuf<pve.InviteAcceptResponse>(msg.Value);
            // The whole response object is handed to InviteFriendLogic, which applies the accepted
            // invitation.
            InviteFriendLogic.Instance.AcceptInvitationSuccess(response);
            Debuger.Log("ResponseInviteAccept : " + response.map_id);
		}

        public static void ResponseInviteJoinNotice(NetMsg msg)
        {
            pve.InviteJoinNotice response = SysUtil.DeserializeProtobuf<pve.InviteJoinNotice>(msg.Value);
            // response.user is dereferenced directly, so a join notice is expected to always carry
            // a user.
            Debuger.Log("ResponseInviteJoinNotice : " + response.user.role_id);
            if (null != InviteFriendFrame.Instance)
            {
                InviteFriendFrame.Instance.AddMember(response.user.role_id, response.user.vip, response.user.career, response.user.level,false);
            }
		}

        public static void SendInviteStart()
        {
            ConnectingFrame.StartConnect(string.Empty);
            pve.InviteStart request = new pve.InviteStart();

            byte[] data = SysUtil.GetByteFromProtoBuf(request);
            NetMsg msg = new NetMsg(SysUtil.MsgIdSplice((int)Packages.Pve, (int)Protocol_PVE.START), data);
            App.game.netMgr.SendMsg(msg);

            Debuger.Log("SendInviteStart");
        }

        /// <summary>
        /// Leaves the current scene for the pve map. When the current state is an NpcSceneState,
        /// its map id is saved first in SceneLastNpcMapId.
        /// </summary>
        public static void ResponseInviteStart(NetMsg msg)
        {
            pve.InviteStartResponse response = SysUtil.DeserializeProtobuf<pve.InviteStartResponse>(msg.Value);
            Debuger.Log("ResponseInviteStart " + response.map_id);

            if (App.game.sceneMgr.State is NpcSceneState)
            {
                NpcSceneState tempState = App.game.sceneMgr.State as NpcSceneState;
                App.game.sceneMgr.SceneLastNpcMapId = tempState.MapId;
            }


            s_pve_info.s_pve_info_data pveData = s_pve_info.GetDataById(response.map_id);
            // The pve entry's scene field is split on commas, and the first element is parsed as
            // the scene list id. For example, "12,5" gives 12, which is used both to look up the
            // scene and as MapID.
            string[] vector = pveData.scene.Split(',');
            SceneState toSceneState = new PveSceneState(s_scene_list.GetDataById(int.Parse(vector[0])).scene, App.game.sceneMgr);
            (toSceneState as PveSceneState).MapID = (int)int.Parse(vector[0]);
            (toSceneState as PveSceneState).DuplicateId = pveData.id;
            App.game.sceneMgr.enterScene(toSceneState);

		}

        /// <summary>
        /// Sends the leave request without opening the connecting indicator.
        /// </summary>
        public static void SendInviteLeave()
        {
            pve.InviteLeave request = new pve.InviteLeave();

            byte[] data = SysUtil.GetByteFromProtoBuf(request);
            NetMsg msg = new NetMsg(SysUtil.MsgIdSplice((int)Packages.Pve, (int)Protocol_PVE.LEAVE), data);
            App.game.netMgr.SendMsg(msg);

            Debuger.Log("SendInviteLeave");
        }

        public static void ResponseInviteLeave(NetMsg msg)
        {
            pve.InviteLeaveResponse response = SysUtil.DeserializeProtobuf<pve.InviteLeaveResponse>(msg.Value);
            Debuger.Log("ResponseInviteLeave : " + response.role_id);
            // The leaving role is removed only when the invite frame is open.
            if (null != InviteFriendFrame.Instance)
            {
                InviteFriendFrame.Instance.RemoveMember(response.role_id);
            }
		}
    }
}
