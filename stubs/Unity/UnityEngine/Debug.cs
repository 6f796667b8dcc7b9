// Stand-in for the Unity engine: the console log.
using System;

namespace UnityEngine
{
    public enum LogType
    {
        Error,
        Warning,
        Log
    }

    /// <summary>
    /// Prints to stdout (errors and warnings prefixed) and raises
    /// Application.logMessageReceivedThreaded; safe from any thread.
    /// </summary>
    public static class Debug
    {
        public static bool developerConsoleEnabled { get; set; }

        public static void Log(object message)
        {
            Write(LogType.Log, "", message);
        }

        public static void LogWarning(object message)
        {
            Write(LogType.Warning, "Warning: ", message);
        }

        public static void LogError(object message)
        {
            Write(LogType.Error, "Error: ", message);
        }

        private static void Write(LogType type, string prefix, object message)
        {
            string condition = message == null ? "Null" : message.ToString();
            Console.WriteLine(prefix + condition);
            Application.Log(condition, "", type);
        }
    }
}
