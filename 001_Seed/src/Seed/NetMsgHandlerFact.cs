using System;
using System.Collections.Generic;

namespace Seed
{
    /// <summary>
    /// The one table of message id to handler. A response comes back under the id of its request;
    /// a server push has its own id. Registering one id twice is an error.
    /// </summary>
    class NetMsgHandlerFact
    {
        public delegate void MsgHandler(NetMsg msg);

        private static Dictionary<int, MsgHandler> handlers = new Dictionary<int, MsgHandler>();

        static NetMsgHandlerFact()
        {
            // signin

            // world

            // social

            // tasks

            // items

            // looks

            // pets

            // cards

            // shop

            // guild

            // pvp

            // pve
            Register(Packages.Pve, 0, MsgPVE.ResponseSingleProcess);
            Register(Packages.Pve, 147, MsgPVE.ResponseSweep);
            Register(Packages.Pve, 7, MsgCounterpart.ResponseCreateRoom);
            Register(Packages.Pve, 88, MsgCounterpart.ResponseStartSingleMatch);
            Register(Packages.Pve, 110, MsgCounterpart.ResponseInviteJoinRoom);
            Register(Packages.Pve, 112, MsgCounterpart.ResponseTitlePage);
            Register(Packages.Pve, 114, MsgCounterpart.ResponseRoomList);
            Register(Packages.Pve, 119, MsgCounterpart.ResponseLeaveRoom);
            Register(Packages.Pve, 121, MsgCounterpart.ResponseJoinRoom);
            Register(Packages.Pve, 123, MsgCounterpart.ResponseStartTeamMatch);
            Register(Packages.Pve, 125, MsgCounterpart.ResponseRequestFirstReward);
            Register(Packages.Pve, 127, MsgCounterpart.ResponseRequestThroughReward);
            Register(Packages.Pve, 129, MsgCounterpart.ResponseRequestGetThroughReward);
            Register(Packages.Pve, 131, MsgCounterpart.ResponseStart);
            Register(Packages.Pve, 133, MsgCounterpart.ResponseFinish);
            Register(Packages.Pve, 135, MsgCounterpart.ResponseGetCurrentRoomList);
            Register(Packages.Pve, 136, MsgCounterpart.ResponseRefreshDoor);
            Register(Packages.Pve, 138, MsgCounterpart.ResponsesetRoomShow);
            Register(Packages.Raid, 32, MsgCounterpart.ResponseRequestArround);
            Register(Packages.Profile, 23, MsgCounterpart.ResponseGetConfig);
            Register(Packages.Profile, 25, MsgCounterpart.ResponseSetConfig);
            Register(Packages.Pve, 49, MsgCrysis.ResponseRoomList);
            Register(Packages.Pve, 51, MsgCrysis.ResponseCreateRoom);
            Register(Packages.Pve, 53, MsgCrysis.ResponseJoinRoom);
            Register(Packages.Pve, 55, MsgCrysis.ResponseMemberJoin);
            Register(Packages.Pve, 56, MsgCrysis.ResponseLeaveRoom);
            Register(Packages.Pve, 58, MsgCrysis.MasterChange);
            Register(Packages.Pve, 59, MsgCrysis.ResponsePrepare);
            Register(Packages.Pve, 61, MsgCrysis.ResponseStart);
            Register(Packages.Pve, 63, MsgCrysis.ResponseStartWaiting);
            Register(Packages.Pve, 65, MsgCrysis.ResponseQuickJoin);
            Register(Packages.Pve, 67, MsgCrysis.ResponseMonsterRefresh);
            Register(Packages.Pve, 69, MsgCrysis.ResponseSearchRoom);
            Register(Packages.Pve, 71, MsgCrysis.ResponseClearReward);
            Register(Packages.Battle, 21, MsgTeam.ResponseTeamRoomList);
            Register(Packages.Battle, 22, MsgTeam.BattleRoomResponse);
            Register(Packages.Battle, 23, MsgTeam.CreateRoomResponse);
            Register(Packages.Battle, 24, MsgTeam.ResponseRoleBeInvited);
            Register(Packages.Battle, 25, MsgTeam.JoinRoomResponse);
            Register(Packages.Battle, 27, MsgTeam.ResponseInviteRole);
            Register(Packages.Battle, 29, MsgTeam.ResponseKickRole);
            Register(Packages.Battle, 31, MsgTeam.ResponseExistRoom);
            Register(Packages.Battle, 33, MsgTeam.BattleRoomPrepareResponse);
            Register(Packages.Battle, 35, MsgTeam.ResponseMatchRoom);
            Register(Packages.Battle, 39, MsgTeam.ResponseBattleRoomStart);
            Register(Packages.Battle, 41, MsgTeam.ResponseMoveRoomMaster);
            Register(Packages.Crossgate, 1, MsgPass.ResponseFindCrossGate);
            Register(Packages.Crossgate, 3, MsgPass.ResponseResetGate);
            Register(Packages.Crossgate, 5, MsgPass.ResponseCrossAttack);
            Register(Packages.Crossgate, 8, MsgPass.ResponseFindShop);
            Register(Packages.Crossgate, 10, MsgPass.ResponseResetShop);
            Register(Packages.Crossgate, 12, MsgPass.ResponseBuyShop);
            Register(Packages.Crossgate, 14, MsgPass.ResponseReceiveGate);
            Register(Packages.Crossgate, 16, MsgPass.ResponseFinishGateAttack);
            Register(Packages.Crossgate, 18, MsgPass.ResponseLeave);

            // events

        }

        public static void Register(int id, MsgHandler handler)
        {
            if (handlers.ContainsKey(id))
            {
                throw new ArgumentException("message id " + (id >> 16) + "-" + (id & 0xFFFF) + " has a handler already");
            }
            handlers.Add(id, handler);
        }

        private static void Register(int package, int sub, MsgHandler handler)
        {
            Register(SysUtil.MsgIdSplice(package, sub), handler);
        }

        /// <summary>
        /// A message with no handler is logged and dropped.
        /// </summary>
        public static void Handle(NetMsg msg)
        {
            MsgHandler handler;
            if (handlers.TryGetValue(msg.Id, out handler))
            {
                handler(msg);
            }
            else
            {
                Debuger.LogError("no handler for message " + (msg.Id >> 16) + "-" + (msg.Id & 0xFFFF));
            }
        }

        /// <summary>
        /// Shows an error the client found itself (an empty field, a mismatch) and ends any wait.
        /// </summary>
        public static void ErrorMsgHandlers(string info)
        {
            ConnectingFrame.EndConnect();
            CommonDialogFrame.ShowMessage(info, string.Empty, null, false);
        }

        /// <summary>
        /// Shows the text of an error id that the sign-in server answered with.
        /// </summary>
        public static void ErrorHttpMsgHandlers(int errorId)
        {
            string info = App.game.multiLangMgr.GetText(errorId);
            if (PlatformDefine.isshowerrorid)
            {
                info += " (" + errorId + ")";
            }
            ErrorMsgHandlers(info);
        }
    }
}
