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
            Register(Packages.Shop, 0, MsgShop.ResponseFindByType);
            Register(Packages.Shop, 2, MsgShop.ResponseBuy);
            Register(Packages.Shop, 4, MsgShop.ResponseFindShopLab);
            Register(Packages.Shop, 7, MsgShop.ResponseKakaoStoreList);
            Register(Packages.Shop, 9, MsgShop.ResponseKakaoStoreBuy);
            Register(Packages.Shop, 10, MsgShop.ResponseKakaoStoreNotice);
            Register(Packages.Payment, 0, MsgPayment.ResponseFirstRechargeList);
            Register(Packages.Payment, 2, MsgPayment.ResponseCreateOrder);
            Register(Packages.Payment, 4, MsgPayment.GetFirstRechargeRewardResponse);
            Register(Packages.Payment, 6, MsgPayment.ApplePayResponse);
            Register(Packages.Payment, 13, MsgPayment.PaymentResultResponse);
            Register(Packages.Payment, 14, MsgPayment.ResponsePrivilegeCardBuy);
            Register(Packages.Payment, 15, MsgPayment.GooglePlayBillingResponse);
            Register(Packages.Gift, 1, MsgGift.ResponseFindInfo);
            Register(Packages.Gift, 3, MsgGift.ResponseReceive);
            Register(Packages.Gift, 5, MsgGift.ResponseTargetList);
            Register(Packages.Gift, 7, MsgGift.ResponseTargetCollect);
            Register(Packages.Gift, 9, MsgGift.FindGiftVipResponse);
            Register(Packages.Gift, 11, MsgGift.ReceiveVipGiftResponse);
            Register(Packages.Gift, 13, MsgActivities.ResponseActiveCode);
            Register(Packages.Gift, 15, MsgActivities.ResponseDailyStamina);
            Register(Packages.Gift, 17, MsgActivities.ResponseFindSign);
            Register(Packages.Gift, 19, MsgActivities.ResponseSign);
            Register(Packages.Gift, 21, MsgGift.ResponseCatShow);
            Register(Packages.Gift, 23, MsgGift.ResponseCatPurchase);
            Register(Packages.Gift, (int)gift.ActivityMsg.SHOW, MsgRechargeActivity.ResponseActivityShow);
            Register(Packages.Gift, (int)gift.ActivityMsg.BANNER_CLICK, MsgRechargeActivity.ResponseActivityBannerClick);
            Register(Packages.Gift, (int)gift.ActivityMsg.BUTTON_CLICK, MsgRechargeActivity.ResponseActivityButtonClick);
            Register(Packages.Gift, 32, MsgGift.ResponseFindLucky);
            Register(Packages.Gift, 34, MsgGift.ResponseReceiveLucky);
            Register(Packages.Gift, 36, MsgGift.ResponsePrivilegeCardShow);
            Register(Packages.Gift, 39, MsgGift.ResponseActivityIntegral);
            Register(Packages.Gift, 41, MsgGift.ResponseGoldDrawShow);
            Register(Packages.Gift, 43, MsgGift.ResponseGoldDraw);
            Register(Packages.Gift, 45, MsgGift.ResponseReceiveNormalLucky);
            Register(Packages.Gift, (int)gift.ActivityMsg.RANKING_ROLE_LEVEL, MsgRechargeActivity.ResponseRankingRoleLevel);
            Register(Packages.Battle, 0, MsgActivities.ResponseBattleActivities);
            Register(Packages.Lucky, (int)lucky.LuckyCardMsg.LUCKY_CARD_ENTER, MsgRaffle.ResponseRaffleEnter);
            Register(Packages.Lucky, (int)lucky.LuckyCardMsg.LUCKY_CARD_CLICK, MsgRaffle.ResponseRaffleCardOpen);
            Register(Packages.Lucky, (int)lucky.LuckyCardMsg.LUCKY_CARD_RESET, MsgRaffle.ResponseRaffleCardReset);
            Register(Packages.Homeland, 7, MsgGodTree.ResponseTreePage);
            Register(Packages.Homeland, 9, MsgGodTree.ResponseBless);
            Register(Packages.Homeland, 11, MsgGodTree.ResponseAcquire);

            // guild

            // pvp

            // pve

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
