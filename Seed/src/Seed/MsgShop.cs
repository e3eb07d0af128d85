/*
 * Runs the client side of the shop protocol. Each Send method shows the connecting indicator,
 * fills a protobuf request, serializes it and sends it. The matching Response method hides the
 * indicator, deserializes the reply and updates ShopMgr or a frame. SendFindShopLab stores the
 * shop type and tag kind in static fields that later tab and buy requests reuse, so it has to run
 * first. The tab filter and the bought item id are also held in statics between a request and its
 * reply, which assumes one request of each kind in flight. A store notice leads straight into a
 * list request whose reply opens the secret shop frame.
 */
namespace Seed
{
    class MsgShop
    {
        public enum ShopTagType
        {
            other = 0,
            arena = 1,
        }

        /// <summary>
        /// Stored by SendFindShopLab and read by its reply, which passes it to ShopMgr.InitTag to
        /// choose the starting tag.
        /// </summary>
        static ShopTagType tagType = ShopTagType.other;
        /// <summary>
        /// shopType defaults to BASE, which GetShopType sends as 1.
        /// </summary>
        public static void SendFindShopLab(ShopType shopType = 0, ShopTagType tabType = ShopTagType.other)
        {
            tagType = tabType;
            // Stored so that SendFindByType and SendBuy target the same shop without being told
            // again; until this runs, shop_type is BASE.
            shop_type = shopType;
            ConnectingFrame.StartConnect(string.Empty);
            shop.FindShopLab cs = new shop.FindShopLab();
            cs.shop_type = GetShopType(shopType);
            byte[] buf = SysUtil.GetByteFromProtoBuf(cs);
            NetMsg sendMsg = new NetMsg(SysUtil.MsgIdSplice(27, 4), buf);
            App.game.netMgr.SendMsg(sendMsg);
            Debuger.Log("SendFindShopLab");
        }
        public static void ResponseFindShopLab(NetMsg msg)
        {
            ConnectingFrame.EndConnect();
            shop.FindShopLabResponse rs = SysUtil.DeserializeProtobuf<shop.FindShopLabResponse>(msg.Value);
            ShopFrame.Register();
            // The frame is registered and shown before ShopMgr fills its tags from the reply.
            App.game.guiMgr.ShowFrame("Shop", false);
            ShopMgr.Instance.InitTag(rs.list, tagType);
            Debuger.Log("ResponseFindShopLab");
        }

        static MsgShop.ShopType shop_type;
       
        public static void SendFindByType(int tabType)
        {
            ConnectingFrame.StartConnect(string.Empty);
            shop.FindByType cs = new shop.FindByType();
            cs.filter = tabType;
            cs.shop_type = GetShopType(shop_type);
            // Kept for ResponseFindByType, because its reply carries only the list; a second tab
            // request sent before the first reply arrives replaces this value.
            filter = tabType;
            byte[] buf = SysUtil.GetByteFromProtoBuf(cs);
            NetMsg sendMsg = new NetMsg(SysUtil.MsgIdSplice(27, 0), buf);
            App.game.netMgr.SendMsg(sendMsg);
            Debuger.Log("SnedFindByType");
        }
        static int filter;
        public static void ResponseFindByType(NetMsg msg)
        {
            ConnectingFrame.EndConnect();
            shop.FindByTypeResponse rs = SysUtil.DeserializeProtobuf<shop.FindByTypeResponse>(msg.Value);
            ShopMgr.Instance.SelectTag(filter, rs.list);
            Debuger.Log("ResponseFindByType");
        }
        static int shopId;

