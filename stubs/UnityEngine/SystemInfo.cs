// Stand-in for the Unity engine (UnityEngine): SystemInfo, read from this machine and the .NET
// runtime.
using System;
using System.Runtime.InteropServices;

namespace UnityEngine
{
    public static class SystemInfo
    {
        public static string deviceModel { get { return Environment.MachineName; } }
        /// <summary>A stable id of this machine and user.</summary>
        public static string deviceUniqueIdentifier { get { return (Environment.MachineName + "-" + Environment.UserName).ToLowerInvariant(); } }
        public static string operatingSystem { get { return RuntimeInformation.OSDescription; } }
        public static string processorType { get { return RuntimeInformation.ProcessArchitecture.ToString(); } }
        public static int systemMemorySize { get { return (int)(GC.GetGCMemoryInfo().TotalAvailableMemoryBytes >> 20); } }
    }
}
