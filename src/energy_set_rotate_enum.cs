using UnityEngine;

public enum energy_set_rotate_enum
{
    /// <summary>
    /// Sent in energy_set_rotate.direct as a byte: 0 is clockwise and 1 is counter-clockwise.
    /// </summary>
    ROTATE_CW,//顺时针
    ROTATE_CCW//逆时针
}
