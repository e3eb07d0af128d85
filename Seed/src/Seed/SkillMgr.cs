using System.Collections;
using System.Collections.Generic;

namespace Seed
{
    /// <summary>
    /// The role's skill groups as the skill screen shows them: the career's skills by group (from
    /// s_role_skill_data_info, in id order) with their runes (s_skill_rune_info), filled with the
    /// server's list. A group holds one enabled skill; a skill holds one enabled rune or itself.
    /// </summary>
    class SkillMgr
    {
        private static SkillMgr instance = null;
        public static SkillMgr Instance
        {
            get
            {
                if (instance == null)
                {
                    instance = new SkillMgr();
                    instance.Init();
                }
                return instance;
            }
        }

        /// <summary>
        /// Drops the lists, so the next skill list starts from the tables again.
        /// </summary>
        public static void DestorySkillMgr()
        {
            instance = null;
        }

        public enum SkillStateE
        {
            LOCK,
            OPEN,
            ENABLE,
        }

        public class SkillLoseInfo
        {
            public int skill_id;
            public int failednum;
        }

        public class RuneInfo
        {
            public int runeId;
            public string icon = string.Empty;
            public SkillStateE state = SkillStateE.LOCK;
        }

        public class SkillInfo
        {
            public int skillId;
            public string iconName = string.Empty;
            public SkillStateE state = SkillStateE.LOCK;
            public int enableSkillId;
            public bool isNew;
            public ArrayList runeList = new ArrayList();
        }

        public class SkillGroupInfo
        {
            public int type;
            public int enableSkillId;
            public int level;
            public int upNeedMoney;
            public int upNeedEssence;
            public bool isNew;
            public bool isOpen;
            public string icon = string.Empty;
            public ArrayList skillList = new ArrayList();
        }

        public int RuneTotalNum = 0;
        // failed rune activations by rune id; each raises the next try's odds
        public Dictionary<int, int> skillLoseInfoMap = new Dictionary<int, int>();
        public List<SkillGroupInfo> groupList = new List<SkillGroupInfo>();

        private void Init()
        {
            List<s_role_skill_data_info.s_role_skill_data_info_data> skills = s_role_skill_data_info.GetDataByQuery(new string[] { "career", "skillGroup" }, new string[] { "==", ">" }, new string[] { App.game.localUserData.Career.ToString(), "0" });
            skills.Sort((a, b) => a.id.CompareTo(b.id));
            foreach (s_role_skill_data_info.s_role_skill_data_info_data data in skills)
            {
                while (groupList.Count < data.skillGroup)
                {
                    SkillGroupInfo group = new SkillGroupInfo();
                    group.type = groupList.Count + 1;
                    groupList.Add(group);
                }
                SkillInfo skill = new SkillInfo();
                skill.skillId = data.id;
                skill.iconName = data.icon;
                skill.enableSkillId = data.id;
                List<s_skill_rune_info.s_skill_rune_info_data> runes = s_skill_rune_info.GetDataByQuery(new string[] { "skillId" }, new string[] { "==" }, new string[] { data.id.ToString() });
                runes.Sort((a, b) => a.id.CompareTo(b.id));
                foreach (s_skill_rune_info.s_skill_rune_info_data rune in runes)
                {
                    RuneInfo ri = new RuneInfo();
                    ri.runeId = rune.runeId;
                    skill.runeList.Add(ri);
                }
                groupList[data.skillGroup - 1].skillList.Add(skill);
            }
        }

        public SkillGroupInfo GetSkillGroupInfoByIndex(int index)
        {
            return groupList[index];
        }

        /// <summary>
        /// The rune's table row: its cost and odds.
        /// </summary>
        public static s_skill_rune_info.s_skill_rune_info_data GetRuneData(int runeId)
        {
            return s_skill_rune_info.GetDataByQuery(new string[] { "runeId" }, new string[] { "==" }, new string[] { runeId.ToString() })[0];
        }

        /// <summary>
        /// The odds in percent of activating a rune: the table's odds plus its raise for each failed
        /// try, at most 100.
        /// </summary>
        public int GetRuneOdds(int runeId)
        {
            s_skill_rune_info.s_skill_rune_info_data data = GetRuneData(runeId);
            int failed;
            skillLoseInfoMap.TryGetValue(runeId, out failed);
            return System.Math.Min(100, data.odds + data.oddsAdd * failed);
        }

        /// <summary>
        /// Counts a failed activation of the rune.
        /// </summary>
        public void AddRuneLose(int runeId)
        {
            int failed;
            skillLoseInfoMap.TryGetValue(runeId, out failed);
            skillLoseInfoMap[runeId] = failed + 1;
        }
    }
}
