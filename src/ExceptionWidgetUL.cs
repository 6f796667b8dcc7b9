using System;
using UnityEngine;

/// <summary>
/// Holds the exception tip groups (UL layout).
/// </summary>
public class ExceptionWidgetUL : MonoBehaviour
{
    public void RefreshTipsUL()
    {
        throw new NotImplementedException("Windows and tips");
    }
}
