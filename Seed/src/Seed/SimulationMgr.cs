/*
 * Holds the one SinglePveData of the single-player stage, reachable through the field or the
 * read-only SinglePveDataIns property. It also offers the lifecycle hooks Start, Update, OnGUI,
 * Pause(flag) and Shutdown.
 */
namespace Seed
{
    /// <summary>
    /// Runs the single-player stage on the client.
    /// </summary>
    class SimulationMgr
    {
        public SinglePveData singlePveData = new SinglePveData();

        public SinglePveData SinglePveDataIns
        {
            get { return singlePveData; }
        }

        public void Start()
        {
        }

        public void Update()
        {
        }

        public void OnGUI()
        {
        }

        public void Pause(bool flag)
        {
        }

        public void Shutdown()
        {
        }
    }
}
