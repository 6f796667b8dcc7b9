using TMPro;
using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// Asks the referee to confirm a staged GM command for one robot.
/// </summary>
public class RobotSecondConfirm : MonoBehaviour
{
    TMP_Text Title;
    Button Confirm;
    Button Cancel;

    /// <summary>
    /// 确认后发送的GM命令
    /// </summary>
    string gm;

    /// <summary>
    /// Looks up the title and buttons and hides the dialog until its owner shows it.
    /// </summary>
    public void InitGameObject()
    {
        Title = transform.Find("Title").GetComponent<TMP_Text>();
        Confirm = transform.Find("Confirm").GetComponent<Button>();
        Cancel = transform.Find("Cancel").GetComponent<Button>();
        Confirm.onClick.AddListener(OnConfirm);
        Cancel.onClick.AddListener(OnCancel);
        gameObject.SetActive(false);
    }

    public void SetTitle(string title)
    {
        Title.text = title;
    }

    public void SetGm(string _gm)
    {
        gm = _gm;
    }

    private void OnConfirm()
    {
        Utility.JudgeSendGMOrder(gm);
        gameObject.SetActive(false);
    }

    private void OnCancel()
    {
        gameObject.SetActive(false);
    }
}
