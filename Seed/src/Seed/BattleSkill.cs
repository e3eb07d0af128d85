namespace Seed
{
    /// <summary>
    /// One battle skill slot of the local role: the skill, its cost and its energy and cooldown
    /// while fighting. Id -1 marks an empty slot.
    /// </summary>
    class BattleSkill
    {
        public int Id = -1;
        public int level = 0;
        public SkillCostTypeE CostType = SkillCostTypeE.Null;
        public int CostVal = 0;
        public int CostMp = 0;
        public int EnergyMax = 0;
        public int EnergyInterval = 0;
        public int DurationMp = 0;
        public string ShowIcon = string.Empty;
        public float CoolTime = 0;
        public float CurEnergy = 0;
        public bool IsCool = false;
    }
}
