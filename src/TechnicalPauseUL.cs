using System;
using UnityEngine;

/// <summary>
/// A team's technical pause button (UL layout); side 0 is red, 1 blue.
/// </summary>
public class TechnicalPauseUL : MonoBehaviour
{
    public void InitUL(int side)
    {
        throw new NotImplementedException("Match control");
    }

    public void OffLineUL()
    {
        throw new NotImplementedException("Match control");
    }

    public void OnLineUL()
    {
        throw new NotImplementedException("Match control");
    }
}
