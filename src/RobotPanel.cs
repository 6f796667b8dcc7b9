/*
 * Shows one robot's name, check-in state, level, experience and muzzle temperature in a pop-up
 * panel, and sends judge orders to add experience or to switch an infantry robot between balance
 * and normal chassis. Init must be called first. It resolves the child widgets, binds the shared
 * robot record by ID, passes the ID to four child panels, and sets widget visibility and layout by
 * robot type. After that, Update calls DoUpdate every frame. DoUpdate copies fresh values from the
 * robot record into cached fields and then into the texts, or closes the panel once login or
 * connection is lost.
 */
using Newtonsoft.Json.Linq;
using System;
using UnityEngine;
using UnityEngine.UI;
using TMPro;
using UnityEngine.AddressableAssets;
using UnityEngine.EventSystems;

public class RobotPanel : MonoBehaviour
{
    //控件组件,GameObject命名比Text命名方式小写加Obj
    GameObject RobotStatusObj;
    GameObject PowerStatusObj;
    GameObject PerformanceSetObj;
    GameObject ChassisPowerCurveObj;
    TMP_Text RobotName;
    TMP_Text CheckInText;
    TMP_Text RobotLevelText;
    TMP_Text ExperienceTitle;
    TMP_Text ExperienceNum;
    TMP_Text TcTemperature;
    TMP_InputField AddExperienceInput;
    Button AddExperience;
    Button SetBalance;
    Button SetNormal;
    Button MaskCloseButton;
    Button Close;

    //机器人种类Tid
    const uint InfantryTid = 1;
    const uint HeroTid = 2;
    const uint SentryTid = 4;

    //机器人相关变量
    public User robot;
    [HideInInspector]
    public int robotID;//机器人ID
    uint robotTid;//机器人的Tid，用于判定机器人种类

    //机器人相关状态
    bool m_connState;//机器人连接状态
    /// <summary>
    /// Cached values filled by UpdateDate and read by the display methods. m_isBalance starts at 0
    /// and also serves as the last seen value, so a change triggers a name refresh.
    /// </summary>
    int m_level;
    float m_curExp;
    float m_expLevelUp;
    byte m_isBalance;
    uint m_checkInTimeStamp;
    int txTemperatureValue;
    private void Start()
    {

    }

    // Update is called once per frame
    void Update()
    {
        DoUpdate();
    }

    /// <summary>
    /// InitGameObject must run first, because every widget field used below is null until it
    /// resolves them.
    /// </summary>
    public void Init(int robotid)
    {
        InitGameObject();
        robotID = robotid;
        robot = App.Instance.FindUser_ByUID((ulong)robotID);
        robotTid = robot.m_data.m_tid;
        m_connState = robot.m_data.m_status.connState;
        RobotStatusObj.GetComponent<RobotPanelStatus>().Init(robotID);
        PowerStatusObj.GetComponent<RobotPanelPowerStatus>().Init(robotID);
        PerformanceSetObj.GetComponent<RobotPanelPerformanceSet>().Init(robotID);
        ChassisPowerCurveObj.GetComponent<ChassisPowerCurve>().Init(robotID);
        // The balance and normal buttons appear only for infantry, and the experience input,
        // button and labels are hidden only for sentries. A hero therefore has the balance buttons
        // hidden and the experience widgets shown.
        if (robotTid != InfantryTid)
        {
            SetBalance.gameObject.SetActive(false);
            SetNormal.gameObject.SetActive(false);
        }
        else
        {
            SetBalance.gameObject.SetActive(true);
            SetNormal.gameObject.SetActive(true);
        }
        if (robotTid == SentryTid)
        {
            AddExperienceInput.gameObject.SetActive(false);
            AddExperience.gameObject.SetActive(false);
            ExperienceTitle.gameObject.SetActive(false);
            ExperienceNum.gameObject.SetActive(false);
        }
        else
        {
            AddExperienceInput.gameObject.SetActive(true);
            AddExperience.gameObject.SetActive(true);
            ExperienceTitle.gameObject.SetActive(true);
            ExperienceNum.gameObject.SetActive(true);
        }
        // Moves the temperature label's parent to a fixed x position per type. The hero Vector3
        // converts implicitly to Vector2 and drops z. Unknown types keep the prefab position.
        switch (robotTid)
        {
            case HeroTid:
                TcTemperature.transform.parent.GetComponent<RectTransform>().anchoredPosition = new Vector3(999, -30);
                break;
            case InfantryTid:
                TcTemperature.transform.parent.GetComponent<RectTransform>().anchoredPosition = new Vector2(1247, -30);
                break;
            case SentryTid:
                TcTemperature.transform.parent.GetComponent<RectTransform>().anchoredPosition = new Vector2(619, -30);
                break;
        }
        // UpdateName runs while m_isBalance is still 0. If the record holds 1, DoUpdate's
        // UpdateDate then sees a change and calls UpdateName again, so the name is correct by the
        // time Init returns.
        UpdateName();
        DoUpdate();
    }

