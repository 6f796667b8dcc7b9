using System;
using UnityEngine;

/// <summary>
/// The running technical pause: its label and time.
/// </summary>
public class PauseTime : MonoBehaviour
{
    public void Init(string label, int pauseTimeType, int pauseSide)
    {
        throw new NotImplementedException("Match control");
    }

    public void Cancel()
    {
        throw new NotImplementedException("Match control");
    }
}
