using System;
using UnityEngine;

/// <summary>
/// The validate window (UC layout).
/// </summary>
public class ValidateItemUC : MonoBehaviour
{
    public void InitUC()
    {
        throw new NotImplementedException("Windows and tips");
    }
}
