// Stand-in for the Unity engine: application settings, paths and the log event.
using System;
using System.IO;

namespace UnityEngine
{
    public static class Application
    {
        public delegate void LogCallback(string condition, string stackTrace, LogType type);

        /// <summary>
        /// Raised by every Debug.Log, LogWarning and LogError, on the thread that logs.
        /// </summary>
        public static event LogCallback logMessageReceivedThreaded;

        public static bool runInBackground { get; set; }

        public static int targetFrameRate { get; set; } = -1;

        public static string streamingAssetsPath
        {
            get { return Path.Combine(AppContext.BaseDirectory, "StreamingAssets"); }
        }

        /// <summary>
        /// A writable folder beside the program, created when first read.
        /// </summary>
        public static string persistentDataPath
        {
            get
            {
                string path = Path.Combine(AppContext.BaseDirectory, "PersistentData");
                Directory.CreateDirectory(path);
                return path;
            }
        }

        internal static void Log(string condition, string stackTrace, LogType type)
        {
            logMessageReceivedThreaded?.Invoke(condition, stackTrace, type);
        }

        internal static void Clear()
        {
            logMessageReceivedThreaded = null;
        }
    }
}
