using System;
using UnityEngine;

/// <summary>
/// The validate window (UL layout).
/// </summary>
public class ValidateItemUL : MonoBehaviour
{
    public void InitUL()
    {
        throw new NotImplementedException("Windows and tips");
    }
}
