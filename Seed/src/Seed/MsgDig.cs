/*
 * Client-side handlers for the pet treasure-dig activity, in request and response pairs. Each Send
 * starts the ConnectingFrame indicator, serializes a protobuf request and sends it through netMgr,
 * and each Response ends the indicator and deserializes msg.Value. ResponseFindDig registers and
 * opens the Dig frame and initializes DigMgr, which the later reward and set-pet responses use.
 */
namespace Seed
{
    using System.Collections.Generic;

    internal class MsgDig
    {
        public MsgDig()
        {            
        }

        /// <summary>
        /// 寻找宝藏 Request.
        /// </summary>
        public static void SendFindDig()
        {
            ConnectingFrame.StartConnect(string.Empty);
            pet.FindDig info = new pet.FindDig();
            byte[] bytes = SysUtil.GetByteFromProtoBuf(info);
            NetMsg msg = new NetMsg(SysUtil.MsgIdSplice(16, 38), bytes);
            App.game.netMgr.SendMsg(msg);
            Debuger.Log("SendFindDig");
        }

        /// <summary>
        /// 寻找宝藏 Response.
        /// </summary>
        public static void ResponseFindDig(NetMsg msg)
        {
            ConnectingFrame.EndConnect();

            // The frame is registered and shown before DigMgr.Init receives the data.
            pet.FindDigResponse info = SysUtil.DeserializeProtobuf<pet.FindDigResponse>(msg.Value);
            DigFrame.Register();
            App.game.guiMgr.ShowFrame("Dig", false);
            DigMgr.Instance.Init(info);

            // Other activity windows are closed after Dig opens: BattleActivity through a GUI
            // event, and ActivityList directly.
            if (BattleActivityFrame.Instance != null)
            {
                App.game.guiMgr.sendEvnet("BattleActivity_Close", string.Empty);
            }

            if (ActivityListFrame.Instance != null)
            {
                ActivityListFrame.Instance.close();
            }

            Debuger.Log("ResponseFindDig");
        }

        /// <summary>
        /// 开始寻宝 Request.
        /// </summary>
        public static void SendReceiveDig()
        {
            ConnectingFrame.StartConnect(string.Empty);
            pet.ReceiveDig info = new pet.ReceiveDig();
            byte[] bytes = SysUtil.GetByteFromProtoBuf(info);
            NetMsg msg = new NetMsg(SysUtil.MsgIdSplice(16, 42), bytes);
            App.game.netMgr.SendMsg(msg);
            Debuger.Log("SendReceiveDig");
        }

        /// <summary>
        /// 开始寻宝 Response.
        /// </summary>
        public static void ResponseReceiveDig(NetMsg msg)
        {
            ConnectingFrame.EndConnect();
            pet.ReceiveDigResponse info = SysUtil.DeserializeProtobuf<pet.ReceiveDigResponse>(msg.Value);
            DigMgr.Instance.ShowReward(info);
            // A "dig" tip is added whose time limit is read from config with int.Parse, which
            // throws if the value is not numeric.
            BattleActivityLogic.Instance.AddTip("dig", int.Parse(SysDef.GetConfig("pet_treasure_time_max")), true);
            Debuger.Log("ResponseReceiveDig");
        }

        /// <summary>
        /// 设置寻宝宠物 Request.
        /// </summary>
        /// <param name="idList">Identifier list</param>
        public static void SendSetDig(List<int> idList)
        {
            ConnectingFrame.StartConnect(string.Empty);
            pet.SetDig setDig = new pet.SetDig();
            // The ids are copied in order into the repeated pets field; an empty list sends a
            // request with no pets.
            for (int i = 0; i < idList.Count; i++)
            {
                setDig.pets.Add(idList[i]);
            }

            byte[] bytes = SysUtil.GetByteFromProtoBuf(setDig);
            NetMsg msg = new NetMsg(SysUtil.MsgIdSplice(16, 40), bytes);
            App.game.netMgr.SendMsg(msg);
            Debuger.Log("SendSetDig");
        }

        /// <summary>
        /// 设置寻宝宠物 Response.
        /// </summary>
        public static void ResponseSetDig(NetMsg msg)
        {
            ConnectingFrame.EndConnect();
            pet.SetDigResponse info = SysUtil.DeserializeProtobuf<pet.SetDigResponse>(msg.Value);
            // DigFrame.Instance must exist, as set up by ResponseFindDig; a null Instance would
            // throw here.
            DigFrame.Instance.CloseDialog();
            Debuger.Log("ResponseSetDig");
        }
    }
}
