/*
 * Loads one shared list of buff icon rows from a text file, clearing the old rows first. Lines
 * with fewer than three fields are skipped. Any read or parse failure logs a warning and keeps the
 * rows read before it.
 */
using System;
using System.Collections.Generic;
using System.IO;
using UnityEngine;

/// <summary>
/// Buff icon names by type and level, read from StreamingAssets/Config/BuffConfig.txt: one row
/// "tid level iconname" a line.
/// </summary>
public class BuffConfig
{
    private static BuffConfig s_instance = new BuffConfig();
    public static BuffConfig Instance { get { return s_instance; } }

    public List<BuffIconData> buffconfigs = new List<BuffIconData>();

    public void LoadConfig()
    {
        string path = Path.Combine(Application.streamingAssetsPath, "Config/BuffConfig.txt");
        buffconfigs.Clear();
        try
        {
            foreach (string line in File.ReadAllLines(path))
            {
                // A null separator array splits on any whitespace, and empty entries are dropped,
                // so runs of spaces or tabs count as one separator.
                string[] parts = line.Split((char[])null, StringSplitOptions.RemoveEmptyEntries);
                if (parts.Length < 3)
                {
                    continue;
                }
                BuffIconData data = new BuffIconData();
                data.tid = uint.Parse(parts[0]);
                data.level = uint.Parse(parts[1]);
                data.iconname = parts[2];
                buffconfigs.Add(data);
            }
        }
        catch (Exception e)
        {
            Debuger.Warning(DebugLogEnum.COMMON, "Buff配置读取失败: {0}", e.Message);
        }
    }
}
