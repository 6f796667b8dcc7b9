using System.Runtime.InteropServices;
using UnityEngine;

/// <summary>
/// 2019在线设置小能量机关R标灯效和颜色
/// </summary>
[StructLayout(LayoutKind.Sequential, Pack = 1)]
public struct energy_set_arm_light
{
    [MarshalAs(UnmanagedType.ByValArray, SizeConst = 5)]
    public energy_light[] lights;
}

/// <summary>
/// Pack = 1 makes this 4 + 4 + 1 + 2 = 11 bytes with no padding.
/// </summary>
[StructLayout(LayoutKind.Sequential, Pack = 1)]
public struct energy_light
{
    public uint armor_color;    //装甲板颜色 0x00rrggbb 数个灯板颜色独立可调
    public uint arm_color;  //R标颜色
    /// <summary>
    /// Stored as a byte, so only arm_effect_enum values up to 255 fit.
    /// </summary>
    public byte effect;             //灯效 取值为 arm_effect_enum
    public ushort ext_var;          //扩展变量
}
