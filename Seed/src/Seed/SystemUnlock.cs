namespace Seed
{
    /// <summary>
    /// Guide ids whose completion unlocks a system (see GuideMgr.ComplatedGuide).
    /// </summary>
    class SystemUnlock
    {
        // completing guide step 1 replaces the starter skills with the role's own
        public const int BattleSkill = 1;
    }
}
