/*
 * Opens the recharge container frame and switches between its three tab screens by unregistering
 * all of them, then opening only the chosen one. Tab 0 opens the recharge screen directly, while
 * tabs 1 and 2 only send requests to the server. Closing the container drops the tab screens
 * first.
 */
namespace Seed
{
    /// <summary>
    /// The recharge screen ("RechargeTap") with its tabs: 0 the recharge packs, 1 the VIP levels
    /// and gifts, 2 the privilege cards. Only the chosen tab's screen is open.
    /// </summary>
    class RechargeTapFrame : GUIFrame
    {
        public static RechargeTapFrame Instance = null;

        public static void Show(int tab = 0)
        {
            App.game.guiMgr.RegisterFrame<RechargeTapFrame>("RechargeTap");
            App.game.guiMgr.ShowFrame("RechargeTap", false);
            // Instance is set in RegisterEvents, so the tab can be opened only after the frame is
            // registered above.
            Instance.InterChargeToRecharge(tab);
        }

        public override void RegisterEvents()
        {
            Instance = this;
            App.game.guiMgr.RegisterEvent("RechargeTap_Tab", RechargeTap_Tab);
            App.game.guiMgr.RegisterCloseEvent("RechargeTap", RechargeTap_Close);
        }

        public override void UnRegisteEvents()
        {
            Instance = null;
            App.game.guiMgr.UnRegisterEvent("RechargeTap_Tab");
            App.game.guiMgr.UnRegisterCloseEvent("RechargeTap");
        }

        public void InterChargeToRecharge(int tab)
        {
            // All three tab frames are dropped first, so switching never leaves two open; a tab
            // number outside 0-2 leaves none open.
            CloseTabs();
            switch (tab)
            {
                case 0:
                    RechargeFrame.Register();
                    App.game.guiMgr.ShowFrame("Recharge", false);
                    break;
                case 1:
                    // The VIP screen opens on the VIP reply; the gift states follow it.
                    VipMgr.Instance.bSend = true;
                    MsgProfile.FindVip();
                    MsgGift.FindGiftVip();
                    break;
                case 2:
                    // Tab 2 only sends the request here; no frame is opened at this point.
                    MsgGift.SendPrivilegeCardShow();
                    break;
            }
        }

        private void CloseTabs()
        {
            App.game.guiMgr.UnRegisterFrame("Recharge", false);
            App.game.guiMgr.UnRegisterFrame("Vip", false);
            App.game.guiMgr.UnRegisterFrame("Privileged", false);
        }

        private void RechargeTap_Tab(string msg)
        {
            // The tab event's message is the tab number as text and must parse as an integer.
            InterChargeToRecharge(int.Parse(msg));
        }

        private void RechargeTap_Close(string msg)
        {
            // Tab screens are dropped before the container so none outlives it.
            CloseTabs();
            App.game.guiMgr.CloseFrame("RechargeTap");
            App.game.guiMgr.UnRegisterFrame("RechargeTap", false);
        }
    }
}
