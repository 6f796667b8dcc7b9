using System.Runtime.InteropServices;
using UnityEngine;

/// <summary>
/// 2020在线设置小能量机关转动方式
/// </summary>
[StructLayout(LayoutKind.Sequential, Pack = 1)]
public struct energy_set_arm_rotate
{
    public byte ctrl_mode;    //控制方式 取值为 energy_ctrl_mode_enum
    /// <summary>
    /// Used when ctrl_mode selects constant-speed rotation.
    /// </summary>
    public float rotate_speed;    //顺时针匀速转动速度 单位 °/s
    /// <summary>
    /// Whole degrees only, 0 to 65535; used when ctrl_mode selects position control.
    /// </summary>
    public ushort pos_deg;          //指定位置的方向 单位 °（0方向为竖直向上,顺时针为正方向)
}
