using System;
using UnityEngine;

/// <summary>
/// Status part of the robot detail window.
/// </summary>
public class RobotPanelStatus : MonoBehaviour
{
    public void Init(int robotid)
    {
        throw new NotImplementedException("Robot detail window");
    }
}
