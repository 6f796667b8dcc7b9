using UnityEngine;

/// <summary>
/// Sent as a byte in ctrl_mode, so the implicit values 0, 1, 2 are the wire values.
/// </summary>
public enum energy_ctrl_mode_enum
{
    ARM_CTRL_STOP,//停止
    ARM_CTRL_SPEED,//匀速转动
    ARM_CTRL_POS   //位置式控制
};
