/*
 * Holds the match server address. ServerIP stays null until LoadConfig finds a non-blank line, and
 * it keeps its previous value if the file cannot be read or has only blank lines. Read errors are
 * caught and logged as a warning rather than thrown.
 */
using System;
using System.IO;
using UnityEngine;

/// <summary>
/// The match server address, read from StreamingAssets/Config/ServerIPConfig.txt (its first
/// non-empty line).
/// </summary>
public class ServerIPConfig
{
    private static ServerIPConfig s_instance = new ServerIPConfig();
    public static ServerIPConfig Instance { get { return s_instance; } }

    public string ServerIP;

    public void LoadConfig()
    {
        string path = Path.Combine(Application.streamingAssetsPath, "Config/ServerIPConfig.txt");
        try
        {
            foreach (string line in File.ReadAllLines(path))
            {
                if (line.Trim().Length > 0)
                {
                    ServerIP = line.Trim();
                    break;
                }
            }
        }
        catch (Exception e)
        {
            Debuger.Warning(DebugLogEnum.COMMON, "服务器IP配置读取失败: {0}", e.Message);
        }
    }
}
