/*
 * Fills one robot's status panel from its id and HP values. It finds four named child UI elements,
 * builds a camp-and-type label, and sets colors, HP text and bar fill from the user's join state.
 * Init must run first, because it assigns the fields the rest of the code writes to.
 */
using UnityEngine;
using UnityEngine.UI;
using TMPro;

/// <summary>
/// 人员对象状态
/// </summary>
public class ValidateRobot : MonoBehaviour
{
    private TMP_Text Name;
    private TMP_Text BloodNum;
    private Image Blood;
    private Image BloodBg;

    private Color darkColor;
    private Color grayColor;

    /// <summary>
    /// 初始化
    /// </summary>
    /// <param name="robotid"></param>
    public void Init(int robotid, int curHp, int maxHp)
    {
        InitGameObject();

        darkColor = new Color(1, 1, 1, 0.3f);
        grayColor = new Color(1, 1, 1, 0.7f);

        int robotType = 0;
        string camp = "";
        // Ids 1–7 become camp "R" with type equal to the id. Ids 101–107 become "B" with type id
        // minus 100, so 103 gives "B3". Any other id keeps type 0 and an empty camp, which
        // produces the label "0 步兵".
        if (robotid >= 1 && robotid <= 7)
        {
            robotType = robotid;
            camp = "R";
        }

        if (robotid >= 101 && robotid <= 107)
        {
            robotType = robotid - 100;
            camp = "B";
        }
        
        string rname;
        switch (robotType)
        {
            case 1:
                rname = "英雄";
                break;
            case 2:
                rname = "工程";
                break;
            case 3:
            case 4:
            case 5:
                // For types 3–5, the user looked up by the raw robot id decides which infantry
                // name is used.
                if (App.Instance.FindUser_ByUID((ulong)robotid).m_data.m_performance.isBalance == 1)
                {
                    rname = "平衡步兵";
                }
                else
                {
                    rname = "步兵";
                }
                break;
            default:
                rname = "步兵";
                break;
        }
        Name.text = camp + robotType.ToString() + " " + rname;

        // A robot that has not joined is dimmed to alpha 0.3 and shows "0/0" with an empty bar,
        // whatever HP was passed in.
        if (!App.Instance.FindUser_ByUID((ulong)robotid).m_data.m_status.joinState)
        {
            Name.color = darkColor;
            BloodNum.color = darkColor;
            BloodBg.color = darkColor;
            BloodNum.text = "0/0";
            Blood.fillAmount = 0;
        }
        else
        {
            Name.color = grayColor;
            BloodNum.color = grayColor;
            BloodBg.color = Color.white;
            BloodNum.text = string.Format("{0}/{1}", curHp, maxHp);

            // This guard prevents division by zero. Otherwise the fill is cur/max in floats, so
            // 150/200 gives 0.75.
            if (maxHp == 0)
            {
                Blood.fillAmount = 0;
                return;
            }

            float max = maxHp;
            float cur = curHp;
            Blood.fillAmount = cur / max;
        }
    }

    /// <summary>
    /// 获取组件
    /// </summary>
    private void InitGameObject()
    {
        Name = transform.Find("Name").GetComponent<TMP_Text>();
        BloodNum = transform.Find("BloodNum").GetComponent<TMP_Text>();
        Blood = transform.Find("Blood").GetComponent<Image>();
        BloodBg = transform.Find("BloodBg").GetComponent<Image>();
    }
}
