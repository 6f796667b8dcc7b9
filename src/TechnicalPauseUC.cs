using System;
using UnityEngine;

/// <summary>
/// A team's technical pause button (UC layout); side 0 is red, 1 blue.
/// </summary>
public class TechnicalPauseUC : MonoBehaviour
{
    public void InitUC(int side)
    {
        throw new NotImplementedException("Match control");
    }

    public void OffLineUC()
    {
        throw new NotImplementedException("Match control");
    }

    public void OnLineUC()
    {
        throw new NotImplementedException("Match control");
    }
}