    //初始化控件
    void InitGameObject()
    {
        // Paths are relative to this panel. A missing child makes Find return null, and the
        // following .gameObject or GetComponent call then throws, so these names must match the
        // prefab.
        RobotStatusObj = transform.Find("RobotStatus").gameObject;
        PowerStatusObj = transform.Find("PowerStatus").gameObject;
        PerformanceSetObj = transform.Find("PerformanceSet").gameObject;
        ChassisPowerCurveObj = transform.Find("ChassisPowerCurve").gameObject;
        RobotName = transform.Find("RobotName").GetComponent<TMP_Text>();
        CheckInText = transform.Find("CheckInText").GetComponent<TMP_Text>();
        RobotLevelText = transform.Find("RobotLevelText").GetComponent<TMP_Text>();
        ExperienceTitle = transform.Find("ExperienceTitle").GetComponent<TMP_Text>();
        ExperienceNum = transform.Find("ExperienceNum").GetComponent<TMP_Text>();
        TcTemperature = transform.Find("TemperatureText/TcTemperature").GetComponent<TMP_Text>();
        AddExperienceInput = transform.Find("AddExperienceInput").GetComponent<TMP_InputField>();
        AddExperience = transform.Find("AddExperience").GetComponent<Button>();
        SetBalance = transform.Find("SetBalance").GetComponent<Button>();
        SetNormal = transform.Find("SetNormal").GetComponent<Button>();
        MaskCloseButton = transform.Find("Mask").GetComponent<Button>();
        Close = transform.Find("Close").GetComponent<Button>();

        // Limits typing to integers, although OnAddExperience parses the text as a float.
        AddExperienceInput.contentType = TMP_InputField.ContentType.IntegerNumber;

        AddExperience.onClick.AddListener(OnAddExperience);
        SetBalance.onClick.AddListener(OnSetBalance);
        SetNormal.onClick.AddListener(OnSetNormal);
        // Both the mask and the close button route to OnClose.
        MaskCloseButton.onClick.AddListener(OnClose);
        Close.onClick.AddListener(OnClose);

    }

    //检查登陆时间，只有登陆后才更改数据
    void DoUpdate()
    {
        // m_connState is refreshed only inside UpdateDate. Once a refresh reads false, the next
        // frame takes the close path. With a login time of 0 or below, the panel closes even while
        // the robot is connected.
        if (App.Instance.app_login_time > 0 && m_connState)
        {
            UpdateDate();
            UpdataCheckInStats();
            UpdateExp();
            UpdateTcTemperature();
            return;
        }
        OnClose();
    }

    //获取各类最新数据
    void UpdateDate()
    {
        m_connState = robot.m_data.m_status.connState;
        if (m_isBalance != robot.m_data.m_performance.isBalance)
        {
            m_isBalance = robot.m_data.m_performance.isBalance;
            UpdateName();
        }
        m_checkInTimeStamp = robot.m_data.checkInTimeStamp;
        // Each attribute is cast to int before it is stored, so fractions are dropped. For
        // example, experience 12.8 is stored and shown as 12.
        m_level = (int)robot.GetVal(enumAttr.attr_Player_Level);
        m_curExp = (int)robot.GetVal(enumAttr.attr_Player_Exp);
        m_expLevelUp = (int)robot.GetVal(enumAttr.attr_Player_ExpLevelUp);
    }
    
    //根据ID更新机器人名称
    void UpdateName()
    {
        int robotIndexNum = 0;
        //机器人种类
        string robotTypeName = "";
        string robotCampName = "";
        //获取ID和阵营
        if (robotID >= 1 && robotID <= 7)
        {
            robotIndexNum = robotID;
            robotCampName = "R";
        }
        if (robotID >= 101 && robotID <= 107)
        {
            robotIndexNum = robotID - 100;
            robotCampName = "B";
        }
        //根据编号获取机器人种类
        switch (robotIndexNum)
        {
            case 1:
                robotTypeName = "英雄";
                break;
            case 2:
                robotTypeName = "工程";
                break;
            case 3:
            case 4:
            case 5:
                {
                    //根据底盘变量判定是否为平衡步兵
                    if (m_isBalance == 1)
                    {
                        robotTypeName = "平衡步兵";
                    }
                    else
                    {
                        robotTypeName = "步兵";
                    }
                }
                break;
            case 6:
                robotTypeName = "空中";
                break;
            case 7:
                robotTypeName = "哨兵";
                break;
            default:
                break;
        }
        RobotName.text = $"{robotCampName}{robotIndexNum} {robotTypeName}";
    }

