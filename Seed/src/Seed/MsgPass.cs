/*
 * Sends the pass mode's requests to the server and handles their replies. Each Send method opens
 * the ConnectingFrame overlay, serializes a protobuf message and sends it under
 * SysUtil.MsgIdSplice(33, n), with n different for each request. Each matching Response method
 * closes the overlay, deserializes the reply and hands it to PassMgr, PassShopMgr, a frame or the
 * scene manager. A Send returns before its reply arrives, so the two halves meet only through the
 * network. The one shared field is shopInit, which SendFindShop sets and ResponseFindShop reads.
 */
using UnityEngine;

namespace Seed
{
    class MsgPass
    {
        /// <summary>
        /// Set by SendFindShop and read by the next ResponseFindShop. It keeps its last value, so a
        /// shop reply that arrives without a new send reuses the earlier flag.
        /// </summary>
        static bool shopInit = false;

        public static void SendFindCrossGate()
        {
            ConnectingFrame.StartConnect(string.Empty);
            crossgate.FindCrossGate msg = new crossgate.FindCrossGate();

            byte[] value = SysUtil.GetByteFromProtoBuf(msg);
            NetMsg nm = new NetMsg(SysUtil.MsgIdSplice(33, 1), value);

            App.game.netMgr.SendMsg(nm);
            Debuger.Log("SnedFindCrossGate");
        }

        /// <summary>
        /// The "Pass" frame is registered and shown before PassMgr.Init receives cross_info.
        /// </summary>
        public static void ResponseFindCrossGate(NetMsg msg)
        {
            ConnectingFrame.EndConnect();
            crossgate.FindCrossGateResponse response = SysUtil.DeserializeProtobuf<crossgate.FindCrossGateResponse>(msg.Value);
            PassFrame.Register();
            App.game.guiMgr.ShowFrame("Pass", false);
            PassMgr.Instance.Init(response.cross_info);

            Debuger.Log("ResponseFindCrossGate");
        }

        public static void SendResetGate()
        {
            ConnectingFrame.StartConnect(string.Empty);
            crossgate.ResetGate msg = new crossgate.ResetGate();

            byte[] value = SysUtil.GetByteFromProtoBuf(msg);
            NetMsg nm = new NetMsg(SysUtil.MsgIdSplice(33, 3), value);

            App.game.netMgr.SendMsg(nm);
            Debuger.Log("SendResetGate");
        }

        /// <summary>
        /// Only hands the new cross_info to PassMgr.Reset. No frame is opened here.
        /// </summary>
        public static void ResponseResetGate(NetMsg msg)
        {
            ConnectingFrame.EndConnect();
            crossgate.ResetGateResponse response = SysUtil.DeserializeProtobuf<crossgate.ResetGateResponse>(msg.Value);
            PassMgr.Instance.Reset(response.cross_info);

            Debuger.Log("ResponseResetGate");
        }

        public static void SendCrossAttack()
        {
            ConnectingFrame.StartConnect(string.Empty);
            crossgate.CrossAttack msg = new crossgate.CrossAttack();

            byte[] value = SysUtil.GetByteFromProtoBuf(msg);
            NetMsg nm = new NetMsg(SysUtil.MsgIdSplice(33, 5), value);

            App.game.netMgr.SendMsg(nm);
            Debuger.Log("SendCrossAttack");
        }

        /// <summary>
        /// Ends the overlay opened by SendCrossAttack, as the other responses do, and enters the
        /// pass fight's scene.
        /// </summary>
        public static void ResponseCrossAttack(NetMsg msg)
        {
            ConnectingFrame.EndConnect();
            crossgate.CrossAttackResponse response = SysUtil.DeserializeProtobuf<crossgate.CrossAttackResponse>(msg.Value);
            // When the attack starts from an NPC scene, that scene's map id is stored in
            // SceneLastNpcMapId before the scene changes. From any other scene state, the stored
            // id is left as it was.
            if (App.game.sceneMgr.State is NpcSceneState)
            {
                NpcSceneState state = App.game.sceneMgr.State as NpcSceneState;
                App.game.sceneMgr.SceneLastNpcMapId = state.MapId;
            }
            // The scene name comes from the s_scene_list row whose id is response.scene_id, and
            // that same id is set as the new state's MapID before enterScene runs.
            SceneState enterState = new PassSceneState(s_scene_list.GetDataById(response.scene_id).scene, App.game.sceneMgr);
            (enterState as PassSceneState).MapID = response.scene_id;
            App.game.sceneMgr.enterScene(enterState);

            Debuger.Log("ResponseCrossAttack");
        }

        /// <summary>
        /// Pass true to have the reply also register and open the "PassShop" frame. The default
        /// false only refreshes PassShopMgr.
        /// </summary>
        public static void SendFindShop(bool shopInitFlag = false)
        {
            ConnectingFrame.StartConnect(string.Empty);
            crossgate.FindShop msg = new crossgate.FindShop();
            shopInit = shopInitFlag;

            byte[] value = SysUtil.GetByteFromProtoBuf(msg);
            NetMsg nm = new NetMsg(SysUtil.MsgIdSplice(33, 8), value);

            App.game.netMgr.SendMsg(nm);
            Debuger.Log("SendFindShop");
        }

