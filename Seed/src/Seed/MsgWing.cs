/*
 * Sends the wing upgrade request as sub-id 2 under Packages.Wing. On reply, it hides the
 * connecting indicator and calls WingFrame without reading any reply field.
 */
using wing;
using ProtoBuf;

namespace Seed
{
    class MsgWing
    {
        public MsgWing()
        {
        }

        /// <summary>
        /// 升级翅膀
        /// </summary>
        public static void SendWingUpgrade()
        {
            // This indicator is cleared by ConnectingFrame.EndConnect in ResponseWingUpgrade.
            ConnectingFrame.StartConnect(string.Empty);

            WingUpgrade wingupgrade = new WingUpgrade();

            byte[] buffer = SysUtil.GetByteFromProtoBuf(wingupgrade);


            NetMsg _netMsg = new NetMsg(SysUtil.MsgIdSplice(Packages.Wing, 2), buffer);

            App.game.netMgr.SendMsg(_netMsg);
            Debuger.Log("SendWingUpgrade");
        }

        /// <summary>
        /// 收到升级回复
        /// </summary>
        public static void ResponseWingUpgrade(NetMsg msg)
        {
            ConnectingFrame.EndConnect();

            Debuger.Log("ResponseWingUpgrade");
            WingUpgradeResponse response = new WingUpgradeResponse();
            response = SysUtil.DeserializeProtobuf<WingUpgradeResponse>(msg.Value);

            WingFrame.Instance.ResponseWingUpgrade();
        }
    }
}
