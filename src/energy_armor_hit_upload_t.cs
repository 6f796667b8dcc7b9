/*
 * Packed three-byte record: an armor_id byte followed directly by a 16-bit hit_type.
 */
using System.Runtime.InteropServices;
using UnityEngine;

/// <summary>
/// 2019打击后上报服务器
/// </summary>
[StructLayout(LayoutKind.Sequential, Pack = 1)]
public struct energy_armor_hit_upload_t
{
    public byte armor_id;
    public ushort hit_type;
}
