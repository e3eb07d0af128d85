/*
 * Drives the new player gift frame. Register adds the frame to the GUI manager and shows it.
 * RegisterEvents binds its buttons and close event and publishes Instance, and UnRegisteEvents
 * undoes both. setRewardInfo and setButtonValue fill the view held by NewPackage.Instance from the
 * activity data and the server's button state. The receive and recharge buttons only send payment
 * requests, and closing also unregisters the frame and shows the activity list again if it is
 * open.
 */
using Boomlagoon.JSON;

namespace Seed
{
    /// <summary>
    /// The new player gift ("NewPackage"), given after the first recharge: the rewards of the
    /// activity activityID ("package": [type, id, count] entries) and the button the server's
    /// state allows: recharge first (GO), take (RECEIVE) or taken (ALREADY).
    /// </summary>
    class NewPackageFrame : GUIFrame
    {
        /// <summary>
        /// Null whenever the frame's events are not registered. It is set and cleared only by
        /// RegisterEvents and UnRegisteEvents.
        /// </summary>
        public static NewPackageFrame Instance = null;
        /// <summary>
        /// Must be set before setRewardInfo runs, because it picks which NEW_GIFT activity's JSON
        /// is read.
        /// </summary>
        public static int activityID;

        public static void Register()
        {
            App.game.guiMgr.RegisterFrame<NewPackageFrame>("NewPackage");
            App.game.guiMgr.ShowFrame("NewPackage", false);
        }

        public override void RegisterEvents()
        {
            Instance = this;
            App.game.guiMgr.RegisterEvent("NewPackage_Receive", NewPackage_Receive);
            App.game.guiMgr.RegisterEvent("NewPackage_Recharge", NewPackage_Recharge);
            App.game.guiMgr.RegisterCloseEvent("NewPackage", NewPackage_Close);
        }

        public override void UnRegisteEvents()
        {
            Instance = null;
            App.game.guiMgr.UnRegisterEvent("NewPackage_Receive");
            App.game.guiMgr.UnRegisterEvent("NewPackage_Recharge");
            App.game.guiMgr.UnRegisterCloseEvent("NewPackage");
        }

        public void setRewardInfo()
        {
            string json = MsgActivities.getJasonAryByType((int)gift.ActivityType.NEW_GIFT, activityID);
            string rewards = string.Empty;
            if (json != null)
            {
                JSONArray package = JSONObject.Parse(json).GetArray("package");
                // A missing "package" array leaves rewards empty and shows no reward lines.
                for (int i = 0; package != null && i < package.Length; i++)
                {
                    JSONArray entry = JSONArray.Parse(package[i].ToString());
                    // int.Parse throws if the type or id entry is not numeric, which stops the
                    // loop partway.
                    int type = int.Parse(entry[0].Str);
                    int id = int.Parse(entry[1].Str);
                    // For an entry such as [1, 5, 10], this appends the resource name for type 1
                    // and id 5, then " x10" and a newline. TrimEnd below removes the final
                    // newline.
                    rewards += CommonTools.GetPackageResName(type, id) + " x" + entry[2].Str + "\n";
                }
            }
            NewPackage.Instance.rewardLab.text = rewards.TrimEnd('\n');
        }

        public void setButtonValue(gift.ActivityButton button)
        {
            // Exactly one of the three is shown for GO, RECEIVE or ALREADY. Any other button value
            // hides all three.
            NewPackage.Instance.rechargeBtn.SetActive(button == gift.ActivityButton.GO);
            NewPackage.Instance.receiveBtn.SetActive(button == gift.ActivityButton.RECEIVE);
            NewPackage.Instance.receivedMark.SetActive(button == gift.ActivityButton.ALREADY);
        }

        public void CloseUI()
        {
            NewPackage_Close(string.Empty);
        }

        private void NewPackage_Receive(string msg)
        {
            MsgPayment.GetFirstRechargeReward();
        }

        private void NewPackage_Recharge(string msg)
        {
            MsgPayment.RequestFirstRechargeList();
        }

        private void NewPackage_Close(string msg)
        {
            App.game.guiMgr.CloseFrame("NewPackage");
            // The frame is unregistered as well as closed, so Register has to run again before it
            // can be shown.
            App.game.guiMgr.UnRegisterFrame("NewPackage", false);
            if (ActivityListFrame.Instance != null)
            {
                ActivityListFrame.Instance.showFrame(true);
            }
        }
    }
}
