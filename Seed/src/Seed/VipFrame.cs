/*
 * Drives the VIP screen registered as "Vip": it shows the current VIP level and experience, the
 * page being viewed, and one of three gift buttons for that page. The page number lives in
 * VipMgr.Instance.CurVipPage, not in the frame. The left and right handlers move the page within
 * its bounds and then redraw through UpdateCurVipInfo, which ends by calling UpdateButtonState.
 * The receive handler only sends a request when the gift can be taken. Instance is set while the
 * frame's events are registered, so other code can call the update methods; closing both closes
 * and unregisters the frame.
 */
namespace Seed
{
    /// <summary>
    /// The VIP screen ("Vip"): the player's level and experience, and a page a VIP level whose
    /// gift can be taken once that level is reached.
    /// </summary>
    class VipFrame : GUIFrame
    {
        /// <summary>
        /// Set in RegisterEvents and cleared in UnRegisteEvents, so it is null whenever the frame's
        /// events are not registered.
        /// </summary>
        public static VipFrame Instance = null;

        /// <summary>
        /// Only registers the frame under "Vip"; showing it is left to the caller.
        /// </summary>
        public static void Register()
        {
            App.game.guiMgr.RegisterFrame<VipFrame>("Vip");
        }

        public override void RegisterEvents()
        {
            Instance = this;
            App.game.guiMgr.RegisterEvent("Vip_Left", Vip_Left);
            App.game.guiMgr.RegisterEvent("Vip_Right", Vip_Right);
            App.game.guiMgr.RegisterEvent("Vip_Receive", Vip_Receive);
            App.game.guiMgr.RegisterEvent("Vip_Recharge", Vip_Recharge);
            App.game.guiMgr.RegisterCloseEvent("Vip", Vip_Close);
        }

        public override void UnRegisteEvents()
        {
            Instance = null;
            App.game.guiMgr.UnRegisterEvent("Vip_Left");
            App.game.guiMgr.UnRegisterEvent("Vip_Right");
            App.game.guiMgr.UnRegisterEvent("Vip_Receive");
            App.game.guiMgr.UnRegisterEvent("Vip_Recharge");
            App.game.guiMgr.UnRegisterCloseEvent("Vip");
        }

        public void UpdateCurVipInfo()
        {
            VipInfo vip = VipMgr.Instance.CurVipInfo;
            // The s_vip_info row whose id equals the current level gives the experience target.
            // For example, at level 3 with exp 120 and a row-3 value of 500, the label reads
            // "120/500". If there is no such row, the target shows 0.
            s_vip_info.s_vip_info_data next = s_vip_info.GetDataById(vip.level);
            Vip.Instance.levelLab.text = "VIP" + vip.level;
            Vip.Instance.expLab.text = vip.exp + "/" + (next == null ? 0 : next.value);
            // The page number is passed as text into the localized "vip_page" string.
            Vip.Instance.pageLab.text = App.game.multiLangMgr.GetText("vip_page", VipMgr.Instance.CurVipPage.ToString());
            UpdateButtonState();
        }

        /// <summary>
        /// The page's gift: 0 not reached yet, 1 to take, 2 taken.
        /// </summary>
        public void UpdateButtonState()
        {
            // The gift is looked up with the page number used as a VIP level; when no item is
            // found, the state is treated as 0.
            VipItemInfo item = VipMgr.Instance.GetVipItemByLevel(VipMgr.Instance.CurVipPage);
            int state = item == null ? 0 : item.state;
            // Exactly one button is active for states 0, 1 and 2; any other state value hides all
            // three.
            Vip.Instance.cantReceiveBtn.SetActive(state == 0);
            Vip.Instance.receiveBtn.SetActive(state == 1);
            Vip.Instance.receivedBtn.SetActive(state == 2);
        }

        private void Vip_Left(string msg)
        {
            // Pages start at 1, so on page 1 the left button does nothing and the view is not
            // redrawn.
            if (VipMgr.Instance.CurVipPage > 1)
            {
                VipMgr.Instance.CurVipPage--;
                UpdateCurVipInfo();
            }
        }

        private void Vip_Right(string msg)
        {
            // The upper bound is the table's row count minus one; for example, 11 rows allow pages
            // 1 to 10.
            if (VipMgr.Instance.CurVipPage < s_vip_info.GetDataCount() - 1)
            {
                VipMgr.Instance.CurVipPage++;
                UpdateCurVipInfo();
            }
        }

        private void Vip_Receive(string msg)
        {
            VipItemInfo item = VipMgr.Instance.GetVipItemByLevel(VipMgr.Instance.CurVipPage);
            // The request goes out only for state 1, the takeable state. This handler does not
            // redraw the buttons itself.
            if (item != null && item.state == 1)
            {
                MsgGift.ReceiveVipGift(VipMgr.Instance.CurVipPage);
            }
        }

        private void Vip_Recharge(string msg)
        {
            MsgPayment.RequestFirstRechargeList();
        }

        private void Vip_Close(string msg)
        {
            // The frame is closed first, then unregistered with false as the second argument.
            App.game.guiMgr.CloseFrame("Vip");
            App.game.guiMgr.UnRegisterFrame("Vip", false);
        }
    }
}
