namespace Seed
{
    /// <summary>
    /// Local notifications of the device; there is no notification service here to post to.
    /// </summary>
    class LocalPushMgr
    {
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
}
