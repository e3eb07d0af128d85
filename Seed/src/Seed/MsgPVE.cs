namespace Seed
{
    /// <summary>
    /// Dungeon messages: the ones the town and sign-in use (leaving a dungeon, the single-player
    /// progress request).
    /// </summary>
    partial class MsgPVE
    {
        /// <summary>
        /// Leaves the dungeon; false sends it without the connecting cover, as MsgSamsara does.
        /// </summary>
        public static void SendLeaveRoom(bool showConnect = true)
        {
            if (showConnect)
            {
                ConnectingFrame.StartConnect(string.Empty);
            }
            Send(new pve.LeaveRoom(), 2);
            Debuger.Log("SendLeaveRoom");
        }

        /// <summary>
        /// Out of the dungeon, back in the town the player came from.
        /// </summary>
        public static void ResponseLeaveRoom(NetMsg msg)
        {
            ConnectingFrame.EndConnect();
            CommonTools.ReturnToVillage();
            Debuger.Log("ResponseLeaveRoom");
        }

        /// <summary>
        /// Asks how far the player got in the single-player dungeons.
        /// </summary>
        public static void SendSingleProcess()
        {
            Send(new pve.SingleProcess(), 0);
            Debuger.Log("SendSingleProcess");
        }
    }
}
