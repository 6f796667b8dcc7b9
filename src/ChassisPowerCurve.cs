using UnityEngine;

/// <summary>
/// Chassis power curve of the robot detail window: the robot's chassis power as a point on the
/// LineChart once a second.
/// </summary>
public class ChassisPowerCurve : MonoBehaviour
{
    //每秒记录一个底盘功率点
    const float PointInterval = 1f;

    LineChart PowerLineChart;

    User robot;
    float m_pointTime;

    public void Init(int robotid)
    {
        robot = App.Instance.FindUser_ByUID((ulong)robotid);
        PowerLineChart = transform.Find("LineChart").GetComponent<LineChart>();
    }

    // The chart sets itself up in its Start, so points are added from Update on, never in Init.
    void Update()
    {
        m_pointTime += Time.deltaTime;
        if (m_pointTime < PointInterval)
        {
            return;
        }
        m_pointTime -= PointInterval;
        PowerLineChart.AddPoint(robot.GetVal(enumAttr.attr_Player_ChassisPower), 0);
    }
}
