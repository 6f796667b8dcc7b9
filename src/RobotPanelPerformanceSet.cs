/*
 * Shows a robot's max HP, chassis power limit and launcher heat, cooling and speed limits, and
 * lets heroes and infantry choose chassis and shooter performance presets through toggles. Init
 * binds the robot record by ID, resolves and wires the widgets, and sets labels and selector
 * visibility by robot type. It then subscribes to event 10112 for the server's reply, and
 * OnDestroy removes that subscription. Each frame while logged in and connected, Update refreshes
 * the numbers and pushes any preset change in the record onto the toggles. The toggle handlers
 * restyle the chosen option and send a talent order only when the choice differs from the record,
 * so a toggle change driven by the record sends nothing back.
 */
using Newtonsoft.Json.Linq;
using UnityEngine;
using UnityEngine.UI;
using TMPro;
using UnityEngine.AddressableAssets;
using UnityEngine.EventSystems;

public class RobotPanelPerformanceSet : MonoBehaviour
{
    //控件组件
    //GameObject命名比Text命名方式小写加Obj
    GameObject PerformanceOperation;
    GameObject ShooterTypeSelect;
    GameObject HeroShooterTypeSelect;
    TMP_Text HPMaxNum;
    TMP_Text ChassisPowerLimitNum;
    TMP_Text HeatLimitText;
    TMP_Text HeatLimitNum;
    TMP_Text CoolingText;
    TMP_Text CoolingNum;
    TMP_Text SpeedLimitNum;
    TMP_Text ShooterTypeTitle;
    Toggle ChassisDefaultSet;
    Toggle ChassisHPSet;
    Toggle ChassisPowerSet;
    Toggle ShooterDefaultSet;
    Toggle ShooterOutBreakSet;
    Toggle ShooterCoolingSpeedSet;

    //机器人种类Tid
    const uint InfantryTid = 1;
    const uint HeroTid = 2;
    const uint SentryTid = 4;

    //机器人状态
    string m_curChassisPerformanceType;
    string m_curShooterPerformanceType;
    /// <summary>
    /// Refreshed only while it is already true, so after one frame reads false, Update stops
    /// refreshing this panel until Init runs again.
    /// </summary>
    bool m_connState;

    //机器人
    int robotID;
    uint robotTid;
    User robot;


    void Start()
    {
    }

    void Update()
    {
        if (App.Instance.app_login_time > 0 && m_connState)
        {
            UpdateDate();
            UpdatePerformanceStatus();
            UpdatePerformanceSetStatus();
        }
    }

    /// <summary>
    /// The robot must be looked up before InitGameObject, because the widget setup reads its type
    /// and current presets.
    /// </summary>
    public void Init(int robotid)
    {
        robotID = robotid;
        robot = App.Instance.FindUser_ByUID((ulong)robotID);
        robotTid = robot.m_data.m_tid;
        m_connState = robot.m_data.m_status.connState;
        InitGameObject();
        // Registered here and removed in OnDestroy, so each instance drops its handler when
        // destroyed.
        App.Instance.AddEvent(10112, OnRobotTalentDataAck, false);
    }

