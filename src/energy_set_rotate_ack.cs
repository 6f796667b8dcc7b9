/*
 * Packed one-byte record whose only field is the is_accept byte.
 */
using System.Runtime.InteropServices;
using UnityEngine;

[StructLayout(LayoutKind.Sequential, Pack = 1)]
public struct energy_set_rotate_ack
{
    public byte is_accept;//是否接受
}
