using System.Collections.Generic;
using UnityEngine;

namespace Seed
{
    /// <summary>
    /// Lights an activity's menu tip (menu info number 1) once its wait is over, e.g. when the
    /// bounty list can be challenged again after its cooldown.
    /// </summary>
    class BattleActivityLogic : LogicModel
    {
        private static BattleActivityLogic instance = null;

        public static BattleActivityLogic Instance
        {
            get
            {
                if (instance == null)
                {
                    instance = new BattleActivityLogic();
                }
                return instance;
            }
        }

        /// <summary>
        /// Seconds left before each waiting activity's tip lights.
        /// </summary>
        private Dictionary<string, float> waits = new Dictionary<string, float>();

        public BattleActivityLogic()
            : base("BattleActivity")
        {
        }

        /// <summary>
        /// The tip of activity name lights after seconds (at the next update for 0); replace
        /// starts a wait already running again, else that wait goes on.
        /// </summary>
        public void AddTip(string name, int seconds, bool replace)
        {
            if (waits.ContainsKey(name) && !replace)
            {
                return;
            }
            waits[name] = seconds;
            App.game.localUserData.menuMgr.SetMenuInfoNum(name, 0);
        }

        public void RemoveTip(string name)
        {
            waits.Remove(name);
            App.game.localUserData.menuMgr.SetMenuInfoNum(name, 0);
        }

        public override void Update()
        {
            foreach (string name in new List<string>(waits.Keys))
            {
                waits[name] -= Time.deltaTime;
                if (waits[name] <= 0f)
                {
                    waits.Remove(name);
                    App.game.localUserData.menuMgr.SetMenuInfoNum(name, 1);
                }
            }
        }

        public override void Shutdown()
        {
            waits.Clear();
            instance = null;
        }
    }
}
