using System;

namespace Seed
{
    /// <summary>
    /// The game's clock. While the app is paused it notes the time, and on resume it tells the
    /// screens that count down how long the pause lasted.
    /// </summary>
    class TimeMgr
    {
        public delegate void TimePausedEvent(TimeSpan pausedTime);

        private TimePausedEvent pausedEvents;
        private DateTime pausedAt;
        private bool paused;

        public DateTime DtResult
        {
            get { return DateTime.Now; }
        }

        public void Start()
        {
        }

        public void Update()
        {
        }

        public void Shutdown()
        {
            pausedEvents = null;
        }

        /// <summary>
        /// Entering the game starts with no countdown listening.
        /// </summary>
        public void InitTimeEvent()
        {
            pausedEvents = null;
        }

        public void RegisterTimePausedEvent(TimePausedEvent e)
        {
            pausedEvents += e;
        }

        public void UnRegisterTimePausedEvent(TimePausedEvent e)
        {
            pausedEvents -= e;
        }

        public void Pause(bool flag)
        {
            if (flag)
            {
                pausedAt = DtResult;
                paused = true;
            }
            else if (paused)
            {
                paused = false;
                if (pausedEvents != null)
                {
                    pausedEvents(DtResult - pausedAt);
                }
            }
        }

        public bool NowEarlierThanIt(DateTime time)
        {
            return DtResult < time;
        }

        /// <summary>
        /// A server time stamp, in seconds since 1970 (UTC), as local time.
        /// </summary>
        public static DateTime FormatStamp(long stamp)
        {
            return DateTimeOffset.FromUnixTimeSeconds(stamp).LocalDateTime;
        }

        public static long TransTimeSpanToSeconds(TimeSpan span)
        {
            return (long)span.TotalSeconds;
        }

        /// <summary>
        /// E.g. 3725 seconds with ":" gives "01:02:05".
        /// </summary>
        public static string SecondToHHMMSS(int seconds, string separator)
        {
            if (seconds < 0)
            {
                seconds = 0;
            }
            return (seconds / 3600).ToString("00") + separator + (seconds % 3600 / 60).ToString("00") + separator + (seconds % 60).ToString("00");
        }
    }
}
