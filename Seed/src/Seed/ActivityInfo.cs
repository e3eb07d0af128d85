/*
 * Pairs an activity's order number with its raw JSON text so activities can be sorted.
 */
namespace Seed
{
    public class ActivityInfo
    {
        public ActivityInfo(int id, string str)
        {
            this.orderID = id;
            this.js = str;
        }

        public int orderID;

        public string js;
    }
}
