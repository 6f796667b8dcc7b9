using System;
using UnityEngine;

/// <summary>
/// Fades a group in after a robot revives.
/// </summary>
public class GroupTransAlpha : MonoBehaviour
{
    public void StartByOne()
    {
        throw new NotImplementedException("Robot column");
    }

    public void StopAndFull()
    {
        throw new NotImplementedException("Robot column");
    }

    public bool IsRunning()
    {
        throw new NotImplementedException("Robot column");
    }
}