    private void OnDestroy()
    {
        App.Instance.RemoveEvent(10112, OnRobotTalentDataAck);
    }
    void InitGameObject()
    {
        PerformanceOperation = transform.Find("PerformanceOperation").gameObject;
        // Both selectors are children of PerformanceOperation, so hiding that parent for sentries
        // hides both.
        ShooterTypeSelect = PerformanceOperation.transform.Find("ShooterTypeSelect").gameObject;
        HeroShooterTypeSelect = PerformanceOperation.transform.Find("HeroShooterTypeSelect").gameObject;

        HPMaxNum = transform.Find("HPMaxNum").GetComponent<TMP_Text>();
        ChassisPowerLimitNum = transform.Find("ChassisPowerLimitNum").GetComponent<TMP_Text>();
        HeatLimitText = transform.Find("HeatLimitText").GetComponent<TMP_Text>();
        HeatLimitNum = transform.Find("HeatLimitNum").GetComponent<TMP_Text>();
        CoolingNum = transform.Find("CoolingNum").GetComponent<TMP_Text>();
        CoolingText = transform.Find("CoolingText").GetComponent<TMP_Text>();
        SpeedLimitNum = transform.Find("SpeedLimitNum").GetComponent<TMP_Text>();
        ShooterTypeTitle = PerformanceOperation.transform.Find("ShooterTypeTitle").GetComponent<TMP_Text>();
        ChassisDefaultSet = PerformanceOperation.transform.Find("ChassisTypeSelect/DefaultSet").GetComponent<Toggle>();
        ChassisHPSet = PerformanceOperation.transform.Find("ChassisTypeSelect/HPSet").GetComponent<Toggle>();
        ChassisPowerSet = PerformanceOperation.transform.Find("ChassisTypeSelect/PowerSet").GetComponent<Toggle>();
        // Shooter toggles are taken only from ShooterTypeSelect, which stays hidden for heroes.
        ShooterDefaultSet = PerformanceOperation.transform.Find("ShooterTypeSelect/DefaultSet").GetComponent<Toggle>();
        ShooterOutBreakSet = PerformanceOperation.transform.Find("ShooterTypeSelect/OutBreakSet").GetComponent<Toggle>();
        ShooterCoolingSpeedSet = PerformanceOperation.transform.Find("ShooterTypeSelect/CoolingSpeedSet").GetComponent<Toggle>();

        // Listeners are attached before the initial sync below, so that sync already runs through
        // the handlers. The value passed in equals the record's value, so no order is sent.
        ChassisDefaultSet.onValueChanged.AddListener(OnChassisDefaultSet);
        ChassisHPSet.onValueChanged.AddListener(OnChassisHPSet);
        ChassisPowerSet.onValueChanged.AddListener(OnChassisPowerSet);
        ShooterDefaultSet.onValueChanged.AddListener(OnShooterDefaultSet);
        ShooterOutBreakSet.onValueChanged.AddListener(OnShooterOutBreakSet);
        ShooterCoolingSpeedSet.onValueChanged.AddListener(OnShooterCoolingSpeedSet);
        //初始化机器人性能设置
        if (robotTid == HeroTid)
        {
            HeatLimitText.text = "42mm 发射机构热量上限";
            CoolingText.text = "42mm 发射机构每秒冷却";
            ShooterTypeTitle.text = "42mm 发射机构类型";
            PerformanceOperation.SetActive(true);
            ShooterTypeSelect.SetActive(false);
            HeroShooterTypeSelect.SetActive(true);
            m_curChassisPerformanceType = robot.m_data.m_performance.ChassisPerformanceType;
            UpdateChassisPerformanceSet(m_curChassisPerformanceType);
        }
        else if (robotTid == InfantryTid || robotTid == SentryTid)
        {
            HeatLimitText.text = "17mm 发射机构热量上限";
            CoolingText.text = "17mm 发射机构每秒冷却";
            ShooterTypeTitle.text = "17mm 发射机构类型";
            if (robotTid == InfantryTid)
            {
                PerformanceOperation.SetActive(true);
                ShooterTypeSelect.SetActive(true);
                HeroShooterTypeSelect.SetActive(false);
                m_curChassisPerformanceType = robot.m_data.m_performance.ChassisPerformanceType;
                UpdateChassisPerformanceSet(m_curChassisPerformanceType);
                m_curShooterPerformanceType = robot.m_data.m_performance.ShooterPerformanceType;
                UpdateShooterPerformanceSet(m_curShooterPerformanceType);
            }
            else
            {
                PerformanceOperation.SetActive(false);
            }
        }
    }

    private void UpdateDate()
    {
        m_connState = robot.m_data.m_status.connState;
    }

