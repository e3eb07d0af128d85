namespace Seed
{
    /// <summary>
    /// Messages of the shared package.
    /// </summary>
    class MsgShared
    {
        /// <summary>
        /// Tells the server that the app went to the background (true) or came back (false).
        /// </summary>
        public static void SendPressHome(bool press)
        {
            shared.PressHome pressHome = new shared.PressHome();
            pressHome.press = press;
            byte[] value = SysUtil.GetByteFromProtoBuf(pressHome);
            NetMsg msg = new NetMsg(SysUtil.MsgIdSplice(Packages.Shared, 1), value);
            App.game.netMgr.SendMsg(msg);
            Debuger.Log("SendPressHome : " + press);
        }
    }
}
