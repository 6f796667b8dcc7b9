using System;
using UnityEngine;

/// <summary>
/// The launch (dart) entry of a team column.
/// </summary>
public class Launch : MonoBehaviour
{
    public void Init(int teamid, int robotid)
    {
        throw new NotImplementedException("Robot column");
    }
}
