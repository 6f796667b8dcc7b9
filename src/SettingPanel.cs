using System;
using UnityEngine;

/// <summary>
/// The settings window.
/// </summary>
public class SettingPanel : MonoBehaviour
{
    public void InitGameObject()
    {
        throw new NotImplementedException("Windows and tips");
    }
}
