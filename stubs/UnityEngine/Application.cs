// Stand-in for the Unity engine (UnityEngine): Application. The host sets the data paths with
// Engine-side SetPaths; LoadLevel loads an empty level at the end of the frame.
using System;
using System.Collections.Generic;

namespace UnityEngine
{
    public enum RuntimePlatform
    {
        OSXEditor = 0, OSXPlayer = 1, WindowsPlayer = 2, WindowsEditor = 7, IPhonePlayer = 8,
        Android = 11, LinuxPlayer = 13, LinuxEditor = 16, WebGLPlayer = 17
    }
    public enum NetworkReachability { NotReachable = 0, ReachableViaCarrierDataNetwork = 1, ReachableViaLocalAreaNetwork = 2 }
    public enum ThreadPriority { Low = 0, BelowNormal = 1, Normal = 2, High = 4 }

    public static class Application
    {
        public delegate void LogCallback(string condition, string stackTrace, LogType type);

        static string data = ".", persistent = ".", streaming = ".", temporary = ".";
        static int level;
        static string levelName = string.Empty;
        static readonly List<LogCallback> callbacks = new List<LogCallback>();
        static LogCallback registered;

        /// <summary>The host's part: where the game's data, saved files and streaming assets are.</summary>
        public static void SetPaths(string dataPath, string persistentDataPath, string streamingAssetsPath)
        {
            data = dataPath; persistent = persistentDataPath; streaming = streamingAssetsPath; temporary = persistentDataPath;
        }

        public static string dataPath { get { return data; } }
        public static string persistentDataPath { get { return persistent; } }
        public static string streamingAssetsPath { get { return streaming; } }
        public static string temporaryCachePath { get { return temporary; } }
        /// <summary>
        /// These values are fixed in this stub: always LinuxPlayer, never the editor, and always
        /// playing, whereas Unity reports the real runtime.
        /// </summary>
        public static RuntimePlatform platform { get { return RuntimePlatform.LinuxPlayer; } }
        public static bool isEditor { get { return false; } }
        public static bool isPlaying { get { return true; } }
        public static bool isMobilePlatform { get { return false; } }
        public static bool runInBackground { get; set; }
        public static int targetFrameRate { get; set; } = -1;
        public static string version { get { return "1.0"; } }
        public static string unityVersion { get { return "4.7.2"; } }
        public static string bundleIdentifier { get { return "game.client"; } }
        public static SystemLanguage systemLanguage { get { return SystemLanguage.English; } }
        public static NetworkReachability internetReachability { get { return NetworkReachability.ReachableViaLocalAreaNetwork; } }
        public static ThreadPriority backgroundLoadingPriority { get; set; }
        public static int loadedLevel { get { return level; } }
        public static string loadedLevelName { get { return levelName; } }
        public static bool isLoadingLevel { get; private set; }

        public static void LoadLevel(int index) { Engine.RequestLevel(index); }
        public static void LoadLevel(string name) { Engine.RequestLevel(name); }
        public static AsyncOperation LoadLevelAsync(int index) { return Engine.RequestLevelAsync(index); }
        public static AsyncOperation LoadLevelAsync(string name) { return Engine.RequestLevelAsync(name); }
        /// <summary>
        /// LoadLevelAdditive does nothing in this stub, and LoadLevelAdditiveAsync returns an
        /// already finished operation, unlike Unity, which adds the level's objects to the scene.
        /// </summary>
        public static void LoadLevelAdditive(string name) { }
        public static AsyncOperation LoadLevelAdditiveAsync(string name) { AsyncOperation op = new AsyncOperation(); op.Finish(); return op; }

        internal static void SetLevel(object l)
        {
            // A level loaded by name always reports loadedLevel 1 in this stub, unlike Unity,
            // which reports its build index.
            if (l is int i) { level = i; levelName = i.ToString(); }
            else { levelName = (string)l; level = 1; }
        }
        internal static void ResetLevel() { level = 0; levelName = string.Empty; callbacks.Clear(); registered = null; }

        public static void Quit() { Engine.QuitRequested = true; }
        /// <summary>
        /// OpenURL only logs the address and CaptureScreenshot writes nothing, unlike Unity, which
        /// opens the address and saves an image.
        /// </summary>
        public static void OpenURL(string url) { Debug.Log("OpenURL " + url); }
        public static void CaptureScreenshot(string filename) { }

        public static event LogCallback logMessageReceived
        {
            add { callbacks.Add(value); }
            remove { callbacks.Remove(value); }
        }
        /// <summary>The one old-style callback; it does not touch logMessageReceived's listeners.</summary>
        public static void RegisterLogCallback(LogCallback handler) { registered = handler; }
        public static void RegisterLogCallbackThreaded(LogCallback handler) { RegisterLogCallback(handler); }

        internal static void Report(string text, string stack, LogType type)
        {
            if (registered != null) registered(text, stack, type);
            foreach (LogCallback cb in callbacks.ToArray()) cb(text, stack, type);
        }
    }

    public enum SystemLanguage { Chinese = 6, English = 10, French = 14, German = 15, Japanese = 22, Korean = 23, ChineseSimplified = 40, ChineseTraditional = 41, Unknown = 42 }
}
