using System.Runtime.InteropServices;
using UnityEngine;

/// <summary>
///能量机关设置 logo颜色
/// </summary>
[StructLayout(LayoutKind.Sequential, Pack = 1)]
public struct enery_set_logo_r_light
{
    /// <summary>
    /// Only the low 24 bits carry colour, as in 0x00rrggbb; for example, red is 0x00FF0000.
    /// </summary>
    public uint iconR_color;    //logo颜色 0x00rrggbb
}
