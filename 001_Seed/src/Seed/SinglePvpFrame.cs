using UnityEngine;

namespace Seed
{
    /// <summary>
    /// The single arena screen ("SinglePvp"): its award button takes the day's artifact reward of
    /// the single arena, after which the award shows as taken.
    /// </summary>
    class SinglePvpFrame : GUIFrame
    {
        public static SinglePvpFrame Instance = null;

        public static void Register()
        {
            App.game.guiMgr.RegisterFrame<SinglePvpFrame>("SinglePvp");
        }

        public override void RegisterEvents()
        {
            Instance = this;
            App.game.guiMgr.RegisterEvent("SinglePvp_Award", msg => MsgWeapon.ReceiveDailyReward((int)RewardType.Single));
            App.game.guiMgr.RegisterCloseEvent("SinglePvp", msg => App.game.guiMgr.UnRegisterFrame("SinglePvp"));
        }

        public override void UnRegisteEvents()
        {
            Instance = null;
            App.game.guiMgr.UnRegisterEvent("SinglePvp_Award");
            App.game.guiMgr.UnRegisterCloseEvent("SinglePvp");
        }

        public void ResponseGetReward()
        {
            SinglePvp.Instance.CanAward.localScale = Vector3.zero;
            SinglePvp.Instance.NoCanAward.localScale = Vector3.one;
        }
    }
}