        public static void ResponseFindShop(NetMsg msg)
        {
            ConnectingFrame.EndConnect();
            crossgate.FindShopResponse response = SysUtil.DeserializeProtobuf<crossgate.FindShopResponse>(msg.Value);
            if (shopInit)
            {
                PassShopFrame.Register();
                App.game.guiMgr.ShowFrame("PassShop", false);
            }
            PassShopMgr.Instance.Init(response.shop_ids, response.number);

            Debuger.Log("ResponseFindShop");
        }

        public static void SendResetShop()
        {
            ConnectingFrame.StartConnect(string.Empty);
            crossgate.ResetShop msg = new crossgate.ResetShop();

            byte[] value = SysUtil.GetByteFromProtoBuf(msg);
            NetMsg nm = new NetMsg(SysUtil.MsgIdSplice(33, 10), value);

            App.game.netMgr.SendMsg(nm);
            Debuger.Log("SendResetShop");
        }

        /// <summary>
        /// Replaces only the item list through UpdateItem. The number that ResponseFindShop passes
        /// to Init is not updated here.
        /// </summary>
        public static void ResponseResetShop(NetMsg msg)
        {
            ConnectingFrame.EndConnect();
            crossgate.ResetShopResponse response = SysUtil.DeserializeProtobuf<crossgate.ResetShopResponse>(msg.Value);
            PassShopMgr.Instance.UpdateItem(response.shop_ids);

            Debuger.Log("ResponseResetShop");
        }

        /// <summary>
        /// shop_id is the only request field this class sets; every other request here is sent
        /// empty.
        /// </summary>
        public static void SendBuyShop(int shopId)
        {
            ConnectingFrame.StartConnect(string.Empty);
            crossgate.BuyShop msg = new crossgate.BuyShop();

            msg.shop_id = shopId;
            byte[] value = SysUtil.GetByteFromProtoBuf(msg);
            NetMsg nm = new NetMsg(SysUtil.MsgIdSplice(33, 12), value);

            App.game.netMgr.SendMsg(nm);
            Debuger.Log("SendBuyShop");
        }

        /// <summary>
        /// The reply's fields are not read; PassShopMgr.BuyItem runs with no arguments whenever
        /// this reply arrives.
        /// </summary>
        public static void ResponseBuyShop(NetMsg msg)
        {
            ConnectingFrame.EndConnect();
            crossgate.BuyShopReponse response = SysUtil.DeserializeProtobuf<crossgate.BuyShopReponse>(msg.Value);
            PassShopMgr.Instance.BuyItem();

            Debuger.Log("ResponseBuyShop");
        }

        public static void SendReceiveGate()
        {
            ConnectingFrame.StartConnect(string.Empty);
            crossgate.ReceiveGate msg = new crossgate.ReceiveGate();

            byte[] value = SysUtil.GetByteFromProtoBuf(msg);
            NetMsg nm = new NetMsg(SysUtil.MsgIdSplice(33, 14), value);

            App.game.netMgr.SendMsg(nm);
            Debuger.Log("SendReceiveGate");
        }

        public static void ResponseReceiveGate(NetMsg msg)
        {
            ConnectingFrame.EndConnect();
            crossgate.ReceiveGateResponse response = SysUtil.DeserializeProtobuf<crossgate.ReceiveGateResponse>(msg.Value);
            PassMgr.Instance.ShowReward(response);

            Debuger.Log("ResponseReceiveGate");
        }

        /// <summary>
        /// Unlike the other handlers, it does not call EndConnect, and no Send method in this class
        /// pairs with it. A win registers "PassWin" and hands it the response. A loss clears
        /// MsgPVE.g_MsgPveIsWin, sets pveLost and shows BattleAccountsFrame instead.
        /// </summary>
        public static void ResponseFinishGateAttack(NetMsg msg)
        { 
            crossgate.FinishGateAttackResponse response = SysUtil.DeserializeProtobuf<crossgate.FinishGateAttackResponse>(msg.Value);
            if (response.win)
            {
                PassWinFrame.Register();
                App.game.guiMgr.ShowFrame("PassWin", false);
                PassWinFrame.Instance.ShowFrame(response);
            }
            else
            {
                MsgPVE.g_MsgPveIsWin = false;
                App.game.localUserData.pveLost = true;
                BattleAccountsFrame.Register();
                BattleAccountsFrame.Instance.ShowFrame();
            }

            Debuger.Log("ResponseFinishGateAttack");
        }

        /// <summary>
        /// isShow decides only whether the overlay opens; ResponseLeave calls EndConnect in either
        /// case.
        /// </summary>
        public static void SendLeave(bool isShow)
        {
            if (isShow)
            {
                ConnectingFrame.StartConnect(string.Empty);
            }
            crossgate.Leave msg = new crossgate.Leave();

            byte[] value = SysUtil.GetByteFromProtoBuf(msg);
            NetMsg nm = new NetMsg(SysUtil.MsgIdSplice(33, 18), value);

            App.game.netMgr.SendMsg(nm);
            Debuger.Log("SendLeave");
        }

        public static void ResponseLeave(NetMsg msg)
        {
            ConnectingFrame.EndConnect();
            crossgate.LeaveResponse response = SysUtil.DeserializeProtobuf<crossgate.LeaveResponse>(msg.Value);
            // The reply is deserialized but not read before the player is returned to the village.
            CommonTools.ReturnToVillage(6);
            Debuger.Log("ResponseLeave");
        }
    }
}
