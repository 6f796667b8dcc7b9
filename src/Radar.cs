/*
 * Shows one radar entry of a team roster. After Init finds its child widgets and the robot record,
 * each poll styles the number, name, offline marker and death label for the logged-out,
 * not-joined, disconnected or live case. A right click fires rightClick, whose listener toggles a
 * side panel; that panel's red card button passes a kill command for this robot to the
 * confirmation widget. Init must run before the first poll, since polls write to the widgets it
 * finds.
 */
using UnityEngine;
using UnityEngine.UI;
using TMPro;
using UnityEngine.AddressableAssets;
using UnityEngine.ResourceManagement.AsyncOperations;
using Newtonsoft.Json;
using UnityEngine.EventSystems;
using UnityEngine.Events;

public class Radar : MonoBehaviour, IPointerClickHandler
{
    // Start is called before the first frame update
    GameObject RightClickPanel;
    GameObject SecondaryConfirmation;
    Button RedCardBtn;
    Button Close;

    TMP_Text Num;
    TMP_Text Name;
    TMP_Text DeathReason;

    TMP_Text RobotName;

    Image Offline;

    private User robot;
    int team_id;
    int robot_id;

    float updateTimeSpan;

    public UnityEvent rightClick;

    /// <summary>
    /// Stays false until UpadateRobotWarningBtn runs during an online poll, so right clicks before
    /// then do nothing, as do right clicks during progress 5 while the robot has not joined.
    /// </summary>
    bool isCanOpenRightPanel = false;
    // 0为红方，1为蓝方
    void Start()
    {
        rightClick.AddListener(ButtonRightClick);
    }

    // Update is called once per frame
    void Update()
    {

        updateTimeSpan += Time.deltaTime;
        // At 60 frames per second each frame adds about 0.0167, so the poll fires roughly every
        // sixth frame; the counter is reset only inside DoUpdate.
        if (updateTimeSpan >= 0.1f)
        {
            DoUpdate();
        }
    }

    public void OnPointerClick(PointerEventData eventData)
    {
        if(eventData.button == PointerEventData.InputButton.Right)
        {
            rightClick.Invoke();
        }
    }

    private void ButtonRightClick()
    {
        // Both guards must pass, logged in and allowed by the latest poll; otherwise the panel
        // keeps its current state.
        if(App.Instance.app_login_time <= 0)
        {
            return;
        }
        if (!isCanOpenRightPanel)
        {
            return;
        }
        if (RightClickPanel.activeSelf == true)
        {
            RightClickPanel.SetActive(false);
        }
        else
        {
            RightClickPanel.SetActive(true);
        }   
    }

    void OnRedCardBtn()
    {
        if (App.Instance.app_login_time <= 0)
        {
            return;
        }
        // For robot id 9 the command is "-kill 9"; the confirmation widget keeps it, and the side
        // panel is left open.
        SecondaryConfirmation.GetComponent<RobotSecondConfirm>().SetGm(string.Format("-kill {0}",robot_id));
        SecondaryConfirmation.SetActive(true);
    }

    void OnCloseRightPanel()
    {
        if (App.Instance.app_login_time <= 0)
        {
            return;
        }
        if (RightClickPanel.activeSelf == true)
        {
            RightClickPanel.SetActive(false);
        }

    }

    void InitGameObject()
    {
        // Paths are relative to this object, so the prefab must contain these children; the
        // confirmation widget is initialised here, before Init sets its title.
        RightClickPanel = transform.Find("RightClickPanel").gameObject;
        SecondaryConfirmation = transform.Find("SecondaryConfirmation").gameObject;
        SecondaryConfirmation.GetComponent<RobotSecondConfirm>().InitGameObject();
        RedCardBtn = transform.Find("RightClickPanel/RedCardBtn").GetComponent<Button>();
        Close = transform.Find("RightClickPanel/Close").GetComponent<Button>();

        RobotName = transform.Find("RightClickPanel/RobotName").GetComponent<TMP_Text>();

        Num = transform.Find("Number").GetComponent<TMP_Text>();
        Name = transform.Find("Name").GetComponent<TMP_Text>();
        DeathReason = transform.Find("DeathReason").GetComponent<TMP_Text>();
        Offline = transform.Find("Offline").GetComponent<Image>();
    }

