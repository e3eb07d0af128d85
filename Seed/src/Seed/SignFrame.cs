/*
 * Shows the monthly sign-in and sends a sign request. UpdateSignItems draws the month from
 * MailMgr's CurSignInfo: the number of days, the days already signed, and whether a sign is
 * allowed. Sign_Sign sends the request only while cansign is above 0 and otherwise shows a tip.
 * After a sign, UpdataCurSignItem redraws the whole month.
 */
namespace Seed
{
    /// <summary>
    /// The monthly sign-in ("Sign"): the days of the month, those signed marked; the player signs
    /// the next day once a day.
    /// </summary>
    class SignFrame : GUIFrame
    {
        /// <summary>
        /// Set while events are registered, null otherwise.
        /// </summary>
        public static SignFrame Instance = null;

        public static void Register()
        {
            App.game.guiMgr.RegisterFrame<SignFrame>("Sign");
        }

        public override void RegisterEvents()
        {
            Instance = this;
            App.game.guiMgr.RegisterEvent("Sign_Sign", Sign_Sign);
            App.game.guiMgr.RegisterCloseEvent("Sign", Sign_Close);
        }

        public override void UnRegisteEvents()
        {
            Instance = null;
            App.game.guiMgr.UnRegisterEvent("Sign_Sign");
            App.game.guiMgr.UnRegisterCloseEvent("Sign");
        }

        public void UpdateSignItems()
        {
            var info = MailMgr.Instance.CurSignInfo;
            // The day count comes from the current year with the sign info's month. For example,
            // month 2 gives 29 days in a leap year and 28 otherwise.
            int days = System.DateTime.DaysInMonth(App.game.timeMgr.DtResult.Year, info.month);
            SignView.Instance.monthLab.text = App.game.multiLangMgr.GetText("sign_month", info.month);
            // The third argument is true only while cansign is above 0.
            SignView.Instance.ShowDays(days, info.curSignDay, info.cansign > 0);
        }

        /// <summary>
        /// Today's day was signed.
        /// </summary>
        public void UpdataCurSignItem()
        {
            // Redraws the whole month rather than a single day.
            UpdateSignItems();
        }

        private void Sign_Sign(string msg)
        {
            if (MailMgr.Instance.CurSignInfo.cansign > 0)
            {
                MsgActivities.SendSign();
            }
            else
            {
                ObtainTipsFrame.AddStringTip(App.game.multiLangMgr.GetText("sign_already"));
            }
        }

        private void Sign_Close(string msg)
        {
            // Closes the view before unregistering the frame.
            App.game.guiMgr.CloseFrame("Sign");
            App.game.guiMgr.UnRegisterFrame("Sign", false);
        }
    }
}
