/*
 * Sends the pass shop's buy and reset requests; closing closes and unregisters the frame.
 */
namespace Seed
{
    /// <summary>
    /// The pass shop ("PassShop"): buy a good (the button's Tag is its shop id) or reset the
    /// goods on sale.
    /// </summary>
    class PassShopFrame : GUIFrame
    {
        public static void Register()
        {
            App.game.guiMgr.RegisterFrame<PassShopFrame>("PassShop");
        }

        public override void RegisterEvents()
        {
            App.game.guiMgr.RegisterEvent("PassShop_buy", PassShop_buy);
            App.game.guiMgr.RegisterEvent("PassShop_reset", PassShop_reset);
            App.game.guiMgr.RegisterCloseEvent("PassShop", PassShop_close);
        }

        public override void UnRegisteEvents()
        {
            App.game.guiMgr.UnRegisterEvent("PassShop_buy");
            App.game.guiMgr.UnRegisterEvent("PassShop_reset");
            App.game.guiMgr.UnRegisterCloseEvent("PassShop");
        }

        private void PassShop_buy(string msg)
        {
            // A msg that is not a whole number makes int.Parse throw, and no purchase is made.
            PassShopMgr.Instance.Buy(int.Parse(msg));
        }

        private void PassShop_reset(string msg)
        {
            MsgPass.SendResetShop();
        }

        private void PassShop_close(string msg)
        {
            App.game.guiMgr.CloseFrame("PassShop");
            App.game.guiMgr.UnRegisterFrame("PassShop");
        }
    }
}