    //检录
    void UpdataCheckInStats()
    {
        // Current Unix seconds in UTC are compared with the check-in stamp. More than 3 * 3600 =
        // 10800 seconds since check-in counts as not passed. For example, stamp 1000 and now 12000
        // give 11000 > 10800. A stamp of 0 reads as not passed, and a stamp ahead of now reads as
        // passed.
        int time = (int)(DateTime.UtcNow - new DateTime(1970, 1, 1)).TotalSeconds;
        if (time - (long)m_checkInTimeStamp > 3 * 3600)
        {
            CheckInText.text = "未通过检录";
            return;
        }

        // The stamp is shown as UTC time, not local time.
        DateTime dt = new DateTime(1970, 1, 1, 0, 0, 0, DateTimeKind.Utc).AddSeconds(m_checkInTimeStamp);
        string strDate = dt.ToString("yyyy/MM/dd HH:mm:ss");
        CheckInText.text = $"{strDate} 通过检录";
    }

    //更新机器人等级和经验条
    void UpdateExp()
    {
        RobotLevelText.text = m_level.ToString();
        // Sentries have the experience label hidden in Init, so only the level is written for
        // them.
        if (robotTid != SentryTid)
        {
            ExperienceNum.text = $"{m_curExp}/{m_expLevelUp}";
        }
    }
    //更新枪口温度
    void UpdateTcTemperature()
    {
        //枪口温度改变，文字更新
        if (txTemperatureValue != robot.m_data.vtmData.current_tx_temperature)
        {
            txTemperatureValue = robot.m_data.vtmData.current_tx_temperature;
            TcTemperature.text = $"{txTemperatureValue}°C";
        }
    }
    //经验增加
    void OnAddExperience()
    {
        // Only login is checked here. Empty or unparsable text and negative amounts are ignored,
        // while zero passes and is sent.
        if (App.Instance.app_login_time <= 0)
        {
            return;
        }
        if (string.IsNullOrEmpty(AddExperienceInput.text))
        {
            return;
        }
        float addNum;
        if (!float.TryParse(AddExperienceInput.text, out addNum))
        {
            Debuger.Warning(DebugLogEnum.JUDGE, "经验增加文本转成float失败,文本为:{0}", AddExperienceInput.text);
            return;
        }
        if (addNum < 0f)
        {
            Debuger.Warning(DebugLogEnum.JUDGE, "经验增加为负值不执行,数值为:{0}", addNum);
            return;
        }
        // Passes the robot ID and the parsed amount as the order's two arguments.
        Utility.JudgeSendGMOrder("-upgrade {0} {1}", robotID, addNum);
    }

    void OnSetBalance()
    {
        //未登陆状态，或未连接不能点击
        if (App.Instance.app_login_time <= 0)
        {
            return;
        }
        if (!m_connState)
        {
            return;
        }

        // The trailing 1 selects balance mode, and OnSetNormal sends 0 instead. The displayed name
        // changes only when the synced isBalance later differs from the cache.
        Utility.JudgeSendGMOrder("-setbalance {0} 1", robotID);
        Debuger.Log(DebugLogEnum.JUDGE, $"设置{robotID}为平衡步兵");
    }

    void OnSetNormal()
    {
        //未登陆状态，或未连接不能点击
        if (App.Instance.app_login_time <= 0)
        {
            return;
        }
        if (!m_connState)
        {
            return;
        }

        Utility.JudgeSendGMOrder("-setbalance {0} 0", robotID);
        Debuger.Log(DebugLogEnum.JUDGE, $"设置{robotID}为普通步兵");
    }

    void OnClose()
    {
        // Only a visible pop under this ID is destroyed, and a null pop manager is skipped.
        // DoUpdate can reach this every frame while the robot is disconnected.
        if (ServerUI2023.Instance.popManager != null && ServerUI2023.Instance.popManager.IsVisible(PopID.ServerUIRobotPanel))
        {
            ServerUI2023.Instance.popManager.DestroyPop(PopID.ServerUIRobotPanel);
        }
    }

}
