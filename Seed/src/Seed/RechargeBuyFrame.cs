/*
 * Fills and shows the purchase confirmation for one recharge entry, choosing the box layout from
 * the entry's type, and pays when confirmed. Outside app store builds, payment takes two steps.
 * Sure asks the server for an order, then HandleCreateOrder runs on the reply, pays with the
 * returned order id and closes. buyId is kept on the frame instance between those two steps.
 */
namespace Seed
{
    /// <summary>
    /// Confirms buying a recharge pack ("RechargeBuy"): the store is paid for the server's order
    /// (app store builds pay with the product id at once).
    /// </summary>
    class RechargeBuyFrame : GUIFrame
    {
        public static RechargeBuyFrame Instance = null;

        private int buyId;

        public static void Show(int buyId)
        {
            App.game.guiMgr.RegisterFrame<RechargeBuyFrame>("RechargeBuy");
            // Instance is set in RegisterEvents, so the line above must have registered the frame
            // before buyId is written.
            Instance.buyId = buyId;
            s_recharge_info.s_recharge_info_data data = s_recharge_info.GetDataById(buyId);
            RechargeBuy.RechageBox box = RechargeBuy.RechageBox.YUANBAOLIBAO;
            if (data.type == 2)
            {
                // A month card still running is bought again as a renewal.
                int days;
                // A month card with more than 0 days left in moneyStatus shows the renewal box;
                // with no entry or 0 days it shows the first-buy box.
                box = MsgPayment.moneyStatus.TryGetValue(buyId, out days) && days > 0 ? RechargeBuy.RechageBox.YUEKALIBAO_2 : RechargeBuy.RechageBox.YUEKALIBAO_1;
            }
            // The entry's name holds a text id, so it must parse as an integer.
            RechargeBuy.Instance.ShowBox(box, App.game.multiLangMgr.GetText(int.Parse(data.name)), RechargeFrame.GetPrice(data));
            App.game.guiMgr.ShowFrame("RechargeBuy", false);
        }

        public override void RegisterEvents()
        {
            Instance = this;
            App.game.guiMgr.RegisterEvent("RechargeBuy_Sure", RechargeBuy_Sure);
            App.game.guiMgr.RegisterCloseEvent("RechargeBuy", RechargeBuy_Close);
        }

        public override void UnRegisteEvents()
        {
            Instance = null;
            App.game.guiMgr.UnRegisterEvent("RechargeBuy_Sure");
            App.game.guiMgr.UnRegisterCloseEvent("RechargeBuy");
        }

        private void RechargeBuy_Sure(string msg)
        {
            if (PlatformDefine.isAppStore)
            {
                s_recharge_info.s_recharge_info_data data = s_recharge_info.GetDataById(buyId);
                // App store builds pass the product's bundleid where the order id would go and
                // skip the server order.
                PlatformHelper.PayByRechargeInfo(data.bundleid, data, 0, null);
                RechargeBuy_Close(string.Empty);
            }
            else
            {
                MsgPayment.RequestCreateOrder(buyId);
            }
        }

        public void HandleCreateOrder(string orderid, int vcamount = 0, string sign = null)
        {
            // Looks the entry up again by the buyId that Show stored.
            PlatformHelper.PayByRechargeInfo(orderid, s_recharge_info.GetDataById(buyId), vcamount, sign);
            RechargeBuy_Close(string.Empty);
        }

        private void RechargeBuy_Close(string msg)
        {
            App.game.guiMgr.CloseFrame("RechargeBuy");
            App.game.guiMgr.UnRegisterFrame("RechargeBuy", false);
        }
    }
}
