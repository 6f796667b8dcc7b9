using TMPro;
using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// A team's technical pause widget (UC layout, which TechnicalPauseUL shares); side 0 is red, 1
/// blue. It shows the team's short and long pauses left; its button is enabled only online and
/// sends nothing.
/// </summary>
public class TechnicalPauseUC : MonoBehaviour
{
    private int side;//0:红，1：蓝
    private Button StartPause;
    private TMP_Text ShortPauseLeft;
    private TMP_Text LongPauseLeft;

    void Update()
    {
        ShowLeftCount();
    }

    public void InitUC(int _side)
    {
        side = _side;
        StartPause = transform.Find("StartPause").GetComponent<Button>();
        ShortPauseLeft = transform.Find("ShortPauseLeft").GetComponent<TMP_Text>();
        LongPauseLeft = transform.Find("LongPauseLeft").GetComponent<TMP_Text>();
        ShowLeftCount();
    }

    /// <summary>
    /// 设置离线
    /// </summary>
    public void OffLineUC()
    {
        StartPause.interactable = false;
    }

    public void OnLineUC()
    {
        StartPause.interactable = true;
    }

    private void ShowLeftCount()
    {
        int shortLeft = side == 0 ? App.Instance.redShortPauseLeftCount : App.Instance.blueShortPauseLeftCount;
        int longLeft = side == 0 ? App.Instance.redLongPauseLeftCount : App.Instance.blueLongPauseLeftCount;
        ShortPauseLeft.text = string.Format("短暂停剩余{0}次", shortLeft);
        LongPauseLeft.text = string.Format("长暂停剩余{0}次", longLeft);
    }
}
