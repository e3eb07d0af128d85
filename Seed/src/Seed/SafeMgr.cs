namespace Seed
{
    /// <summary>
    /// Guards the running game; deviceSpeed watches the device's clock once the game is entered.
    /// </summary>
    class SafeMgr
    {
        public DeviceSpeed deviceSpeed = new DeviceSpeed();

        public void Start()
        {
        }

        public void Update()
        {
        }

        public void Pause(bool flag)
        {
        }

        public void Shutdown()
        {
        }
    }

    class DeviceSpeed
    {
        public System.DateTime checkBegin;
        public float gameTimeBegin;

        /// <summary>
        /// Notes the real and the game clock to compare later.
        /// </summary>
        public void BeginToCheck()
        {
            checkBegin = System.DateTime.Now;
            gameTimeBegin = UnityEngine.Time.realtimeSinceStartup;
        }
    }
}
