using Boomlagoon.JSON;

namespace Seed
{
    /// <summary>
    /// Questions about the activities the server listed.
    /// </summary>
    class ActivityHelper
    {
        /// <summary>
        /// True when the listed activity of this id runs now (server time within its dates).
        /// </summary>
        public static bool IsOpen(int id)
        {
            int type;
            if (!ActivityListFrame.activityInfo.TryGetValue(id, out type))
            {
                return false;
            }
            string text = MsgActivities.getJasonAryByType(type, id);
            if (text == null)
            {
                return false;
            }
            JSONObject activity = JSONObject.Parse(text);
            long now = MsgActivities.currentTime;
            return now >= (long)activity.GetNumberOrStr("begin_date") && now <= (long)activity.GetNumberOrStr("end_date");
        }
    }
}