    private void UpdatePerformanceStatus()
    {
        // Any type other than the three known ones leaves every stat text unchanged. Values are
        // cast to int, which truncates fractions; for example, 199.9 shows as 199.
        if (robotTid == HeroTid || robotTid == InfantryTid || robotTid == SentryTid)
        {
            HPMaxNum.text = ((int)robot.GetVal(enumAttr.attr_Player_HPMax)).ToString();
            ChassisPowerLimitNum.text = ((int)robot.GetVal(enumAttr.attr_Player_ChassisPowerMax)).ToString();
            // Heroes read the large launcher from bigShoot, while infantry and sentries read
            // smallShoot1.
            if (robotTid == HeroTid)
            {
                HeatLimitNum.text = ((int)robot.m_data.bigShoot.GetVal(enumAttr.attr_Item_HeatMax)).ToString();
                CoolingNum.text = ((int)robot.m_data.bigShoot.GetVal(enumAttr.attr_Item_HeatDec)).ToString();
                SpeedLimitNum.text = ((int)robot.m_data.bigShoot.GetVal(enumAttr.attr_Item_ShootSpeedMax)).ToString();
            }
            else
            {
                HeatLimitNum.text = ((int)robot.m_data.smallShoot1.GetVal(enumAttr.attr_Item_HeatMax)).ToString();
                CoolingNum.text = ((int)robot.m_data.smallShoot1.GetVal(enumAttr.attr_Item_HeatDec)).ToString();
                SpeedLimitNum.text = ((int)robot.m_data.smallShoot1.GetVal(enumAttr.attr_Item_ShootSpeedMax)).ToString();
            }
        }
    }
    private void UpdatePerformanceSetStatus()
    {
        // Sentries are skipped because their preset area is hidden, and shooter presets are
        // tracked only for infantry.
        if (robotTid == HeroTid || robotTid == InfantryTid)
        {
            
            // When the user picks a preset, its handler caches the new name while the record still
            // holds the old one. The next frame sees the difference and switches the toggles back
            // to the record's value until the server reports the change.
            if (m_curChassisPerformanceType != robot.m_data.m_performance.ChassisPerformanceType)
            {
                m_curChassisPerformanceType = robot.m_data.m_performance.ChassisPerformanceType;
                UpdateChassisPerformanceSet(m_curChassisPerformanceType);
            }
            if (robotTid == InfantryTid)
            {
                if (m_curShooterPerformanceType != robot.m_data.m_performance.ShooterPerformanceType)
                {
                    m_curShooterPerformanceType = robot.m_data.m_performance.ShooterPerformanceType;
                    UpdateShooterPerformanceSet(m_curShooterPerformanceType);
                }
            }
        }
    }

    private void UpdateChassisPerformanceSet(string chassisPerformanceSet)
    {
        // A known preset name switches the matching toggle on. Anything else, including null, logs
        // an error and leaves the toggles as they are.
        switch (chassisPerformanceSet)
        {
            case "初始设置":
                ChassisDefaultSet.isOn = true;
                break;
            case "血量优先":
                ChassisHPSet.isOn = true;
                break;
            case "功率优先":
                ChassisPowerSet.isOn = true;
                break;
            default:
                Debuger.Error(DebugLogEnum.JUDGE, $"服务器同步底盘性能设置为{chassisPerformanceSet}，属于异常结果");
                break;
        }
    }

    private void UpdateShooterPerformanceSet(string shooterPerformanceSet)
    {
        // Same mapping for the infantry shooter toggles, with the same error path for unknown
        // names.
        switch (shooterPerformanceSet)
        {
            case "初始设置":
                ShooterDefaultSet.isOn = true;
                break;
            case "爆发优先":
                ShooterOutBreakSet.isOn = true;
                break;
            case "冷却优先":
                ShooterCoolingSpeedSet.isOn = true;
                break;
            default:
                Debuger.Error(DebugLogEnum.JUDGE, $"服务器同步枪口性能设置为{shooterPerformanceSet}，属于异常结果");
                break;
        }
    }

