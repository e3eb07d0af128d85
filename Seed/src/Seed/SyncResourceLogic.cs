/*
 * Keeps the newest value the server sent for each resource id in one lazily made instance; Sync
 * overwrites the entry and logs it.
 */
using System.Collections.Generic;

namespace Seed
{
    /// <summary>
    /// The latest total of each resource the server syncs, by resource id.
    /// </summary>
    public class SyncResourceLogic : LogicModel
    {
        private static SyncResourceLogic instance = null;
        public static SyncResourceLogic Instance
        {
            get
            {
                if (instance == null)
                {
                    instance = new SyncResourceLogic();
                }
                return instance;
            }
        }

        private Dictionary<int, long> resources = new Dictionary<int, long>();

        public SyncResourceLogic()
            : base("SyncResource")
        {
        }

        public void Sync(int resourceId, long value, int change, shared.SyncSource from)
        {
            // The indexer adds a new id or overwrites the old total; change and from are only
            // logged.
            resources[resourceId] = value;
            Debuger.Log("SyncResource " + resourceId + " = " + value + " (" + change + ", " + from + ")");
        }
    }
}
