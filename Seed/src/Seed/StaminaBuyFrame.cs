/*
 * Works out and enforces the daily stamina buys. The lists come from comma-separated config
 * values, indexed by VIP level or by the number of buys made, with the index clamped to the last
 * entry. Init receives today's buy count and draws the remaining buys, the next cost and the
 * amount of stamina. When no buys are left, it searches for the next VIP level with a higher
 * limit. StaminaBuy_Ok repeats the limit check and adds the stamina cap and diamond checks before
 * sending.
 */
namespace Seed
{
    /// <summary>
    /// Buying stamina with diamonds ("StaminaBuy"): a buy gives "stamina_buy_value" stamina; the
    /// n-th buy of the day costs the n-th of "stamina_buy_cost" (the last repeats) and a VIP level
    /// allows the buys of its place in "stamina_buy_limit". With no buy left the VIP panel shows
    /// the next level that allows more.
    /// </summary>
    class StaminaBuyFrame : GUIFrame
    {
        public static StaminaBuyFrame Instance = null;

        // the buys made today
        private int number = 0;

        public static void Register()
        {
            App.game.guiMgr.RegisterFrame<StaminaBuyFrame>("StaminaBuy");
        }

        public static void UnRegister()
        {
            App.game.guiMgr.UnRegisterFrame("StaminaBuy");
        }

        public override void RegisterEvents()
        {
            Instance = this;
            App.game.guiMgr.RegisterEvent("StaminaBuy_Ok", StaminaBuy_Ok);
            App.game.guiMgr.RegisterCloseEvent("StaminaBuy", msg => UnRegister());
        }

        public override void UnRegisteEvents()
        {
            Instance = null;
            App.game.guiMgr.UnRegisterEvent("StaminaBuy_Ok");
            App.game.guiMgr.UnRegisterCloseEvent("StaminaBuy");
        }

        private static int[] ConfigList(string key)
        {
            // Each comma-separated entry must be an integer, or int.Parse throws.
            return System.Array.ConvertAll(SysDef.GetConfig(key).Split(','), int.Parse);
        }

        public static int GetLimit(int vip)
        {
            int[] limits = ConfigList("stamina_buy_limit");
            // VIP levels past the list use its last entry. For example, with limits 5,10,20 both
            // VIP 2 and VIP 5 get 20.
            return limits[System.Math.Min(vip, limits.Length - 1)];
        }

        public static int GetCost(int number)
        {
            int[] costs = ConfigList("stamina_buy_cost");
            // number is the count of buys already made, so it is also the index of the next buy's
            // cost. With costs 10,20,50, the first buy costs 10 and the fourth or any later buy
            // costs 50.
            return costs[System.Math.Min(number, costs.Length - 1)];
        }

        public void Init(int number)
        {
            // Kept so that StaminaBuy_Ok checks against the same count that was shown.
            this.number = number;
            MultiLangMgr lang = App.game.multiLangMgr;
            StaminaBuy view = StaminaBuy.Instance;
            int vip = App.game.localUserData.Vip;
            int limit = GetLimit(vip);
            view.num.text = number.ToString();
            // Shown as remaining buys out of the limit; for example, a limit of 5 with 2 bought
            // shows 3 of 5.
            view.limitLab.text = lang.GetText(909731, limit - number, limit);
            view.coinLab.text = GetCost(number).ToString();
            view.staminaLab.text = SysDef.GetConfig("stamina_buy_value");
            bool noneLeft = number >= limit;
            view.ShowVip(noneLeft);
            if (noneLeft)
            {
                int[] limits = ConfigList("stamina_buy_limit");
                int next = vip + 1;
                // Levels whose limit is not above the current one are skipped. For example, with
                // limits 2,2,4 at VIP 0, VIP 1 is passed over and VIP 2 with a limit of 4 is
                // shown. If no later level is higher, the VIP add panel is hidden.
                while (next < limits.Length && limits[next] <= limit)
                {
                    next++;
                }
                bool hasNext = next < limits.Length;
                view.VipAddObj.SetActive(hasNext);
                view.nextVipLab.text = hasNext ? lang.GetText(909702, next) : string.Empty;
                view.nextLimitLab.text = hasNext ? limits[next].ToString() : string.Empty;
            }
        }

        private void StaminaBuy_Ok(string msg)
        {
            LocalUserData user = App.game.localUserData;
            // The checks run in order: buys left, then stamina below the max, then enough blue
            // diamonds for the next buy's cost.
            if (number >= GetLimit(user.Vip))
            {
                NetMsgHandlerFact.ErrorMsgHandlers(App.game.multiLangMgr.GetText(909732));
                return;
            }
            if (user.Stamina >= int.Parse(SysDef.GetConfig("profile_stamina_max")))
            {
                NetMsgHandlerFact.ErrorMsgHandlers(App.game.multiLangMgr.GetText(909733));
                return;
            }
            if (user.Diaminds_Blue < GetCost(number))
            {
                NetMsgHandlerFact.ErrorMsgHandlers(App.game.multiLangMgr.GetText(909802));
                return;
            }
            MsgProfile.SendStaminaBuy();
        }
    }
}
