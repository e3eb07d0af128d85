using System.Collections.Generic;

namespace Seed
{
    /// <summary>
    /// The tutorial's state: the guide ids the role has completed (from the server), and whether
    /// a guide is running now.
    /// </summary>
    class GuideMgr
    {
        public Dictionary<int, int> ComplatedGuide = new Dictionary<int, int>();
        public bool isProcessing = false;

        public void Start()
        {
        }

        public void Update()
        {
        }

        public void Shutdown()
        {
            Reset();
        }

        public void Reset()
        {
            ComplatedGuide.Clear();
            isProcessing = false;
        }

        /// <summary>
        /// Called when the main city shows. The guide table holds only the guide ids, not the
        /// screens a step points at, so no guide screen opens by itself.
        /// </summary>
        public void AutoDisplayFrame()
        {
        }
    }
}
