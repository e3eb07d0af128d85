using System.Collections.Generic;

namespace Seed
{
    /// <summary>
    /// Activity state kept for the screens.
    /// </summary>
    class ActivityModel
    {
        private static ActivityModel instance = null;
        public static ActivityModel Instance
        {
            get
            {
                if (instance == null)
                {
                    instance = new ActivityModel();
                }
                return instance;
            }
        }

        /// <summary>
        /// The role's achievement rewards that wait to be claimed (item ids).
        /// </summary>
        public List<int> ItemRoleAchieveRewardList = new List<int>();
    }
}
