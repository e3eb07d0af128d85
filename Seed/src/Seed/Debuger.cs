using UnityEngine;

namespace Seed
{
    /// <summary>
    /// The game's log. Plain lines go out only in debug builds; warnings and errors always.
    /// </summary>
    class Debuger
    {
        private static bool enableLog = true;

        public static void JudgeDebug()
        {
            enableLog = Application.isEditor || Debug.isDebugBuild;
        }

        public static void Log(object message)
        {
            if (enableLog)
            {
                Debug.Log(message);
            }
        }

        public static void LogWarning(object message)
        {
            Debug.LogWarning(message);
        }

        public static void LogError(object message)
        {
            Debug.LogError(message);
        }
    }
}
