using TMPro;
using UnityEngine;

/// <summary>
/// Power part of the robot detail window: whether the chassis, shooter and gimbal are powered, as
/// the power state notify last gave it.
/// </summary>
public class RobotPanelPowerStatus : MonoBehaviour
{
    TMP_Text ChassisPowerText;
    TMP_Text ShooterPowerText;
    TMP_Text PanPowerText;

    User robot;

    public void Init(int robotid)
    {
        robot = App.Instance.FindUser_ByUID((ulong)robotid);
        ChassisPowerText = transform.Find("ChassisPowerText").GetComponent<TMP_Text>();
        ShooterPowerText = transform.Find("ShooterPowerText").GetComponent<TMP_Text>();
        PanPowerText = transform.Find("PanPowerText").GetComponent<TMP_Text>();
        UpdatePower();
    }

    void Update()
    {
        UpdatePower();
    }

    void UpdatePower()
    {
        ChassisPowerText.text = PowerText(robot.m_data.chassisPower);
        ShooterPowerText.text = PowerText(robot.m_data.shooterPower);
        PanPowerText.text = PowerText(robot.m_data.panPower);
    }

    //1:上电
    static string PowerText(int powerState)
    {
        return powerState == 1 ? "上电" : "断电";
    }
}
