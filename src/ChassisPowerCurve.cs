using System;
using UnityEngine;

/// <summary>
/// Chassis power curve of the robot detail window.
/// </summary>
public class ChassisPowerCurve : MonoBehaviour
{
    public void Init(int robotid)
    {
        throw new NotImplementedException("Robot detail window");
    }
}
