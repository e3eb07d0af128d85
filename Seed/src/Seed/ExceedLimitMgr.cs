using System.Collections.Generic;

namespace Seed
{
    /// <summary>
    /// What the server told of the exceed-limit challenge: the ranking, the damage list, the pets,
    /// the boss, the attacks left of the day's total (config "boss_oneplayer_attack_times"), the
    /// seconds left and the player's own row. Clear empties it before the next entry.
    /// </summary>
    class ExceedLimitMgr
    {
        private static ExceedLimitMgr instance = null;

        public static ExceedLimitMgr Instance
        {
            get
            {
                if (instance == null)
                {
                    instance = new ExceedLimitMgr();
                }
                return instance;
            }
        }

        public List<ExceedLimitRankInfo> rankInfoL = new List<ExceedLimitRankInfo>();
        public List<ExceedLimitHurtInfo> hurtInfoL = new List<ExceedLimitHurtInfo>();
        public List<ExceedLimitPetInfo> petInfoL = new List<ExceedLimitPetInfo>();
        public ExceedLimitRankInfo useInfo = new ExceedLimitRankInfo();
        public int bossID;
        public int attckNumTotal;
        public int remainAttckNum;
        public int remainTime;

        public ExceedLimitMgr()
        {
            attckNumTotal = int.Parse(SysDef.GetConfig("boss_oneplayer_attack_times"));
        }

        public void Clear()
        {
            rankInfoL.Clear();
            hurtInfoL.Clear();
            petInfoL.Clear();
            useInfo = new ExceedLimitRankInfo();
        }
    }
}
