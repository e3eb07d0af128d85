// Stand-in for the Unity engine (UnityEngine): the console log. Lines go to the log callbacks
// (Application.logMessageReceived, RegisterLogCallback), and to standard error when
// Engine.LogToConsole is set.
using System;

namespace UnityEngine
{
    public enum LogType { Error = 0, Assert = 1, Warning = 2, Log = 3, Exception = 4 }

    public static class Debug
    {
        /// <summary>
        /// Always true here; in Unity the value depends on the build.
        /// </summary>
        public static bool isDebugBuild { get { return true; } }

        internal static void Write(LogType type, string text, string stack)
        {
            if (Engine.LogToConsole) Console.Error.WriteLine("[" + type + "] " + text);
            Application.Report(text, stack ?? string.Empty, type);
        }

        public static void Log(object message) { Write(LogType.Log, message == null ? "Null" : message.ToString(), null); }
        /// <summary>
        /// Every overload that takes a context object drops it.
        /// </summary>
        public static void Log(object message, Object context) { Log(message); }
        public static void LogWarning(object message) { Write(LogType.Warning, message == null ? "Null" : message.ToString(), null); }
        public static void LogWarning(object message, Object context) { LogWarning(message); }
        public static void LogError(object message) { Write(LogType.Error, message == null ? "Null" : message.ToString(), null); }
        public static void LogError(object message, Object context) { LogError(message); }
        public static void LogException(Exception e) { Write(LogType.Exception, e == null ? "Null" : e.GetType().Name + ": " + e.Message, e == null ? null : e.StackTrace); }
        public static void LogException(Exception e, Object context) { LogException(e); }
        public static void LogFormat(string format, params object[] args) { Log(string.Format(format, args)); }
        public static void LogErrorFormat(string format, params object[] args) { LogError(string.Format(format, args)); }
        public static void LogWarningFormat(string format, params object[] args) { LogWarning(string.Format(format, args)); }
        /// <summary>
        /// The Draw calls and Break do nothing; in Unity the lines show in the Scene view and Break
        /// pauses the Editor.
        /// </summary>
        public static void DrawLine(Vector3 start, Vector3 end) { }
        public static void DrawLine(Vector3 start, Vector3 end, Color color) { }
        public static void DrawLine(Vector3 start, Vector3 end, Color color, float duration) { }
        public static void DrawRay(Vector3 start, Vector3 dir) { }
        public static void DrawRay(Vector3 start, Vector3 dir, Color color) { }
        public static void Break() { }
    }
}
