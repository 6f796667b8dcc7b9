using UnityEngine;

/// <summary>
/// The validate window (UC layout): a row for each robot of both teams, Red/Robot1..7 for red 1..7
/// and Blue/Robot1..7 for blue 101..107, with its current and maximum HP.
/// </summary>
public class ValidateItemUC : MonoBehaviour
{
    public void InitUC()
    {
        for (int i = 1; i <= 7; i++)
        {
            InitRobot(transform.Find("Red/Robot" + i), i);
            InitRobot(transform.Find("Blue/Robot" + i), 100 + i);
        }
    }

    private void InitRobot(Transform row, int robotid)
    {
        User robot = App.Instance.FindUser_ByUID((ulong)robotid);
        int curHp = (int)robot.GetVal(enumAttr.attr_Player_HP);
        int maxHp = (int)robot.GetVal(enumAttr.attr_Player_HPMax);
        row.GetComponent<ValidateRobot>().Init(robotid, curHp, maxHp);
    }
}
