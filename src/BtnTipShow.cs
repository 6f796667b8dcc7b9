using System;
using UnityEngine;

/// <summary>
/// Shows a tip over a button while allowed.
/// </summary>
public class BtnTipShow : MonoBehaviour
{
    public void SetCanShow(bool canShow)
    {
        throw new NotImplementedException("Robot column");
    }
}
