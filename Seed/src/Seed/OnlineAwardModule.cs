using UnityEngine;

namespace Seed
{
    /// <summary>
    /// The countdown to the next online award, which the server gives with the menus.
    /// </summary>
    class OnlineAwardModule
    {
        private static OnlineAwardModule instance = null;
        public static OnlineAwardModule Instance
        {
            get
            {
                if (instance == null)
                {
                    instance = new OnlineAwardModule();
                }
                return instance;
            }
        }

        private int countdownSeconds = 0;
        private float startTime = 0f;

        public void SetCountdownSeconds(int seconds)
        {
            countdownSeconds = seconds;
        }

        public void StartCountdown()
        {
            startTime = Time.time;
        }

        /// <summary>
        /// The time left as "mm:ss", "00:00" once the award is due.
        /// </summary>
        public string GetLeftTime()
        {
            int left = System.Math.Max(0, countdownSeconds - (int)(Time.time - startTime));
            return string.Format("{0:D2}:{1:D2}", left / 60, left % 60);
        }
    }
}
