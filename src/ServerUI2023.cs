using System;
using UnityEngine;

/// <summary>
/// The main screen; it owns the pop-up windows.
/// </summary>
public class ServerUI2023 : MonoBehaviour
{
    public static ServerUI2023 Instance
    {
        get { throw new NotImplementedException("The start"); }
    }

    public PopManager popManager;
}