    private void OnChassisDefaultSet(bool value)
    {
        // When on, the toggle gets the selected border and white text; when off, it gets the dark
        // border and text at 70% alpha.
        if (value)
        {
            ChassisDefaultSet.transform.Find("Background").GetComponent<Image>().sprite=SpriteManager.Get("ServerUI_RobotPanelSelectBorder");
            ChassisDefaultSet.GetComponentInChildren<TMP_Text>().color = Color.white;

            // The cache is set before the check, so the next frame compares the record against
            // this pick.
            m_curChassisPerformanceType = "初始设置";
            // The order is sent only when the record's preset differs from this option and
            // App.Instance.progress is not 5.
            if (robot.m_data.m_performance.ChassisPerformanceType != "初始设置" && App.Instance.progress != 5)
            {
                // Heroes use talent 10014 and every other type uses 10009. The robot ID comes
                // first and the robot's level attribute last.
                if (robotTid == HeroTid)
                {
                    Utility.JudgeSendGMOrder("-talent_change {0} 10014 {1}", robotID,  robot.GetVal(enumAttr.attr_Player_Level));
                }
                else
                {
                    Utility.JudgeSendGMOrder("-talent_change {0} 10009 {1}", robotID, robot.GetVal(enumAttr.attr_Player_Level));
                }
            }
            return;
        }
        else
        {
            ChassisDefaultSet.transform.Find("Background").GetComponent<Image>().sprite = SpriteManager.Get("ServerUI_RobotPanelSelectBorderDark");
            ChassisDefaultSet.GetComponentInChildren<TMP_Text>().color = new Color(1f, 1f, 1f, 0.7f);
        }
    }

    private void OnChassisHPSet(bool value)
    {
        // Same pattern as the default option, with 10015 for heroes and 10010 for other types.
        if (value)
        {
            ChassisHPSet.transform.Find("Background").GetComponent<Image>().sprite = SpriteManager.Get("ServerUI_RobotPanelSelectBorder");
            ChassisHPSet.GetComponentInChildren<TMP_Text>().color = Color.white;

            m_curChassisPerformanceType = "血量优先";
            if (robot.m_data.m_performance.ChassisPerformanceType != "血量优先" && App.Instance.progress != 5)
            {
                if (robotTid == HeroTid)
                {
                    Utility.JudgeSendGMOrder("-talent_change {0} 10015 {1}", robotID, robot.GetVal(enumAttr.attr_Player_Level));
                }
                else
                {
                    Utility.JudgeSendGMOrder("-talent_change {0} 10010 {1}", robotID, robot.GetVal(enumAttr.attr_Player_Level));
                }
            }
        }
        else
        {
            ChassisHPSet.transform.Find("Background").GetComponent<Image>().sprite = SpriteManager.Get("ServerUI_RobotPanelSelectBorderDark");
            ChassisHPSet.GetComponentInChildren<TMP_Text>().color = new Color(1f, 1f, 1f, 0.7f);
        }
    }

    private void OnChassisPowerSet(bool value)
    {
        // Same pattern as the default option, with 10016 for heroes and 10011 for other types.
        if (value)
        {
            ChassisPowerSet.transform.Find("Background").GetComponent<Image>().sprite = SpriteManager.Get("ServerUI_RobotPanelSelectBorder");
            ChassisPowerSet.GetComponentInChildren<TMP_Text>().color = Color.white;

            m_curChassisPerformanceType = "功率优先";
            if (robot.m_data.m_performance.ChassisPerformanceType != "功率优先" && App.Instance.progress != 5)
            {
                if (robotTid == HeroTid)
                {
                    Utility.JudgeSendGMOrder("-talent_change {0} 10016 {1}", robotID, robot.GetVal(enumAttr.attr_Player_Level));
                }
                else
                {
                    Utility.JudgeSendGMOrder("-talent_change {0} 10011 {1}", robotID, robot.GetVal(enumAttr.attr_Player_Level));
                }
            }
        }
        else
        {
            ChassisPowerSet.transform.Find("Background").GetComponent<Image>().sprite = SpriteManager.Get("ServerUI_RobotPanelSelectBorderDark");
            ChassisPowerSet.GetComponentInChildren<TMP_Text>().color = new Color(1f, 1f, 1f, 0.7f);
        }
    }

