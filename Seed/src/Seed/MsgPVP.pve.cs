/*
 * Builds the room-screen arena requests. Each public method fills its protobuf message and hands
 * it to Send, which serializes it and sends it under the id SysUtil.MsgIdSplice joins from
 * Packages.Pvp and the sub-id. The sub-ids used here are the even ones from 70 to 78.
 */
namespace Seed
{
    /// <summary>
    /// Arena messages of the shared room screens: start matching, ready, leave, search and join a
    /// room. Sub-ids of package 8: 70 to 78.
    /// </summary>
    partial class MsgPVP
    {
        private static void Send<T>(T message, int sub)
        {
            byte[] data = SysUtil.GetByteFromProtoBuf<T>(message);
            App.game.netMgr.SendMsg(new NetMsg(SysUtil.MsgIdSplice(Packages.Pvp, sub), data));
        }

        public static void SendStartMatch()
        {
            Send(new pvp.StartMatch(), 70);
            Debuger.Log("SendStartMatch");
        }

        public static void SendPrepare()
        {
            Send(new pvp.Prepare(), 72);
            Debuger.Log("SendPrepare");
        }

        public static void SendLeaveRoom()
        {
            Send(new pvp.LeaveRoom(), 74);
            Debuger.Log("SendLeaveRoom");
        }

        public static void SendSearchRoom(int roomId)
        {
            pvp.SearchRoom msg = new pvp.SearchRoom();
            // The search takes the room number as an int, while JoinRoom sends its room id as the
            // string label.
            msg.room_id = roomId;
            Send(msg, 76);
            Debuger.Log("SendSearchRoom : " + roomId);
        }

        public static void SendJoinRoom(string roomId)
        {
            pvp.JoinRoom msg = new pvp.JoinRoom();
            msg.label = roomId;
            Send(msg, 78);
            Debuger.Log("SendJoinRoom : " + roomId);
        }
    }
}
