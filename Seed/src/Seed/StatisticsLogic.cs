using UnityEngine;

namespace Seed
{
    /// <summary>
    /// The play session of the role in the game: which role entered and when.
    /// </summary>
    public class StatisticsLogic : LogicModel
    {
        private static StatisticsLogic instance = null;
        public static StatisticsLogic Instance
        {
            get
            {
                if (instance == null)
                {
                    instance = new StatisticsLogic();
                }
                return instance;
            }
        }

        public long roleId;
        public float enterTime;

        public StatisticsLogic()
            : base("Statistics")
        {
        }

        /// <summary>
        /// Starts the session of the role that has just entered the game.
        /// </summary>
        public void Load()
        {
            roleId = App.game.localUserData.UserID;
            enterTime = Time.realtimeSinceStartup;
        }
    }
}
