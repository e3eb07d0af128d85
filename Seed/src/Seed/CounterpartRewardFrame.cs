/*
 * Shows a chapter's three reward slots by forwarding them to the `CounterpartReward` view.
 * `CounterpartEnterFrame` sets `canAchieve` and `titleID` after opening it. The close button
 * requests the first-clear reward for `titleID` only when `canAchieve` is true, then always sends
 * a leave-room message and unregisters the frame.
 */
namespace Seed
{
    internal class CounterpartRewardFrame : GUIFrame
    {
        /// <summary>
        /// Static, so it keeps its last value until the next caller sets it.
        /// </summary>
        public static bool canAchieve = false;
        public static CounterpartRewardFrame Instance;
        public static int titleID;

        public void addReward(string leftIcon, string leftNum, string leftName, bool leftChip, string leftBg, string leftRare, string middleIcon, string middleNum, string middleName, bool middleChip, string middleBg, string middleRare, string rightIcon, string rightNum, string rightName, bool rightChip, string rightBg, string rightRare)
        {
            CounterpartReward.Instance.setRewardInfo(leftIcon, leftNum, leftName, leftChip, leftBg, leftRare, middleIcon, middleNum, middleName, middleChip, middleBg, middleRare, rightIcon, rightNum, rightName, rightChip, rightBg, rightRare);
        }

        private void close()
        {
            App.game.guiMgr.CloseFrame("CounterpartReward");
            UnRegister();
        }

        private void CounterpartReward_close(string msg)
        {
            if (canAchieve)
            {
                // `titleID` is only set when `canAchieve` is set to true.
                MsgCounterpart.RequestFirstReward(titleID);
            }
            MsgPVE.SendLeaveRoom(false);
            this.close();
        }

        public static void Register()
        {
            App.game.guiMgr.RegisterFrame<CounterpartRewardFrame>("CounterpartReward");
        }

        public override void RegisterEvents()
        {
            Instance = this;
            App.game.guiMgr.RegisterEvent("CounterpartReward_close", new GUIMgr.ButtonEvent(this.CounterpartReward_close));
        }

        public void showRewardEffect(bool show)
        {
            // Shows text 10000055 when the reward can be claimed and text 10100022 otherwise.
            string text = show ? App.game.multiLangMgr.GetText(10000055, null) : App.game.multiLangMgr.GetText(10100022, null);
            CounterpartReward.Instance.setEffectActive(show, text);
        }

        public override void UnRegisteEvents()
        {
            App.game.guiMgr.UnRegisterEvent("CounterpartReward_close");
            Instance = null;
            CounterpartReward.Instance = null;
        }

        public static void UnRegister()
        {
            App.game.guiMgr.UnRegisterFrame("CounterpartReward", false);
        }
    }
}
