// Stand-in for the analytics SDK bridge: there is no SDK on this machine, so the reports are
// accepted and go nowhere.
namespace Seed
{
    class PlatformStatistics
    {
        public static void LoginSuccess(string accountId, string serverId)
        {
        }

        public static void Logout()
        {
        }

        public static void EnterMultiPve()
        {
        }

        public static void GainCombatPower(long combatPower)
        {
        }

        public static void Pay(string orderId, int buyId, int diamond)
        {
        }

        public static void PaySuccess(string orderId, string name, string bundleId, double cost, int total)
        {
        }

        public static void Purchase(string itemId, string count, string price, string currency)
        {
        }
    }
}