    public void Init(int teamid, int robotid)
    {
        team_id = teamid;
        robot_id = robotid;

        robot = App.Instance.FindUser_ByUID((ulong)robot_id);
        InitGameObject();

        if (team_id == 0)
        {
            RobotName.text = "R9 雷达";
            SecondaryConfirmation.GetComponent<RobotSecondConfirm>().SetTitle("R9 雷达");
        }
        else
        {
            RobotName.text = "B9 雷达";
            SecondaryConfirmation.GetComponent<RobotSecondConfirm>().SetTitle("B9 雷达");
        }
        RedCardBtn.onClick.AddListener(OnRedCardBtn);
        Close.onClick.AddListener(OnCloseRightPanel);
    }

    private Color m_gray = new Color(90f / 255f, 90f / 255f, 90f / 255f);
    void DoUpdate()
    {
        // The reset comes before the login check, so both the offline and the online branch wait a
        // full interval before the next poll.
        updateTimeSpan = 0;
        if (App.Instance.app_login_time <= 0)
        {
            UpdateOffline();
            return;
        }
        UpdateOnline();
    }

    void UpdateOffline()
    {
        Num.color = m_gray;
        Name.color = m_gray;
        Offline.gameObject.SetActive(false);
        RightClickPanel.SetActive(false);
        DeathReason.gameObject.SetActive(false);
    }

    void UpdateOnline()
    {
        // Button state and panel permission are refreshed before the early returns, so they follow
        // the match state even while the entry is greyed out.
        UpadateRobotWarningBtn();
        if (!robot.m_data.m_status.joinState)
        {
            Num.color = m_gray;
            Name.color = m_gray;
            Offline.gameObject.SetActive(false);
            DeathReason.gameObject.SetActive(false);
            return;
        }
        // Joined but disconnected is the only case that shows the offline marker; not joined hides
        // it.
        if (!robot.m_data.m_status.connState)
        {
            Num.color = m_gray;
            Name.color = m_gray;
            Offline.gameObject.SetActive(true);
            DeathReason.gameObject.SetActive(false);
            return;
        }
        Num.color = Color.white;
        Name.color = Color.white;
        Offline.gameObject.SetActive(false);
        UpadateRobotDeath();
    }

    void UpadateRobotDeath()
    {
        if (robot.m_data.m_status.survivalState)
        {
            DeathReason.gameObject.SetActive(false);
            return;
        }
        // Only the warning death subtype writes and shows the label; any other death subtype
        // leaves the label as the previous poll left it.
        if (robot.m_data.m_status.deathSubState == DeathReasonType.Warning_DEATH_TYPE)
        {
            DeathReason.text = "罚下";
            DeathReason.gameObject.SetActive(true);
        }
    }

    /// <summary>
    /// Outside progress 5 the button is always usable. During progress 5, not joined closes the
    /// panel and blocks reopening without touching the button; dead with the warning subtype
    /// disables the button and halves its text alpha but still allows the panel; anything else
    /// enables it.
    /// </summary>
    void UpadateRobotWarningBtn()
    {
        //非比赛阶段 可以点
        if (App.Instance.progress != 5)
        {
            RedCardBtn.interactable = true;
            RedCardBtn.GetComponentInChildren<TMP_Text>().color = Color.white;
            isCanOpenRightPanel = true;
            return;
        }
        RobotStatus m_status = robot.m_data.m_status;
        //不在场
        if (!m_status.joinState)
        {
            if (RightClickPanel.activeSelf)
            {
                RightClickPanel.SetActive(false);
            }
            isCanOpenRightPanel = false;
            return;
        }
        //死亡罚下不能点
        if (!m_status.survivalState && m_status.deathSubState == DeathReasonType.Warning_DEATH_TYPE)
        {
            RedCardBtn.interactable = false;
            RedCardBtn.GetComponentInChildren<TMP_Text>().color = new Color(1f, 1f, 1f, 0.5f);
            isCanOpenRightPanel = true;
            return;
        }
        RedCardBtn.interactable = true;
        RedCardBtn.GetComponentInChildren<TMP_Text>().color = Color.white;
        isCanOpenRightPanel = true;
    }

    
}
