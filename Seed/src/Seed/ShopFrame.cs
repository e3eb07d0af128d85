namespace Seed
{
    /// <summary>
    /// The shop ("Shop"): a tab asks for its items, an item whose VIP level the player has opens
    /// the buy confirmation.
    /// </summary>
    class ShopFrame : GUIFrame
    {
        public static ShopFrame Instance = null;

        public static void Register()
        {
            App.game.guiMgr.RegisterFrame<ShopFrame>("Shop");
        }

        public override void RegisterEvents()
        {
            Instance = this;
            App.game.guiMgr.RegisterEvent("Shop_Tag", Shop_Tag);
            App.game.guiMgr.RegisterEvent("Shop_Item", Shop_Item);
            App.game.guiMgr.RegisterCloseEvent("Shop", Shop_Close);
            App.game.localUserData.RegisterSyncLab(UpdateResLab);
        }

        public override void UnRegisteEvents()
        {
            Instance = null;
            App.game.guiMgr.UnRegisterEvent("Shop_Tag");
            App.game.guiMgr.UnRegisterEvent("Shop_Item");
            App.game.guiMgr.UnRegisterCloseEvent("Shop");
            App.game.localUserData.UnRegisterSyncLab(UpdateResLab);
        }

        /// <summary>
        /// A resource sync shows the new sums of the currencies the items cost.
        /// </summary>
        void UpdateResLab(profile.Sync.SyncType type, int item)
        {
            Shop.Instance.SetRes(ShopMgr.Instance.GetResInfo());
        }

        private void Shop_Tag(string msg)
        {
            MsgShop.SendFindByType(int.Parse(msg));
        }

        private void Shop_Item(string msg)
        {
            int shopId = int.Parse(msg);
            if (ShopMgr.Instance.isVipLimit(shopId))
            {
                ShopItemBuyConfirmFrame.Show(shopId);
            }
        }

        private void Shop_Close(string msg)
        {
            App.game.guiMgr.CloseFrame("Shop");
            App.game.guiMgr.UnRegisterFrame("Shop", false);
            ShopMgr.DestoryShopMgr();
        }
    }
}
