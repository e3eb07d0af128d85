// Stand-in for the Unity engine (UnityEngine): the clock, which advances by a fixed step per frame
// so that runs repeat exactly.
namespace UnityEngine
{
    public static class Time
    {
        static float now, delta;
        static int frames;

        /// <summary>
        /// In this stub time grows by the unscaled step and ignores timeScale, whereas Unity's
        /// Time.time is scaled.
        /// </summary>
        public static float time { get { return now; } }
        public static float deltaTime { get { return delta * timeScale; } }
        public static float unscaledDeltaTime { get { return delta; } }
        public static float unscaledTime { get { return now; } }
        public static float realtimeSinceStartup { get { return now; } }
        public static float timeSinceLevelLoad { get { return now; } }
        public static float fixedDeltaTime { get; set; } = 0.02f;
        public static float fixedTime { get { return now; } }
        public static float smoothDeltaTime { get { return delta; } }
        public static float timeScale { get; set; } = 1f;
        public static int frameCount { get { return frames; } }

        internal static void Advance(float step) { frames++; delta = step; now += step; }
        internal static void Reset() { now = 0; delta = 0; frames = 0; timeScale = 1f; }
    }
}
