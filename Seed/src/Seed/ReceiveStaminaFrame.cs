/*
 * Registers the daily stamina frame and can show it at once. Start finds which configured meal
 * time the current hour falls in and fills the ReceiveStamina view with the value, whether it can
 * be taken, the running time and all the times. Receive only sends the request; the success reply
 * calls ReceiveStamina_Receive_Success, which shows the amount and closes the frame.
 */
namespace Seed
{
    /// <summary>
    /// The daily stamina ("ReceiveStamina"): the stamina given in the meal times of the day
    /// (config daily_stamina_value, daily_stamina_time "from-to" hours); taken once a meal time.
    /// </summary>
    class ReceiveStaminaFrame : GUIFrame
    {
        public static ReceiveStaminaFrame Instance = null;

        public static void Register(bool isShow)
        {
            App.game.guiMgr.RegisterFrame<ReceiveStaminaFrame>("ReceiveStamina");
            if (isShow)
            {
                App.game.guiMgr.ShowFrame("ReceiveStamina", false);
            }
        }

        public override void RegisterEvents()
        {
            Instance = this;
            App.game.guiMgr.RegisterEvent("ReceiveStamina_Receive", ReceiveStamina_Receive);
            App.game.guiMgr.RegisterCloseEvent("ReceiveStamina", ReceiveStamina_Close);
        }

        public override void UnRegisteEvents()
        {
            Instance = null;
            App.game.guiMgr.UnRegisterEvent("ReceiveStamina_Receive");
            App.game.guiMgr.UnRegisterCloseEvent("ReceiveStamina");
        }

        /// <summary>
        /// Shows the value and the meal time now running, else the meal times of the day.
        /// </summary>
        public override void Start()
        {
            // The hour comes from timeMgr's DtResult, not from the device clock.
            int hour = App.game.timeMgr.DtResult.Hour;
            string now = null;
            string[] times = SysDef.GetConfig("daily_stamina_time").Split(';');
            foreach (string time in times)
            {
                string[] range = time.Split('-');
                // A range runs from its start hour up to but not including its end hour. With
                // "11-13;17-19", hour 12 picks "11-13" and hour 13 picks none. Entries without
                // exactly one '-' are skipped, and if ranges overlap, the last match wins.
                if (range.Length == 2 && hour >= int.Parse(range[0]) && hour < int.Parse(range[1]))
                {
                    now = time;
                }
            }
            // The stamina can be taken only when a meal time is running now.
            ReceiveStamina.Instance.SetStaminaValue(Value(), now != null);
            ReceiveStamina.Instance.SetTime(now ?? string.Empty);
            ReceiveStamina.Instance.SetPeriod(string.Join("  ", times));
        }

        private int Value()
        {
            int value;
            // TryParse leaves value at 0 when the config is not a number.
            int.TryParse(SysDef.GetConfig("daily_stamina_value"), out value);
            return value;
        }

        public void ReceiveStamina_Receive_Success()
        {
            ObtainTipsFrame.AddStringTip(App.game.multiLangMgr.GetText("receive_stamina_success", Value()));
            ReceiveStamina_Close(string.Empty);
        }

        private void ReceiveStamina_Receive(string msg)
        {
            MsgActivities.SendDailyStamina();
        }

        private void ReceiveStamina_Close(string msg)
        {
            App.game.guiMgr.CloseFrame("ReceiveStamina");
            App.game.guiMgr.UnRegisterFrame("ReceiveStamina", false);
        }
    }
}
