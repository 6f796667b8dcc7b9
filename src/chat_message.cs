/*
 * Marshals as a single inline 64-byte block; a default instance leaves messages null.
 */
using System.Net.NetworkInformation;
using System.Runtime.InteropServices;
using UnityEngine;

/// <summary>
/// 聊天字
/// </summary>
[StructLayout(LayoutKind.Sequential, Pack = 1)]
public struct chat_message
{
    [MarshalAs(UnmanagedType.ByValArray, SizeConst = 64)]
    public byte[] messages;
}
