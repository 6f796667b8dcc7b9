/*
 * Formats module-tagged log messages and routes them by severity, either to a registered callback
 * or to the Unity console. A global flag turns all output off.
 */
using System;
using UnityEngine;

public static class Debuger
{
    public static bool enable = true;

    private static void LogFormat(LogType type, string module, string format, params object[] args)
    {
        // When disabled, returns before formatting, so string.Format is never called.
        if (enable == false) return;

        // Example: module "Common", format "x={0}" and argument 5 give "[Common] x=5".
        var log = "[" + module + "] " + string.Format(format, args);
        // A set callback replaces console output entirely rather than adding to it.
        if (LogCallback != null)
        {
            LogCallback.Invoke(type, log);
        }
        else
        {
            switch (type)
            {
                case LogType.Error:
                    UnityEngine.Debug.LogError(log);
                    break;
                case LogType.Warning:
                    UnityEngine.Debug.LogWarning(log);
                    break;
                case LogType.Log:
                    UnityEngine.Debug.Log(log);
                    break;
                // Other log types, such as Assert and Exception, are dropped when no callback is
                // set.
                default:
                    break;
            }
        }
    }

    public static void Log(string module, string format, params object[] log)
    {
        LogFormat(LogType.Log, module, format, log);
    }

    public static void Error(string module, string format, params object[] log)
    {
        LogFormat(LogType.Error, module, format, log);
    }

    public static void Warning(string module, string format, params object[] log)
    {
        LogFormat(LogType.Warning, module, format, log);
    }

    public static Action<LogType, string> LogCallback = null;
}
