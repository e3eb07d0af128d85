// Stand-in for the ad-tracking SDK bridge: there is no SDK on this machine, so the events are
// accepted and go nowhere.
namespace Seed
{
    class FoxPlugin
    {
        public static void sendStartSession()
        {
        }

        public static void sendLtv(int id)
        {
        }

        public static void addParameter(string name, string value)
        {
        }

        public static void sendEvent(string name, string action, string label, int value)
        {
        }

        public static void sendEventPurchase(string name, string action, string label, string orderId, string sku, string itemName, double price, int quantity, string currency)
        {
        }
    }
}