        public static void SendBuy(int id, int filter, int count)
        {
            ConnectingFrame.StartConnect(string.Empty);
            shop.Buy cs = new shop.Buy();
            cs.id = id;
            // Kept so that ResponseBuy knows which item-list entry to refresh.
            shopId = id;
            cs.filter = filter;
            cs.number = count;
            cs.shop_type = GetShopType(shop_type);
            byte[] buf = SysUtil.GetByteFromProtoBuf(cs);
            NetMsg sendMsg = new NetMsg(SysUtil.MsgIdSplice(27, 2), buf);
            App.game.netMgr.SendMsg(sendMsg);
            Debuger.Log("SendBuy  id : " + cs.id);
        }
        public static void ResponseBuy(NetMsg msg)
        {
            ConnectingFrame.EndConnect();
            shop.BuyResponse rs = SysUtil.DeserializeProtobuf<shop.BuyResponse>(msg.Value);

            // A false state is only logged: the confirm frame is still closed, the purchase sound
            // played and the item list refreshed.
            if (!rs.state)
            {
                Debuger.LogWarning("ResponseBuy error state : " + rs.state);
            }

            ShopItemBuyConfirmFrame.Instance.closeFrame();
            App.game.guiMgr.PlayMenuSound("ShopBuy");
            ShopMgr.Instance.UpdateItemList(shopId);
            // The rune activation frame shows a cost, so it is refreshed only when that frame is
            // open.
            if (App.game.guiMgr.getFrame("SkillRuneActivate") != null)
            {
                SkillRuneActivateFrame.Instance.UpdateCostNum();
            }
            Debuger.Log("ResponseBuy");
        }

        /// <summary>
        /// Maps the client enum to the value sent on the wire, which does not follow the enum
        /// order: BASE (0) becomes 1, EXCHANGE_PET (1) becomes 3, EXCHANGE_EQUIPMENT (2) stays 2
        /// and HOME_SEED (3) becomes 4. The default 0 is reached only by a value outside the four
        /// members, such as a cast int.
        /// </summary>
        static int GetShopType(MsgShop.ShopType shopType)
        {
            switch (shopType)
            {
                case ShopType.BASE:
                    return 1;
                case ShopType.EXCHANGE_EQUIPMENT:
                    return 2;
                case ShopType.EXCHANGE_PET:
                    return 3;
                case ShopType.HOME_SEED:
                    return 4;
                default:
                    return 0;
            }
        }

        public enum ShopType
        {
            BASE = 0,
            EXCHANGE_PET = 1,
            EXCHANGE_EQUIPMENT = 2,
            HOME_SEED = 3,
        }


        public static void ResponseKakaoStoreNotice(NetMsg msg)
        {
            ConnectingFrame.EndConnect();
            shop.KakaoStoreNotice rs = SysUtil.DeserializeProtobuf<shop.KakaoStoreNotice>(msg.Value);
            // The server timeout is stored together with Time.time (seconds since the game
            // started) at the moment of receipt, so the two are paired for later use.
            App.game.localUserData.SecretShopTime = rs.timeout;
            App.game.localUserData.SecretShopStamp = UnityEngine.Time.time;
            // The main city frame is updated only when its instance exists.
            if (MainCityFuncFrame.Instance != null)
            {
                MainCityFuncFrame.Instance.InitSecretShop();
            }
            // The notice chains straight into a list request, so StartConnect runs again right
            // after the EndConnect above, and the list reply opens the secret shop.
            SendKakaoStoreList();
        }

        public static void SendKakaoStoreList()
        {
            ConnectingFrame.StartConnect(string.Empty);
            shop.KakaoStoreList cs = new shop.KakaoStoreList();
            byte[] buf = SysUtil.GetByteFromProtoBuf(cs);
            NetMsg sendMsg = new NetMsg(SysUtil.MsgIdSplice(27, 7), buf);
            App.game.netMgr.SendMsg(sendMsg);
        }

        public static void ResponseKakaoStoreList(NetMsg msg)
        {
            ConnectingFrame.EndConnect();
            // The frame is registered and shown before Init, so it is already open when it
            // receives the list.
            SecretShopFrame.Register();
            App.game.guiMgr.ShowFrame("SecretShop", false);
            shop.KakaoStoreListResponse rs = SysUtil.DeserializeProtobuf<shop.KakaoStoreListResponse>(msg.Value);
            SecretShopFrame.Instance.Init(rs.list);
        }

        public static void SendKakaoStoreBuy(int id)
        {
            ConnectingFrame.StartConnect(string.Empty);
            shop.KakaoStoreBuy cs = new shop.KakaoStoreBuy();
            cs.id = id;
            byte[] buf = SysUtil.GetByteFromProtoBuf(cs);
            NetMsg sendMsg = new NetMsg(SysUtil.MsgIdSplice(27, 9), buf);
            App.game.netMgr.SendMsg(sendMsg);
        }

        public static void ResponseKakaoStoreBuy(NetMsg msg)
        {
            // The reply body is not read; the handler only hides the connecting indicator.
            ConnectingFrame.EndConnect();
        }
    }
}
