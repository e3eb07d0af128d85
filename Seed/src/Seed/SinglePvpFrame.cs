using UnityEngine;

namespace Seed
{
    /// <summary>
    /// The single arena screen ("SinglePvp"): the player's league and the next, the league's
    /// rewards, the ranking, and the match button. Its award button takes the day's artifact reward
    /// of the single arena, after which the award shows as taken.
    /// </summary>
    class SinglePvpFrame : GUIFrame
    {
        public static SinglePvpFrame Instance = null;

        /// <summary>
        /// The player's league points.
        /// </summary>
        public int score;
        private bool canMatch;

        public static void Register()
        {
            App.game.guiMgr.RegisterFrame<SinglePvpFrame>("SinglePvp");
        }

        public override void RegisterEvents()
        {
            Instance = this;
            App.game.guiMgr.RegisterEvent("SinglePvp_Award", msg => MsgWeapon.ReceiveDailyReward((int)RewardType.Single));
            App.game.guiMgr.RegisterEvent("SinglePvp_Match", SinglePvp_Match);
            App.game.guiMgr.RegisterEvent("SinglePvp_Reward", msg => SinglePvpRewardFrame.Register());
            App.game.guiMgr.RegisterCloseEvent("SinglePvp", msg => App.game.guiMgr.UnRegisterFrame("SinglePvp"));
        }

        public override void UnRegisteEvents()
        {
            Instance = null;
            App.game.guiMgr.UnRegisterEvent("SinglePvp_Award");
            App.game.guiMgr.UnRegisterEvent("SinglePvp_Match");
            App.game.guiMgr.UnRegisterEvent("SinglePvp_Reward");
            App.game.guiMgr.UnRegisterCloseEvent("SinglePvp");
        }

        /// <summary>
        /// With no fight left today the match button shows greyed and does nothing.
        /// </summary>
        public void Init(pvp.SinglePvpResponse res)
        {
            SinglePvp view = SinglePvp.Instance;
            score = res.score;
            canMatch = res.times > 0;
            s_league_info.s_league_info_data cur = CommonTools.GetLeagueInfo(res.score);
            view.SetRankInfo(0, App.game.multiLangMgr.GetText(cur.name), cur.icon, res.score.ToString());
            s_league_info.s_league_info_data next = s_league_info.GetDataById(cur.id + 1);
            view.HasNextRank(next != null);
            if (next != null)
            {
                view.SetRankInfo(1, App.game.multiLangMgr.GetText(next.name), next.icon, next.integralMin.ToString());
            }
            ShowRewards(cur, view.SetRewardInfo);
            view.curName.text = App.game.localUserData.Nickname;
            view.curRank.text = res.rank.ToString();
            view.CanAward.localScale = res.award ? Vector3.one : Vector3.zero;
            view.NoCanAward.localScale = res.award ? Vector3.zero : Vector3.one;
            view.SetMatch(canMatch);
            view.singlePvpRankItems.CreateItems(res.ranks.Count);
            for (int i = 0; i < res.ranks.Count; i++)
            {
                SinglePvpRankItem item = view.singlePvpRankItems.GetSinglePvpRankItem(i);
                item.Name = res.ranks[i].name;
                item.Level = "Lv." + res.ranks[i].level;
                item.SetRank(i + 1);
            }
        }

        /// <summary>
        /// Hands each reward of a league (drop packets "type,id,count") to show(index, icon, count).
        /// </summary>
        public static void ShowRewards(s_league_info.s_league_info_data league, System.Action<int, string, string> show)
        {
            string[] drops = league.reward.Split(',');
            for (int i = 0; i < drops.Length; i++)
            {
                string[] drop = CommonTools.GetDropPacketData(int.Parse(drops[i])).Split(',');
                show(i, CommonTools.GetPackageResIconName(int.Parse(drop[0]), int.Parse(drop[1])), drop[2]);
            }
        }

        private void SinglePvp_Match(string msg)
        {
            if (canMatch)
            {
                MsgPVP.SendSingleStartMatch(true, false);
            }
        }

        public void ResponseGetReward()
        {
            SinglePvp.Instance.CanAward.localScale = Vector3.zero;
            SinglePvp.Instance.NoCanAward.localScale = Vector3.one;
        }
    }
}
