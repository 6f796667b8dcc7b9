using System.Runtime.InteropServices;
using UnityEngine;

[StructLayout(LayoutKind.Sequential, Pack = 1)]
public struct energy_set_rotate
{
    public byte ctrl_mode;    //控制方式 取值为 energy_ctrl_mode_enum
    public byte direct;       //取值为 energy_set_rotate_enum
}
