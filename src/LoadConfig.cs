using System;
using System.IO;
using UnityEngine;

/// <summary>
/// Loads the module error texts into App.module_state_error_info, from
/// StreamingAssets/Config/ModuleStateErrorInfo.txt (one text a line).
/// </summary>
public class LoadConfig
{
    private static LoadConfig s_instance = new LoadConfig();
    public static LoadConfig Instance { get { return s_instance; } }

    public void InitModuleStateErrorInfo()
    {
        string path = Path.Combine(Application.streamingAssetsPath, "Config/ModuleStateErrorInfo.txt");
        try
        {
            App.Instance.module_state_error_info = File.ReadAllLines(path);
        }
        catch (Exception e)
        {
            Debuger.Warning(DebugLogEnum.COMMON, "模块状态错误信息读取失败: {0}", e.Message);
        }
    }
}
