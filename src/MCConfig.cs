using System;
using System.IO;

/// <summary>
/// The lines of McConfig.txt, kept as they are.
/// </summary>
public static class MCConfig
{
    public static string[] lines = new string[0];

    public static void LoadMicConfig(string path)
    {
        try
        {
            lines = File.ReadAllLines(path);
        }
        catch (Exception e)
        {
            Debuger.Warning(DebugLogEnum.COMMON, "McConfig读取失败: {0}", e.Message);
        }
    }
}
