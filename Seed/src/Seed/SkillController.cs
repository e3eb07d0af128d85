using System.Collections.Generic;

namespace Seed
{
    /// <summary>
    /// An actor's skills in a fight: when each can be used again.
    /// </summary>
    class SkillController
    {
        /// <summary>
        /// Skill id to the seconds left before it can be used again.
        /// </summary>
        public Dictionary<int, float> coolTimes = new Dictionary<int, float>();

        /// <summary>
        /// Every skill is ready again, as after a revive.
        /// </summary>
        public void ResetSkillControl()
        {
            coolTimes.Clear();
        }
    }
}
