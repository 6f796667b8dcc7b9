using System;
using UnityEngine;

/// <summary>
/// Asks the referee to confirm a staged GM command for one robot.
/// </summary>
public class RobotSecondConfirm : MonoBehaviour
{
    public void InitGameObject()
    {
        throw new NotImplementedException("Robot column");
    }

    public void SetGm(string gm)
    {
        throw new NotImplementedException("Robot column");
    }

    public void SetTitle(string title)
    {
        throw new NotImplementedException("Robot column");
    }
}
