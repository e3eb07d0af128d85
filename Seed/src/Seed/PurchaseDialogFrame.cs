namespace Seed
{
    /// <summary>
    /// Asks the player to confirm a purchase: what it buys and what it costs. Sure runs the
    /// purchase; the reply to it closes the dialog.
    /// </summary>
    class PurchaseDialogFrame : GUIFrame
    {
        public static PurchaseDialogFrame Instance = null;

        private static PurchaseCallBack purchaseCallBack = null;

        /// <summary>
        /// Opens the dialog; priceName and price label the cost, whose icon is iconWidth by
        /// iconHeight.
        /// </summary>
        public static void Purchase(string details, string title, string priceName, string price, string icon, int iconWidth, int iconHeight, PurchaseCallBack callBack)
        {
            purchaseCallBack = callBack;
            App.game.guiMgr.RegisterFrame<PurchaseDialogFrame>("PurchaseDialog");
            App.game.guiMgr.ShowFrame("PurchaseDialog");
            PurchaseDialog.Instance.Title.text = title;
            PurchaseDialog.Instance.Details.text = details;
            PurchaseDialog.Instance.Cost.Name.text = priceName;
            PurchaseDialog.Instance.Cost.Num.text = price;
            PurchaseDialog.Instance.Cost.Icon.spriteName = icon;
            PurchaseDialog.Instance.Cost.Icon.width = iconWidth;
            PurchaseDialog.Instance.Cost.Icon.height = iconHeight;
        }

        public override void RegisterEvents()
        {
            Instance = this;
            App.game.guiMgr.RegisterEvent("PurchaseDialog_Sure", PurchaseDialog_Sure);
            App.game.guiMgr.RegisterEvent("PurchaseDialog_Cancel", PurchaseDialog_Cancel);
            App.game.guiMgr.RegisterCloseEvent("PurchaseDialog", PurchaseDialog_Cancel);
        }

        public override void UnRegisteEvents()
        {
            Instance = null;
            App.game.guiMgr.UnRegisterEvent("PurchaseDialog_Sure");
            App.game.guiMgr.UnRegisterEvent("PurchaseDialog_Cancel");
            App.game.guiMgr.UnRegisterCloseEvent("PurchaseDialog");
        }

        private void PurchaseDialog_Sure(string msg)
        {
            if (purchaseCallBack != null)
            {
                purchaseCallBack();
            }
        }

        private void PurchaseDialog_Cancel(string msg)
        {
            App.game.guiMgr.CloseFrame("PurchaseDialog");
            App.game.guiMgr.UnRegisterFrame("PurchaseDialog", false);
        }
    }
}
