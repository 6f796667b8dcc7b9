using System;
using UnityEngine;

/// <summary>
/// Power part of the robot detail window.
/// </summary>
public class RobotPanelPowerStatus : MonoBehaviour
{
    public void Init(int robotid)
    {
        throw new NotImplementedException("Robot detail window");
    }
}
