namespace Seed
{
    /// <summary>
    /// The player's pass (cross gate) as the server last reported it, and the reward last
    /// received from it.
    /// </summary>
    class PassMgr
    {
        private static PassMgr instance;

        public static PassMgr Instance
        {
            get
            {
                if (instance == null)
                {
                    instance = new PassMgr();
                }
                return instance;
            }
        }

        public crossgate.CrossInfo crossInfo;
        public crossgate.ReceiveGateResponse reward;

        public void Init(crossgate.CrossInfo info)
        {
            crossInfo = info;
        }

        public void Reset(crossgate.CrossInfo info)
        {
            crossInfo = info;
        }

        public void ShowReward(crossgate.ReceiveGateResponse response)
        {
            reward = response;
        }
    }
}
