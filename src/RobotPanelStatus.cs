using TMPro;
using UnityEngine;

/// <summary>
/// Status part of the robot detail window: whether the robot is connected, has joined and is alive,
/// as the robot status messages last gave it.
/// </summary>
public class RobotPanelStatus : MonoBehaviour
{
    TMP_Text ConnStateText;
    TMP_Text JoinStateText;
    TMP_Text SurvivalStateText;

    User robot;

    public void Init(int robotid)
    {
        robot = App.Instance.FindUser_ByUID((ulong)robotid);
        ConnStateText = transform.Find("ConnStateText").GetComponent<TMP_Text>();
        JoinStateText = transform.Find("JoinStateText").GetComponent<TMP_Text>();
        SurvivalStateText = transform.Find("SurvivalStateText").GetComponent<TMP_Text>();
        UpdateStatus();
    }

    void Update()
    {
        UpdateStatus();
    }

    void UpdateStatus()
    {
        RobotStatus status = robot.m_data.m_status;
        ConnStateText.text = status.connState ? "已连接" : "未连接";
        JoinStateText.text = status.joinState ? "已加入" : "未加入";
        SurvivalStateText.text = status.survivalState ? "存活" : "战亡";
    }
}
