using System;
using UnityEngine;

/// <summary>
/// Holds the exception tip groups (UC layout).
/// </summary>
public class ExceptionWidgetUC : MonoBehaviour
{
    public void RefreshTipsUC()
    {
        throw new NotImplementedException("Windows and tips");
    }
}
