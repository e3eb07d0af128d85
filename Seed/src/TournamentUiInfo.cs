/*
 * Plain data holders for the tournament screen: ranking rows, daily reward button states, two-item
 * rank rewards, and reward rows keyed by a rank range.
 */
using System;

public class TournamentUIInfo
{
    public class RankInfo
    {
        public string name = string.Empty;
        public int rankIndex;
        public string winrate = string.Empty;
        public int integral;
    }

    public class DayReward
    {
        public enum Type : int//按钮状态
        {
            cantGet,//无法领取
            canGet,//可领取
            geted,//已完成
        }

        public Type type;
        public string name = string.Empty;
    }

    public class RankReward
    {
        public int r1Numb;
        public int r2Numb;
        public string r1Icon = string.Empty;
        public string r2Icon = string.Empty;
    }

    public class RewardRankItem
    {
        /// <summary>
        /// tIndex and bIndex bound the rank range that TournamentRankRewardListItem shows as one
        /// rank or as "t-b".
        /// </summary>
        public int tIndex;
        public int bIndex;
        public RankReward reward = new RankReward();
        public string titleName = string.Empty;
    }
}
