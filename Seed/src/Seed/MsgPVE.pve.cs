using System;

namespace Seed
{
    /// <summary>
    /// Dungeon messages of the dungeon screens: single-player progress and sweeps, buying
    /// challenges, and the dungeon rooms of the room list (the crisis rooms' requests). Sub-ids of
    /// package 4: 0 progress, 141, 147 and 148 these requests.
    /// </summary>
    partial class MsgPVE
    {
        /// <summary>
        /// The last dungeon, pass or tower fight was won; a lost one clears it.
        /// </summary>
        public static bool g_MsgPveIsWin = false;

        private static void Send<T>(T message, int sub)
        {
            byte[] data = SysUtil.GetByteFromProtoBuf<T>(message);
            App.game.netMgr.SendMsg(new NetMsg(SysUtil.MsgIdSplice(Packages.Pve, sub), data));
        }

        /// <summary>
        /// The single-player progress; what is kept of it is the free sweeps left.
        /// </summary>
        public static void ResponseSingleProcess(NetMsg msg)
        {
            pve.SingleProcessResponse response = SysUtil.DeserializeProtobuf<pve.SingleProcessResponse>(msg.Value);
            App.game.localUserData.SinglePveData.sweep_freetimes = response.sweep_free_times;
            Debuger.Log("ResponseSingleProcess : " + response.sweep_free_times);
        }

        public static void SendSweep(int mapId, int times)
        {
            ConnectingFrame.StartConnect(string.Empty);
            pve.CreateSweepInfo msg = new pve.CreateSweepInfo();
            msg.map_id = mapId;
            msg.sweep_num = times;
            Send(msg, 147);
            Debuger.Log("SendSweep : " + mapId + " , " + times);
        }

        /// <summary>
        /// One drop list comes per sweep done; those not paid for (cost_number) were free ones.
        /// </summary>
        public static void ResponseSweep(NetMsg msg)
        {
            ConnectingFrame.EndConnect();
            pve.CreateSweepInfoResponse response = SysUtil.DeserializeProtobuf<pve.CreateSweepInfoResponse>(msg.Value);
            SinglePVEUserData data = App.game.localUserData.SinglePveData;
            data.sweep_freetimes = Math.Max(0, data.sweep_freetimes - (response.list.Count - response.cost_number));
            App.game.localUserData.Stamina = response.stamina;
            Debuger.Log("ResponseSweep : " + response.list.Count);
        }

        public static void SendMapLimitAdd(int mapId, int times)
        {
            pve.MapLimitAdd msg = new pve.MapLimitAdd();
            msg.map_id = mapId;
            msg.add_times = times;
            Send(msg, 148);
            Debuger.Log("SendMapLimitAdd : " + mapId + " , " + times);
        }

        /// <summary>
        /// The room list's first page; the room list requests are the crisis rooms' own, whose
        /// replies MsgCrysis handles.
        /// </summary>
        public static void SendRoomList(uint page, uint pageSize)
        {
            MsgCrysis.SendRoomList(page, pageSize);
        }

        public static void SendGetChallengeInfo()
        {
            Send(new pve.ChallengeInfo(), 141);
            Debuger.Log("SendGetChallengeInfo");
        }

        /// <summary>
        /// The challenge counts came: the room list's making of a room goes on.
        /// </summary>
        public static void ResponseGetChallengeInfo(NetMsg msg)
        {
            if (RoomListFrame.Instance != null)
            {
                RoomListFrame.Instance.HasGotChallengeInfo = true;
                CreateRoomFrame.Register();
                App.game.guiMgr.ShowFrame("CreateRoom");
            }
        }

        public static void SendQuickJoin()
        {
            MsgCrysis.SendQuickJoin();
        }

        public static void SendSearchRoom(int roomId)
        {
            MsgCrysis.SendSearchRoom(roomId);
        }

        public static void SendJoinRoom(string roomId)
        {
            MsgCrysis.SendJoinRoom(roomId);
        }

        public static void SendPrepare()
        {
            MsgCrysis.SendPrepare();
        }

        public static void SendStart()
        {
            MsgCrysis.SendStart();
        }
    }
}
