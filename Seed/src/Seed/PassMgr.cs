namespace Seed
{
    /// <summary>
    /// The player's pass (cross gate) as the server last reported it, and the reward last
    /// received from it, both shown on the pass screen.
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

        public void Init(crossgate.CrossInfo info)
        {
            crossInfo = info;
            Show();
        }

        public void Reset(crossgate.CrossInfo info)
        {
            Init(info);
        }

        public void ShowReward(crossgate.ReceiveGateResponse response)
        {
            if (Pass.Instance != null)
            {
                Pass.Instance.rewards.Show(response.list);
            }
        }

        private void Show()
        {
            if (Pass.Instance != null)
            {
                Pass.Instance.gateLabel.text = crossInfo.gate.ToString();
                Pass.Instance.resetLabel.text = crossInfo.reset_number.ToString();
            }
        }
    }
}
