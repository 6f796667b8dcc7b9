/*
 * Packed three-byte record: one control byte, then a 16-bit rgb value.
 */
using System.Runtime.InteropServices;

[StructLayout(LayoutKind.Sequential, Pack = 1)]
public struct baseShellControl
{
    public byte base_shell_control;
    public ushort rgb;
}
