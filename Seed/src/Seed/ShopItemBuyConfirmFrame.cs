/*
 * Lets the player pick a quantity of one shop item and pay for it. Show registers the frame,
 * stores the shop id, resets the count to 1 and displays it. Add and Sub move the count within its
 * bounds, and every change goes through SetCount, which redraws the total price. Buy checks the
 * player's currency against price times count before calling ShopMgr.PayAllItem.
 */
namespace Seed
{
    /// <summary>
    /// Asks how many of a shop item to buy (1 to 99, or up to what a limited item has left) and
    /// buys them when the player holds enough of the currency.
    /// </summary>
    class ShopItemBuyConfirmFrame : GUIFrame
    {
        public static ShopItemBuyConfirmFrame Instance = null;

        private const int MaxCount = 99;
        private int shopId;
        private int count;

        /// <summary>
        /// Instance is used right after RegisterFrame, so it must already be set by then;
        /// RegisterEvents is what sets it.
        /// </summary>
        public static void Show(int shopId)
        {
            App.game.guiMgr.RegisterFrame<ShopItemBuyConfirmFrame>("ShopItemBuyConfirm");
            Instance.shopId = shopId;
            Instance.SetCount(1);
            App.game.guiMgr.ShowFrame("ShopItemBuyConfirm", false);
        }

        public override void RegisterEvents()
        {
            Instance = this;
            App.game.guiMgr.RegisterEvent("ShopItemBuyConfirm_Add", ShopItemBuyConfirm_Add);
            App.game.guiMgr.RegisterEvent("ShopItemBuyConfirm_Sub", ShopItemBuyConfirm_Sub);
            App.game.guiMgr.RegisterEvent("ShopItemBuyConfirm_Buy", ShopItemBuyConfirm_Buy);
            App.game.guiMgr.RegisterCloseEvent("ShopItemBuyConfirm", ShopItemBuyConfirm_Close);
        }

        public override void UnRegisteEvents()
        {
            Instance = null;
            App.game.guiMgr.UnRegisterEvent("ShopItemBuyConfirm_Add");
            App.game.guiMgr.UnRegisterEvent("ShopItemBuyConfirm_Sub");
            App.game.guiMgr.UnRegisterEvent("ShopItemBuyConfirm_Buy");
            App.game.guiMgr.UnRegisterCloseEvent("ShopItemBuyConfirm");
        }

        private void ShopItemBuyConfirm_Add(string msg)
        {
            ShopMgr.ShopItemData data = ShopMgr.Instance.GetItemData(shopId);
            // Restrict types 1 to 3 cap the count at the item's leaveNum; any other type caps it
            // at 99. For example, with leaveNum 5 the count stops at 5.
            int max = data.restrictType >= 1 && data.restrictType <= 3 ? data.leaveNum : MaxCount;
            if (count < max)
            {
                SetCount(count + 1);
            }
        }

        private void ShopItemBuyConfirm_Sub(string msg)
        {
            // The count never goes below 1.
            if (count > 1)
            {
                SetCount(count - 1);
            }
        }

        private void ShopItemBuyConfirm_Buy(string msg)
        {
            ShopMgr.ShopItemData data = ShopMgr.Instance.GetItemData(shopId);
            // The whole order must be covered. For example, a price of 30 and a count of 3 need 90
            // of the price resource, or the not-enough tip shows and nothing is paid.
            if (ShopMgr.Instance.GetResNum(data.priceType, data.priceItemId) < data.priceValue * count)
            {
                ObtainTipsFrame.AddStringTip(App.game.multiLangMgr.GetText("shop_res_not_enough"));
                return;
            }
            ShopMgr.Instance.PayAllItem(shopId, count);
        }

        private void ShopItemBuyConfirm_Close(string msg)
        {
            closeFrame();
        }

        /// <summary>
        /// The single place the count changes, so the view's total (price times count) and the
        /// scroll number always match the count.
        /// </summary>
        private void SetCount(int value)
        {
            count = value;
            ShopMgr.ShopItemData data = ShopMgr.Instance.GetItemData(shopId);
            ShopItemBuyConfirm.Instance.SetInfo(data.itemName, data.priceIcon, data.priceValue * count);
            ShopMgr.Instance.setScorllViewNum(count);
        }

        /// <summary>
        /// Closes the view first, then unregisters the frame.
        /// </summary>
        public void closeFrame()
        {
            App.game.guiMgr.CloseFrame("ShopItemBuyConfirm");
            App.game.guiMgr.UnRegisterFrame("ShopItemBuyConfirm", false);
        }
    }
}
