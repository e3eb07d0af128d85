/*
 * Connects the login-gift window's buttons to CumulativeLandGiftMgr and the gift messages. A tab
 * click selects a day in the manager, and the two receive buttons read the manager's selected day
 * to decide whether to send a receive request. RegisterEvents and UnRegisteEvents set and clear
 * the static Instance together with the event bindings. Closing the window both closes and
 * unregisters the frame.
 */
namespace Seed
{
    /// <summary>
    /// The login gifts ("CumulativeLandGift"): a day tab selects the day; its free gift, and its
    /// paid gift once the player has recharged, are taken when reached.
    /// </summary>
    class CumulativeLandGiftFrame : GUIFrame
    {
        public static CumulativeLandGiftFrame Instance = null;

        public static void Register()
        {
            App.game.guiMgr.RegisterFrame<CumulativeLandGiftFrame>("CumulativeLandGift");
        }

        public override void RegisterEvents()
        {
            Instance = this;
            App.game.guiMgr.RegisterEvent("CumulativeLandGift_Tag", CumulativeLandGift_Tag);
            App.game.guiMgr.RegisterEvent("CumulativeLandGift_FreeReceive", CumulativeLandGift_FreeReceive);
            App.game.guiMgr.RegisterEvent("CumulativeLandGift_VipReceive", CumulativeLandGift_VipReceive);
            App.game.guiMgr.RegisterEvent("CumulativeLandGift_Recharge", CumulativeLandGift_Recharge);
            App.game.guiMgr.RegisterCloseEvent("CumulativeLandGift", CumulativeLandGift_Close);
        }

        public override void UnRegisteEvents()
        {
            Instance = null;
            App.game.guiMgr.UnRegisterEvent("CumulativeLandGift_Tag");
            App.game.guiMgr.UnRegisterEvent("CumulativeLandGift_FreeReceive");
            App.game.guiMgr.UnRegisterEvent("CumulativeLandGift_VipReceive");
            App.game.guiMgr.UnRegisterEvent("CumulativeLandGift_Recharge");
            App.game.guiMgr.UnRegisterCloseEvent("CumulativeLandGift");
        }

        private void CumulativeLandGift_Tag(string msg)
        {
            // Tab messages carry 1-based day numbers, while the manager indexes from 0, so tag "3"
            // selects index 2.
            CumulativeLandGiftMgr.Instance.Select(int.Parse(msg) - 1);
        }

        private void CumulativeLandGift_FreeReceive(string msg)
        {
            GiftsUIInfo.CumulativeLandGift day = CumulativeLandGiftMgr.Instance.Selected;
            // Only a gift that is reached and not yet taken is requested; on any other state the
            // click does nothing.
            if (day.freeActive && day.freeUnReceive)
            {
                // The server is given the day as a 0-based index (day 1 is sent as 0), and false
                // marks the free gift.
                MsgGift.SendReceive(day.day - 1, false);
            }
        }

        private void CumulativeLandGift_VipReceive(string msg)
        {
            GiftsUIInfo.CumulativeLandGift day = CumulativeLandGiftMgr.Instance.Selected;
            // Before any recharge the paid gift only shows the warning, even on a reached day, and
            // no request is sent.
            if (day.vipUnRecharge)
            {
                ObtainTipsFrame.AddStringTip(day.vipWarning);
            }
            else if (day.vipActive && day.vipUnReceive)
            {
                // true marks the paid gift; the day goes out 0-based as for the free one.
                MsgGift.SendReceive(day.day - 1, true);
            }
        }

        private void CumulativeLandGift_Recharge(string msg)
        {
            // The recharge button only asks for the first-recharge list; nothing here changes the
            // selected day.
            MsgPayment.RequestFirstRechargeList();
        }

        private void CumulativeLandGift_Close(string msg)
        {
            App.game.guiMgr.CloseFrame("CumulativeLandGift");
            App.game.guiMgr.UnRegisterFrame("CumulativeLandGift", false);
        }
    }
}