    private void OnShooterDefaultSet(bool value)
    {
        // Shooter presets send a weapon talent order only for infantry, using 10004 and a trailing
        // 1. For other types the toggle is restyled and cached, but nothing is sent.
        if (value)
        {
            ShooterDefaultSet.transform.Find("Background").GetComponent<Image>().sprite = SpriteManager.Get("ServerUI_RobotPanelSelectBorder");
            ShooterDefaultSet.GetComponentInChildren<TMP_Text>().color = Color.white;

            m_curShooterPerformanceType = "初始设置";
            if (robot.m_data.m_performance.ShooterPerformanceType != "初始设置" && App.Instance.progress != 5)
            {
                if (robotTid == InfantryTid)
                {
                    Utility.JudgeSendGMOrder("-weapon_talent_change {0} 10004 {1} 1", robotID, robot.GetVal(enumAttr.attr_Player_Level));
                }
            }
        }
        else
        {
            ShooterDefaultSet.transform.Find("Background").GetComponent<Image>().sprite = SpriteManager.Get("ServerUI_RobotPanelSelectBorderDark");
            ShooterDefaultSet.GetComponentInChildren<TMP_Text>().color = new Color(1f, 1f, 1f, 0.7f);
        }
    }

    private void OnShooterOutBreakSet(bool value)
    {
        // Same pattern as the shooter default option, with preset ID 10005 for infantry.
        if (value)
        {
            ShooterOutBreakSet.transform.Find("Background").GetComponent<Image>().sprite = SpriteManager.Get("ServerUI_RobotPanelSelectBorder");
            ShooterOutBreakSet.GetComponentInChildren<TMP_Text>().color = Color.white;

            m_curShooterPerformanceType = "爆发优先";
            if (robot.m_data.m_performance.ShooterPerformanceType != "爆发优先" && App.Instance.progress != 5)
            {
                if (robotTid == InfantryTid)
                {
                    Utility.JudgeSendGMOrder("-weapon_talent_change {0} 10005 {1} 1", robotID, robot.GetVal(enumAttr.attr_Player_Level));
                }
            }
        }
        else
        {
            ShooterOutBreakSet.transform.Find("Background").GetComponent<Image>().sprite = SpriteManager.Get("ServerUI_RobotPanelSelectBorderDark");
            ShooterOutBreakSet.GetComponentInChildren<TMP_Text>().color = new Color(1f, 1f, 1f, 0.7f);
        }
    }

    private void OnShooterCoolingSpeedSet(bool value)
    {
        // Same pattern as the shooter default option, with preset ID 10006 for infantry.
        if (value)
        {
            ShooterCoolingSpeedSet.transform.Find("Background").GetComponent<Image>().sprite = SpriteManager.Get("ServerUI_RobotPanelSelectBorder");
            ShooterCoolingSpeedSet.GetComponentInChildren<TMP_Text>().color = Color.white;

            m_curShooterPerformanceType = "冷却优先";
            if (robot.m_data.m_performance.ShooterPerformanceType != "冷却优先" && App.Instance.progress != 5)
            {
                if (robotTid == InfantryTid)
                {
                    Utility.JudgeSendGMOrder("-weapon_talent_change {0} 10006 {1} 1", robotID, robot.GetVal(enumAttr.attr_Player_Level));
                }
            }
        }
        else
        {
            ShooterCoolingSpeedSet.transform.Find("Background").GetComponent<Image>().sprite = SpriteManager.Get("ServerUI_RobotPanelSelectBorderDark");
            ShooterCoolingSpeedSet.GetComponentInChildren<TMP_Text>().color = new Color(1f, 1f, 1f, 0.7f);
        }
    }

    /// <summary>
    /// Unpacks the reply to event 10112. Result 1 is logged as success, and any other code is
    /// logged as a warning with that code. The toggles are not touched here; they follow the record
    /// through UpdatePerformanceSetStatus.
    /// </summary>
    void OnRobotTalentDataAck(RecvProtoEvent ev)
    {
        S1BattleProto2022ClientTalentDataAck proto = new S1BattleProto2022ClientTalentDataAck();
        proto.UnPack(ev.header, new ByteBuffer(ev.body));
        if (proto.result == 1)
        {
            Debuger.Log(DebugLogEnum.JUDGE, $"性能设置成功");
        }
        else
        {
            Debuger.Warning(DebugLogEnum.JUDGE, $"性能设置失败:{proto.result}");
        }
    }
}
