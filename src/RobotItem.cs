/*
 * Drives one robot's tile in a server-side monitoring panel, which shows the robot's name,
 * connection, health or revive progress, ammunition, faults and RFID state, and offers yellow-card
 * and red-card actions. Init binds the tile to a team and robot id, finds every child widget by a
 * fixed path, and sets the initial name and layout. Init must run before the first Update, because
 * every refresh reads the robot and widget fields it sets. Each frame, Update rebuilds the whole
 * display from the shared App and robot data. App events feed in buff changes, RFID sightings and
 * resurrections. Right-clicking opens a panel whose buttons send GM commands, and the red card is
 * routed through a confirmation dialog.
 */
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using System.Collections.Generic;
using TMPro;
using UnityEngine;
using UnityEngine.Events;
using UnityEngine.EventSystems;
using UnityEngine.UI;
using System.Linq;
using UnityEngine.AddressableAssets;

/// <summary>
/// Stateless between frames except for the cached balance flag, the RFID timer, the fade timer and
/// the exception rows, so almost everything on screen is recomputed from robot data on every
/// Update.
/// </summary>
public class RobotItem : MonoBehaviour, IPointerClickHandler
{
    /// <summary>
    /// None of the widget references below are set in the Inspector; InitGameObject fills all of
    /// them by searching fixed child paths.
    /// </summary>
    private GameObject RobotInformation = default;
    private GameObject Information = default;
    private GameObject ErrorInfoPanel = default;
    private GameObject ErrorInfoPanelContent = default;
    private GameObject RobotBloodBG = default;
    private GameObject RightClickPanel = default;
    private GameObject SecondaryConfirmation = default;
    private GameObject BuffGrid = default;
    private GameObject BigBullet = default;
    private GameObject SmallBullet = default;
    private GameObject Tip = default;
    private Button YellowCardBtn = default;
    private Button RedCardBtn = default;
    private Button Close = default;
    private TMP_Text Number = default;
    private TMP_Text Name = default;
    private TMP_Text TCSpeedNum = default;
    private TMP_Text YellowCardNum = default;
    private TMP_Text BloodNum = default;
    private TMP_Text DeathReason = default;
    private TMP_Text CallHelpTip = default;
    private TMP_Text CallHelpNum = default;
    private TMP_Text BigBulletNum = default;
    private TMP_Text SmallBulletNum = default;
    private TMP_Text GuardWarning = default;
    private TMP_Text AttackNum = default;
    private TMP_Text CrashNum = default;
    private TMP_Text OverPowerNum = default;
    private TMP_Text OverheatNum = default;
    private TMP_Text OverSpeedNum = default;
    private TMP_Text PunishNum = default;
    private TMP_Text KillNum = default;
    private TMP_Text ModuleOfflineNum = default;
    private TMP_Text WifiOfflineNum = default;
    private TMP_Text RobotName = default;
    private Image Blood = default;
    private Image YellowCard = default;
    private Image ClientState = default;
    private Image TCState = default;
    private Image Exshooter = default;
    private Image Offline = default;

    /// <summary>
    /// Looked up once in Init by UID equal to robot_id and never fetched again; every refresh reads
    /// its m_data.
    /// </summary>
    private User robot;
    private int team_id;
    /// <summary>
    /// Set to "red" or "blue" and used only as the first format argument of the warning GM command.
    /// </summary>
    private string team;
    private int robot_id;
    /// <summary>
    /// Denominator of the call-help counter, so the tile shows text such as "2/3".
    /// </summary>
    private int airnum = 3;
    /// <summary>
    /// Cached copy of the robot's isBalance flag; UpdateIsBalance compares against it so the name
    /// is rebuilt only when the flag changes.
    /// </summary>
    private byte m_isBalance;
    /// <summary>
    /// Result of the last UpdateErrorInfo; while true, the error panel replaces the information
    /// panel.
    /// </summary>
    private bool bException = false;
    /// <summary>
    /// Recomputed by UpadateRobotWarningBtn on every online frame and checked by ButtonRightClick
    /// before the card panel may open.
    /// </summary>
    private bool isCanOpenRightPanel = false;
    private int airleftnum;
    /// <summary>
    /// Seconds since the resurrection fade started. Update stops the fade once this passes 4, and
    /// UpadateRobotBlood stops it early when the robot is still dead after 0.5.
    /// </summary>
    private float transAlphaTime;
    private bool isTransAlpha = false;
    /// <summary>
    /// True while the robot's RFID tag counts as identified. OnRFIDNotify sets it, and UpdataRFID
    /// clears it after 2 seconds without a fresh notification.
    /// </summary>
    private bool m_rfiddentified;
    private float rfid_leave_timer;
    /// <summary>
    /// Channels of 90/255, about 0.353, give an opaque mid grey for absent or disconnected robots.
    /// </summary>
    private Color m_gray = new Color(90.0f / 255.0f, 90.0f / 255.0f, 90.0f / 255.0f, 1.0f);
    /// <summary>
    /// Holds one instantiated RobotException row per exception type currently shown, so each type
    /// appears at most once.
    /// </summary>
    private Dictionary<RobotExceptionType, GameObject> errorShowList;
    [HideInInspector]
    public UnityEvent rightClick;
    void Start()
    {
        // Left clicks arrive through the Button component on this object, so the tile must carry a
        // Button.
        transform.GetComponent<Button>().onClick.AddListener(OnLeftClick);
        rightClick.AddListener(ButtonRightClick);
        errorShowList = new Dictionary<RobotExceptionType, GameObject>();
        // The three App handlers added here are removed in OnDestroy, so App never calls into a
        // destroyed tile.
        App.Instance.AddEvent((int)GameEevent.EVENT_UIBUFF_CHANGE, OnUIBuffChange);
        App.Instance.AddEvent((int)ENUM_ProtocolID.ENUM_Protocol_RFIDNotify, OnRFIDNotify);
        App.Instance.AddEvent((int)ENUM_ProtocolID.ENUM_Protocol_RobotResurgenceNotify, OnRobotResurgenceNotify);
    }
    private void OnDestroy()
    {
        App.Instance.RemoveEvent((int)GameEevent.EVENT_UIBUFF_CHANGE, OnUIBuffChange);
        App.Instance.RemoveEvent((int)ENUM_ProtocolID.ENUM_Protocol_RFIDNotify, OnRFIDNotify);
        App.Instance.RemoveEvent((int)ENUM_ProtocolID.ENUM_Protocol_RobotResurgenceNotify, OnRobotResurgenceNotify);
    }
    void Update()
    {
        // DoUpdate runs before UpdataRFID, so the exception list built this frame uses the RFID
        // flag from the previous frame.
        DoUpdate();
        UpdataRFID();
        if(isTransAlpha)
        {
            // Fade ends when the accumulated time passes 4 seconds; at 60 frames per second that
            // is about 240 frames after OnRobotResurgenceNotify.
            if (transAlphaTime > 4.0f)
            {
                RobotBloodBG.GetComponent<GroupTransAlpha>().StopAndFull();
                isTransAlpha = false;
            }
            else
            {
                transAlphaTime += Time.deltaTime;
            }
        }
    }
    /// <summary>
    /// 初始化RobotItem
    /// </summary>
    /// <param name="teamid">阵营id</param>
    /// <param name="robotid">机器人id</param>
    public void Init(int teamid, int robotid)
    {
        team_id = teamid;
        // Any team id other than red is treated as blue, both here and for the blood-bar sprite.
        team = teamid == (int)ENUM_TEAM_TYPE.TEAM_TYPE_RED ? "red" : "blue";
        robot_id = robotid;
        // The robot id doubles as the user UID in App's lookup.
        robot = App.Instance.FindUser_ByUID((ulong)robot_id);
        // InitGameObject must come first, because InitRobot writes into the widgets it finds and
        // the listener calls below need the buttons it fetches. Each call to Init adds another
        // listener to the three buttons.
        InitGameObject();
        InitRobot();
        YellowCardBtn.onClick.AddListener(OnYellowCardBtn);
        RedCardBtn.onClick.AddListener(OnRedCardBtn);
        Close.onClick.AddListener(OnCloseRightPanel);
    }
    /// <summary>
    /// 初始化组件控件
    /// </summary>
    private void InitGameObject()
    {
        // Transform.Find returns null for a missing child, so a renamed or moved child makes Init
        // throw on the following member access.
        RobotInformation = transform.Find("RobotInformation").gameObject;
        Information = RobotInformation.transform.Find("Information").gameObject;
        ErrorInfoPanel = RobotInformation.transform.Find("ErrorInfoPanel").gameObject;
        ErrorInfoPanelContent = ErrorInfoPanel.transform.Find("Viewport/Content").gameObject;
        RobotBloodBG = Information.transform.Find("RobotBloodBG").gameObject;
        RightClickPanel = transform.Find("RightClickPanel").gameObject;
        SecondaryConfirmation = transform.Find("SecondaryConfirmation").gameObject;
        // The confirmation dialog initialises its own widgets here, before InitRobot calls
        // UpdateName, which sets the dialog title.
        SecondaryConfirmation.GetComponent<RobotSecondConfirm>().InitGameObject();
        // Two levels up from this grid sits the scroll view whose CanvasGroup alpha
        // UpadateRobotBlood sets to hide buffs while the robot is dead.
        BuffGrid = Information.transform.Find("BuffScrollView/Viewport/BuffGrid").gameObject;
        BigBullet = Information.transform.Find("42mmBullet").gameObject;
        SmallBullet = Information.transform.Find("17mmBullet").gameObject;
        Tip = Information.transform.Find("Tip").gameObject;
        YellowCardBtn = RightClickPanel.transform.Find("YellowCardBtn").GetComponent<Button>();
        RedCardBtn = RightClickPanel.transform.Find("RedCardBtn").GetComponent<Button>();
        Close = RightClickPanel.transform.Find("Close").GetComponent<Button>();
        RobotName = RightClickPanel.transform.Find("RobotName").GetComponent<TMP_Text>();
        Number = transform.Find("Number").GetComponent<TMP_Text>();
        Name = transform.Find("Name").GetComponent<TMP_Text>();
        YellowCardNum = Information.transform.Find("YellowCard/YCNumber").GetComponent<TMP_Text>();
        DeathReason = Information.transform.Find("DeathReason").GetComponent<TMP_Text>();
        GuardWarning = Information.transform.Find("GuardWarning").GetComponent<TMP_Text>();
        BloodNum = RobotBloodBG.transform.Find("BloodNumber").GetComponent<TMP_Text>();
        CallHelpTip = Information.transform.Find("CallHelpTip").GetComponent<TMP_Text>();
        CallHelpNum = Information.transform.Find("CallHelpTip/CallHelpNum").GetComponent<TMP_Text>();
        BigBulletNum = BigBullet.transform.Find("42mmNum").GetComponent<TMP_Text>();
        SmallBulletNum = SmallBullet.transform.Find("17mmNum").GetComponent<TMP_Text>();
        AttackNum = Tip.transform.Find("AttackNum").GetComponent<TMP_Text>();
        CrashNum = Tip.transform.Find("CrashNum").GetComponent<TMP_Text>();
        OverPowerNum = Tip.transform.Find("OverPowerNum").GetComponent<TMP_Text>();
        OverheatNum = Tip.transform.Find("OverheatNum").GetComponent<TMP_Text>();
        OverSpeedNum = Tip.transform.Find("OverSpeedNum").GetComponent<TMP_Text>();
        PunishNum = Tip.transform.Find("PunishNum").GetComponent<TMP_Text>();
        KillNum = Tip.transform.Find("KillNum").GetComponent<TMP_Text>();
        ModuleOfflineNum = Tip.transform.Find("ModuleOfflineNum").GetComponent<TMP_Text>();
        WifiOfflineNum = Tip.transform.Find("WifiOfflineNum").GetComponent<TMP_Text>();
        TCSpeedNum = RobotInformation.transform.Find("TCState/Tip/TCSpeedNum").GetComponent<TMP_Text>();
        Blood = RobotBloodBG.transform.Find("Blood").GetComponent<Image>();
        YellowCard = Information.transform.Find("YellowCard").GetComponent<Image>();
        ClientState = transform.Find("ClientState").GetComponent<Image>();
        TCState = RobotInformation.transform.Find("TCState").GetComponent<Image>();
        Exshooter = RobotInformation.transform.Find("Exshooter").GetComponent<Image>();
        Offline = transform.Find("Offline").GetComponent<Image>();
    }
    /// <summary>
    /// 初始化Robot信息
    /// </summary>
    private void InitRobot()
    {
        // The buff grid receives the robot id here, before OnUIBuffChange forwards any event to
        // it.
        BuffGrid.GetComponent<RobotBuffGrid>().Init(robot_id);
        if (team_id == (int)ENUM_TEAM_TYPE.TEAM_TYPE_RED)
        {
            Blood.sprite = SpriteManager.Get("ServerUI_RedBlood");
        }
        else
        {
            Blood.sprite = SpriteManager.Get("ServerUI_BlueBlood");
        }
        // Seed the cached balance flag before UpdateName so the first name already reflects it,
        // and UpdateIsBalance does not rebuild it on the first frame.
        m_isBalance = robot.m_data.m_performance.isBalance;
        UpdateName();
        // Robots of type OTHER show the call-help counter in place of the blood bar; every other
        // type shows the bar.
        if (robot.m_data.m_tid == (uint)RESPAWN_ROBOT_TYPE.RESPAWN_ROBOT_TYPE_OTHER)
        {
            RobotBloodBG.SetActive(false);
            CallHelpTip.gameObject.SetActive(true);
        }
        else
        {
            RobotBloodBG.SetActive(true);
            CallHelpTip.gameObject.SetActive(false);
        }
        // Only ENEMY_SENTINEL shows the guard warning. It starts blank and UpdateGuardWarning
        // later fills in the countdown.
        if (robot.m_data.m_tid == (uint)RESPAWN_ROBOT_TYPE.RESPAWN_ROBOT_TYPE_ENEMY_SENTINEL)
        {
            GuardWarning.gameObject.SetActive(true);
            GuardWarning.text = "";
        }
        else
        {
            GuardWarning.gameObject.SetActive(false);
        }        
    }
    private void OnUIBuffChange(UIBuffChangeEvent ev)
    {
        // Every buff-change event in the app reaches every tile and is forwarded unfiltered to the
        // grid.
        BuffGrid.GetComponent<RobotBuffGrid>().UIBuffChange(ev);
       
    }
    private void OnRFIDNotify(RecvProtoEvent ev)
    {
        // Every RFID notification in the app is unpacked here. Only an IDENTIFIED flag for this
        // robot resets the timer, and loss of the tag is detected solely by the timeout in
        // UpdataRFID.
        S1BattleProtoRFIDNotify actor = new S1BattleProtoRFIDNotify();
        actor.UnPack(ev.header, new ByteBuffer(ev.body));
        if (actor.s0id == robot_id && actor.flag == (int)RFIDFlag.IDENTIFIED)
        {
            rfid_leave_timer = 0f;
            m_rfiddentified = true;
        }
    }
    private void OnRobotResurgenceNotify(RecvProtoEvent ev)
    {
        S1BattleProto2022RobotResurgenceNotify actor = new S1BattleProto2022RobotResurgenceNotify();
        actor.UnPack(ev.header, new ByteBuffer(ev.body));
        // Resurrection notices for other robots are ignored. For this robot, the blood background
        // fades and the 4-second limit in Update starts counting.
        if (actor.robotId == robot_id)
        {
            RobotBloodBG.GetComponent<GroupTransAlpha>().StartByOne();
            transAlphaTime = 0;
            isTransAlpha = true;
        }
    }
    private void UpdataRFID()
    {
        // Outside the ready and in-game phases the flag is forced true, so no RFID exception row
        // can be requested.
        if (App.Instance.progress != (int)GAME_PROGRESS.GAME_PROGRESS_READY &&
        App.Instance.progress != (int)GAME_PROGRESS.GAME_PROGRESS_INGAME)
        {
            m_rfiddentified = true;
            return;
        }

        // Only the four listed robot types are tracked; all others count as always identified.
        if (robot.m_data.m_tid != (uint)RESPAWN_ROBOT_TYPE.RESPAWN_ROBOT_TYPE_MY_HERO &&
            robot.m_data.m_tid != (uint)RESPAWN_ROBOT_TYPE.RESPAWN_ROBOT_TYPE_MY_ENGINEER &&
            robot.m_data.m_tid != (uint)RESPAWN_ROBOT_TYPE.RESPAWN_ROBOT_TYPE_MY_INFANTRY &&
            robot.m_data.m_tid != (uint)RESPAWN_ROBOT_TYPE.RESPAWN_ROBOT_TYPE_ENEMY_SENTINEL)
        {
            m_rfiddentified = true;
            return;
        }

        // A disconnected robot counts as unidentified. The timer is not reset, so it keeps its
        // value until the next IDENTIFIED notification.
        if (!(robot.m_data.m_status as RobotStatus).connState)
        {
            m_rfiddentified = false;
            return;
        }

        // The cap of 255 seconds stops the timer growing without bound while no notification
        // arrives.
        if (rfid_leave_timer < 255f)
        {
            rfid_leave_timer += Time.deltaTime;            
        }

        // Example: a notification at time 0 followed by silence leaves the flag true until about 2
        // seconds have passed, and after that it stays false until the next notification.
        if (rfid_leave_timer >= 2)
        {
            m_rfiddentified = false;
        }
    }
    /// <summary>
    /// Robot显示内容更新
    /// </summary>
    private void DoUpdate()
    {
        // A login time of zero or less means the client is not logged in, so the robot data is
        // ignored and the tile is greyed out.
        if (App.Instance.app_login_time <= 0) // !!! 客户端未登录显示
        {
            UpdateOffline();
            return;
        }
        UpdateOnline();
    }
    /// <summary>
    /// 客户端离线
    /// </summary>
    private void UpdateOffline()
    {
        // Besides greying the tile, this hides the offline icon, the information panel and any
        // open card panel.
        Number.color = m_gray;
        Name.color = m_gray;
        ClientState.gameObject.SetActive(false);
        RobotInformation.SetActive(false);
        Offline.gameObject.SetActive(false);
        RightClickPanel.SetActive(false);
    }
    /// <summary>
    /// 客户端在线
    /// </summary>
    private void UpdateOnline()
    {
        // These three run before the join and connection checks, so the name, the client icon and
        // the card-button state stay current even for absent robots.
        UpdateIsBalance();
        UpadateClientState();
        UpadateRobotWarningBtn();
        // A robot that has not joined is greyed with no offline icon, while a joined but
        // disconnected robot shows the offline icon. The card panel is left as it is in both
        // cases.
        if (!(robot.m_data.m_status as RobotStatus).joinState)
        {
            Number.color = m_gray;
            Name.color = m_gray;
            ClientState.gameObject.SetActive(false);
            RobotInformation.SetActive(false);
            Offline.gameObject.SetActive(false);
            return;
        }
        if (!(robot.m_data.m_status as RobotStatus).connState)
        {
            Number.color = m_gray;
            Name.color = m_gray;
            RobotInformation.SetActive(false);
            Offline.gameObject.SetActive(true);
            return;
        }
        Number.color = Color.white;
        Name.color = Color.white;
        RobotInformation.SetActive(true);
        Offline.gameObject.SetActive(false);

        UpadateTCState();
        UpadateSmallShooterState();
        // Exceptions are tracked only during the ready and in-game phases; any other phase removes
        // every row.
        if (App.Instance.progress == (int)GAME_PROGRESS.GAME_PROGRESS_READY ||
            App.Instance.progress == (int)GAME_PROGRESS.GAME_PROGRESS_INGAME
        )
        {
            bException = UpdateErrorInfo();
        }
        else
        {
            bException = false;
            DeleteAllException();
        }
        // The two panels are exclusive. While errors exist, health, ammunition, guard warning,
        // HP-change and yellow-card figures are not refreshed.
        if (bException)
        {
            ErrorInfoPanel.SetActive(true);
            Information.SetActive(false);
        }
        else
        {
            ErrorInfoPanel.SetActive(false);
            Information.SetActive(true);
            UpadateRobotBlood();
            UpadateBulletInfo();
            UpdateGuardWarning();
            UpdateHpChangeVal();
            YellowCardNum.text = robot.m_data.m_warningcount.ToString();
        }
    }
    /// <summary>
    /// 是否为平衡兵种名称更新
    /// </summary>
    private void UpdateIsBalance()
    {
        // Comparing with the cached flag limits UpdateName to real changes, which also re-titles
        // the confirmation dialog.
        if (m_isBalance != robot.m_data.m_performance.isBalance)
        {
            m_isBalance = robot.m_data.m_performance.isBalance;
            UpdateName();
        }
    }
    /// <summary>
    /// 机器人编号/名称更新
    /// </summary>
    private void UpdateName()
    {
        // Ids 1 to 7 map to red robots 1 to 7, and ids 101 to 107 map to blue robots 1 to 7. Any
        // other id leaves num at 0, so the number shows "0" and both type name and team prefix
        // stay empty.
        int num = 0;
        string typename = "";
        // This local hides the field of the same name; the field keeps "red" or "blue" for the
        // warning command.
        string team = "";
        if (robot_id >= 1 && robot_id <= 7)
        {
            num = (int)robot_id;
            team = "R";
        }
        if (robot_id >= 101 && robot_id <= 107)
        {
            num = (int)robot_id - 100;
            team = "B";
        }       
        Number.text = num.ToString();
        // The type depends only on the number within a team. Numbers 3 to 5 read balanced infantry
        // when the cached flag is YES, and plain infantry otherwise.
        switch (num)
        {
            case 1:
                typename = "英雄";
                break;
            case 2:
                typename = "工程";
                break;
            case 3:
            case 4:
            case 5:
                if (m_isBalance == (int)YesOrNo.YES)
                {
                    typename = "平衡步兵";
                }
                else
                {
                    typename = "步兵";
                }
                break;
            case 6:
                typename = "空中";
                break;
            case 7:
                typename = "哨兵";
                break;
        }
        Name.text = typename;
        // Example: id 104 gives num 4, prefix "B" and an infantry type name, so the title is "B4"
        // plus a space and that name. The same title is set on the right-click panel and on the
        // confirmation dialog.
        string name = team + num.ToString() + " " + typename;
        RobotName.text = name;
        SecondaryConfirmation.GetComponent<RobotSecondConfirm>().SetTitle(name);
        
    }
    /// <summary>
    /// 机器人客户端状态更新
    /// </summary>
    private void UpadateClientState()
    {
        // Status 1 hides the client icon and 0 shows it. Any other value only logs a warning and
        // leaves the icon as it was.
        if (robot.m_data.clientStatus == 1)
        {
            ClientState.gameObject.SetActive(false);
        }
        else if (robot.m_data.clientStatus == 0)
        {
            ClientState.gameObject.SetActive(true);
        }
        else
        {
            Debuger.Warning(DebugLogEnum.JUDGE, string.Format("{0}客户端状态值异常：{1}", robot_id, robot.m_data.clientStatus));
        }
    }
    /// <summary>
    /// 机器人TC状态更新
    /// </summary>
    private void UpadateTCState()
    {
        // Robots reporting no camera modules never show the image-transmission icon.
        if (robot.m_data.m_module.cameraNum > 0)
        {
            // A missing camera shows the no-image icon with its speed tooltip disabled, since
            // there is no speed to show.
            if (!robot.m_data.m_module.camera)
            {
                TCState.sprite = SpriteManager.Get("ServerUI_NoTuChuan");
                TCState.gameObject.SetActive(true);
                TCState.GetComponent<BtnTipShow>().SetCanShow(false);
            }
            else
            {
                int speed = robot.m_data.vtmData.current_speed_rate;
                TCSpeedNum.text = speed.ToString();
                // Rate below 250 gives the low icon, 250 to 13999 the warning icon, and 14000 or
                // more hides the icon. Example: 5000 shows the warning icon with "5000" in its
                // tooltip.
                if (speed < 250)
                {
                    TCState.sprite = SpriteManager.Get("ServerUI_TCLow");
                    TCState.gameObject.SetActive(true);
                    TCState.GetComponent<BtnTipShow>().SetCanShow(true);
                }
                else if (speed < 14000)
                {
                    TCState.sprite = SpriteManager.Get("ServerUI_TCWarning");
                    TCState.gameObject.SetActive(true);
                    TCState.GetComponent<BtnTipShow>().SetCanShow(true);
                }
                else
                {
                    TCState.gameObject.SetActive(false);
                }
            }
        }
        else
        {
            TCState.gameObject.SetActive(false);
        }
    }
    /// <summary>
    /// 机器人小弹丸发射机构状态更新
    /// </summary>
    private void UpadateSmallShooterState()
    {
        RobotModule module = robot.m_data.m_module;
        // For both handled types the result has four states: flag set and detected gives the
        // normal icon, flag set and not detected the warning icon, flag unset and detected the red
        // warning icon, and flag unset and not detected no icon.
        if (robot.m_data.m_tid == (uint)RESPAWN_ROBOT_TYPE.RESPAWN_ROBOT_TYPE_MY_HERO)
        {
            if (module.ishasExShooter == (int)YesOrNo.YES)
            {
                Exshooter.gameObject.SetActive(true);
                // MY_HERO (infantry) needs both small-shooter detectors and MY_ENGINEER (the hero)
                // only detector 0. A detected shooter on a robot without the extra-shooter flag
                // gets the red warning icon.
                if (module.smallshooterDetect0 && module.smallshooterDetect1)
                {
                    Exshooter.sprite = SpriteManager.Get("ServerUI_ExShooter");
                }
                else
                {
                    Exshooter.sprite = SpriteManager.Get("ServerUI_ExShooterWarn");
                }
            }
            else
            {
                if (module.smallshooterDetect0 && module.smallshooterDetect1)
                {
                    Exshooter.gameObject.SetActive(true);
                    Exshooter.sprite = SpriteManager.Get("ServerUI_ExShooterRedWarn");
                }
                else
                {
                    Exshooter.gameObject.SetActive(false);
                }
            }
        }
        else if (robot.m_data.m_tid == (uint)RESPAWN_ROBOT_TYPE.RESPAWN_ROBOT_TYPE_MY_ENGINEER)
        {           
            if (module.ishasExShooter == (int)YesOrNo.YES)
            {
                Exshooter.gameObject.SetActive(true);
                if (module.smallshooterDetect0)
                {
                    Exshooter.sprite = SpriteManager.Get("ServerUI_ExShooter");
                }
                else
                {
                    Exshooter.sprite = SpriteManager.Get("ServerUI_ExShooterWarn");
                }
            }
            else
            {
                if (module.smallshooterDetect0)
                {
                    Exshooter.gameObject.SetActive(true);
                    Exshooter.sprite = SpriteManager.Get("ServerUI_ExShooterRedWarn");
                }
                else
                {
                    Exshooter.gameObject.SetActive(false);
                }
            }
        }
        else
        {
            // Types other than these two always hide the extra-shooter icon.
            Exshooter.gameObject.SetActive(false);
        }
    }
    /// <summary>
    /// 机器人异常信息末班维护更新
    /// </summary>
    /// <returns></returns>
    private bool UpdateErrorInfo()
    {
        // Returns true when the robot data lists any error, or, in RTS games, when the RFID tag is
        // unidentified. As a side effect, the visible rows are brought into line with those
        // sources.
        bool isHasError = false;
        if (robot == null)
        {
            return false;
        }
        // Stale keys are collected first and removed afterwards, because removing from a
        // Dictionary while enumerating it throws.
        List<RobotExceptionType> delete = new List<RobotExceptionType>();
        if (robot.m_data.errorList.Count > 0)
        {
            if (errorShowList.Count > 0)
            {
                foreach (var kvp in errorShowList)
                {
                    // The RFID row is excluded here because it does not come from errorList; the
                    // RTS block below adds and removes it.
                    if (!robot.m_data.errorList.ContainsKey(kvp.Key) && kvp.Key != RobotExceptionType.RFIDunidentified)
                    {
                        delete.Add(kvp.Key);
                    }
                }
                foreach (RobotExceptionType type in delete)
                {
                    DeleteException(type);
                }
            }
            // Existing rows only change their text and new types get a row, so calling this every
            // frame does not duplicate rows.
            foreach (var kvp in robot.m_data.errorList)
            {
                UpdateException(kvp.Key, kvp.Value);
                isHasError = true;
            }
        }
        else
        {
            if (errorShowList.Count > 0)
            {
                foreach (var kvp in errorShowList)
                {
                    if (kvp.Key != RobotExceptionType.RFIDunidentified)
                    {
                        delete.Add(kvp.Key);
                    }
                }
                foreach (RobotExceptionType type in delete)
                {
                    DeleteException(type);
                }
            }
        }
        // The RFID row is managed only in RTS games; in other game types this method never adds or
        // removes it.
        if (App.Instance.GameType == ENUM_GAME_TYPE.GAME_TYPE_RTS)
        {
            if (!m_rfiddentified)
            {
                UpdateException(RobotExceptionType.RFIDunidentified, "RFID未识别");
                isHasError = true;
            }
            else
            {
                DeleteException(RobotExceptionType.RFIDunidentified);
            }
        }
        return isHasError;
    }
    /// <summary>
    /// 机器人异常信息实例限界
    /// </summary>
    /// <param name="type"></param>
    /// <param name="errorText"></param>
    private void UpdateException(RobotExceptionType type,string errorText)
    {
        // Reuses the row for an existing type and only updates its text; a row is instantiated
        // only for a type not yet shown.
        if (errorShowList.ContainsKey(type))
        {
            errorShowList[type].GetComponent<RobotException>().ChangeText(errorText);
        }
        else
        {                      
            // WaitForCompletion loads the prefab synchronously, so the frame that first shows a
            // new exception type waits for the load.
            GameObject childprefab = Addressables.LoadAssetAsync<GameObject>("ServerUI2023/RobotException").WaitForCompletion();
            GameObject child = Instantiate(childprefab);
            Addressables.Release(childprefab);
            child.transform.SetParent(ErrorInfoPanelContent.transform);
            child.GetComponent<RobotException>().Init(errorText);
            if (errorShowList.ContainsKey(type))
            {
                DeleteException(type);
            }
            errorShowList.Add(type, child);
            // Re-sorting after each insertion keeps rows in enum order no matter which exception
            // appeared first.
            SortErrorShowList();
        }
    }
    /// <summary>
    /// 机器人异常信息实例销毁
    /// </summary>
    /// <param name="type"></param>
    private void DeleteException(RobotExceptionType type)
    {
        // Deleting a type that has no row does nothing, which lets UpdateErrorInfo call this every
        // frame for the RFID type.
        if (errorShowList.ContainsKey(type))
        {
            errorShowList[type].GetComponent<RobotException>().DestroySelf();
            errorShowList.Remove(type);
            SortErrorShowList();
        }
    }
    /// <summary>
    /// 机器人异常信息实例全部销毁
    /// </summary>
    private void DeleteAllException()
    {
        // The dictionary is cleared after the loop rather than inside it, because it cannot be
        // modified while it is being enumerated.
        if (errorShowList.Count > 0)
        {
            foreach (var kvp in errorShowList)
            {
                errorShowList[kvp.Key].GetComponent<RobotException>().DestroySelf();                
            }
            errorShowList.Clear();
        }
    }
    /// <summary>
    /// 机器人异常信息实例排序
    /// </summary>
    private void SortErrorShowList()
    {
        // Moving each row to the end in ascending key order leaves sibling order matching
        // ascending enum value. Example: keys 5 and 2 move 2 to the end, then 5, giving 2 then 5.
        if (errorShowList.Count <= 0)
        {
            return;
        }
        var order = errorShowList.OrderBy(x => x.Key);
        foreach (var kvp in order)
        {
            kvp.Value.transform.SetAsLastSibling();
        }
    }
    /// <summary>
    /// 机器人血量/血条/复活读条更新
    /// </summary>
    private void UpadateRobotBlood()
    {
        // Alive robots show HP or call-help chances at full opacity. Dead robots are dimmed to
        // half alpha and show a death reason plus revive progress when available.
        bool alive = robot.m_data.m_status.survivalState;
        if (alive) //机器人存活中
        {
            // The two call-air ids show remaining chances from the team's airplane status instead
            // of HP, for example "1/3".
            if (robot_id == (int)ROBODEFENCE.ROBODEFENCE_RED_CALL_AIR || robot_id == (int)ROBODEFENCE.ROBODEFENCE_BLUE_CALL_AIR)
            {
                CallHelpTip.color = Color.white;
                CallHelpNum.color = Color.white;
                //更新空中机器人剩余机会
                airleftnum = robot_id == (int)ROBODEFENCE.ROBODEFENCE_RED_CALL_AIR ? App.Instance.redAirplaneStatus.countleft : App.Instance.blueAirplaneStatus.countleft;
                CallHelpNum.text = string.Format("{0}/{1}", airleftnum, airnum);
            }
            else
            {               
                // Example: HP 150 with maximum 200 shows "150/200" and scales the bar to 0.75. A
                // maximum of 0 updates the text but leaves the bar scale unchanged.
                float current = robot.GetVal(enumAttr.attr_Player_HP);
                float max = (int)robot.GetVal(enumAttr.attr_Player_HPMax);
                BloodNum.text = ((int)current).ToString() + "/" + ((int)max).ToString();            
                if (max > 0)
                {
                    float proportion = current / max;
                    // Clamping keeps the bar inside 0 to 1 even if HP briefly exceeds the maximum
                    // or drops below zero.
                    if(proportion > 1)
                    {
                        proportion = 1;
                    }
                    if (proportion < 0)
                    {
                        proportion = 0;
                    }
                    Blood.rectTransform.localScale = new Vector2(proportion, 1);
                }
                if (Blood.sprite != SpriteManager.Get("ServerUI_RedBlood") || Blood.sprite != SpriteManager.Get("ServerUI_BlueBlood"))
                {
                    Blood.sprite = team_id == (int)ENUM_TEAM_TYPE.TEAM_TYPE_RED ? SpriteManager.Get("ServerUI_RedBlood") : SpriteManager.Get("ServerUI_BlueBlood");
                }
            }
            // Restores the full opacity that the dead branch lowers to 0.5 and hides the death
            // reason.
            YellowCard.color = Color.white;
            YellowCardNum.color = Color.white;
            BigBullet.GetComponent<Image>().color = Color.white;
            BigBulletNum.color = Color.white;
            SmallBullet.GetComponent<Image>().color = Color.white;
            SmallBulletNum.color = Color.white;
            DeathReason.gameObject.SetActive(false);
            BuffGrid.transform.parent.parent.GetComponent<CanvasGroup>().alpha = 1;
        }
        else //机器人阵亡
        {
            // A fade still running more than 0.5 seconds after a resurrection notice while the
            // robot is still dead is stopped and shown in full.
            if (RobotBloodBG.GetComponent<GroupTransAlpha>().IsRunning() && transAlphaTime > 0.5)
            {
                RobotBloodBG.GetComponent<GroupTransAlpha>().StopAndFull();
                isTransAlpha = false;
                transAlphaTime = 0;
            }
            BuffGrid.transform.parent.parent.GetComponent<CanvasGroup>().alpha = 0;
            YellowCard.color = new Color(1,1,1,0.5f);
            YellowCardNum.color = new Color(1, 1, 1, 0.5f);
            BigBullet.GetComponent<Image>().color = new Color(1, 1, 1, 0.5f);
            BigBulletNum.color = new Color(1, 1, 1, 0.5f);
            SmallBullet.GetComponent<Image>().color = new Color(1, 1, 1, 0.5f);
            SmallBulletNum.color = new Color(1, 1, 1, 0.5f);
            // Sub-state 10 (sent off) is also what UpadateRobotWarningBtn checks to disable the
            // card buttons. Codes 1, 2 and 4 share one reason, and unlisted codes fall back to a
            // generic one.
            int deathsubstatus = robot.m_data.m_status.deathSubState;
            string reason = "";
            switch (deathsubstatus)
            {
                case 8:
                    reason = "模块离线战亡";
                    break;
                case 3:
                    reason = "撞击战亡";
                    break;
                case 9:
                    reason = "WIFI离线战亡";
                    break;
                case 10:
                    reason = "罚下";
                    break;
                case 5:
                    reason = "超功率战亡";
                    break;
                case 6:
                    reason = "超射速战亡";
                    break;
                case 7:
                    reason = "超热量战亡";
                    break;
                case 1:
                case 2:
                case 4:
                    reason = "受击战亡";
                    break;
                default:
                    reason = "战亡";
                    break;
            }
            DeathReason.gameObject.SetActive(true);
            DeathReason.text = reason;
            // OTHER and ENEMY_SENTINEL robots never show revive progress here, even when Utility
            // reports the buff.
            if (Utility.CheckRebornffExist(robot_id) 
                && robot.m_data.m_tid != (uint)RESPAWN_ROBOT_TYPE.RESPAWN_ROBOT_TYPE_OTHER
                && robot.m_data.m_tid != (uint)RESPAWN_ROBOT_TYPE.RESPAWN_ROBOT_TYPE_ENEMY_SENTINEL
                )
            {
                BuffData buff = Utility.GetBuffByRobotID(robot_id, 10006);
                // Progress counts elapsed time of buff 10006. Example: maximum 10 with 4 left
                // gives value 6, text "6/10" and a bar scale of 0.6.
                float value = buff.m_max_time - buff.m_left_time;
                BloodNum.text = string.Format("{0}/{1}", value, buff.m_max_time);
                float proportion = value / buff.m_max_time;
                if (proportion > 1)
                {
                    proportion = 1;
                }
                if (proportion < 0)
                {
                    proportion = 0;
                }
                Blood.rectTransform.localScale = new Vector2(proportion, 1);
                if (Blood.sprite != SpriteManager.Get("ServerUI_Revive"))
                {
                    Blood.sprite = SpriteManager.Get("ServerUI_Revive");
                }
            }
            else if ((robot.m_data.m_status as RobotStatus).isCanReliveByClient)
            {
                Blood.rectTransform.localScale = new Vector2(1, 1);
                BloodNum.text = "-/-";
                if (Blood.sprite != SpriteManager.Get("ServerUI_Revive"))
                {
                    Blood.sprite = SpriteManager.Get("ServerUI_Revive");
                }
            }
            else
            {
                // Otherwise the bar is emptied and its sprite is left as it was.
                BloodNum.text = "-/-";
                Blood.rectTransform.localScale = new Vector2(0, 1);
            }
        }
    }
    /// <summary>
    /// 机器人子弹信息更新
    /// </summary>
    private void UpadateBulletInfo()
    {
        // MY_ENGINEER (the hero) shows the 42 mm count, plus the 17 mm count only with an extra
        // shooter. MY_HERO (infantry), sentinel and OTHER show only the 17 mm count.
        if (robot.m_data.m_tid == (uint)RESPAWN_ROBOT_TYPE.RESPAWN_ROBOT_TYPE_MY_ENGINEER)
        {
            BigBullet.SetActive(true);
            BigBulletNum.text = ((int)robot.m_data.bigShoot.GetVal(enumAttr.attr_Item_Bullet)).ToString();
            if (robot.m_data.m_module.ishasExShooter == (int)YesOrNo.YES)
            {
                SmallBullet.SetActive(true);
                SmallBulletNum.text = ((int)robot.m_data.smallShoot1.GetVal(enumAttr.attr_Item_Bullet)).ToString();
            }
            else
            {
                SmallBullet.SetActive(false);
            }
        }
        else if (robot.m_data.m_tid == (uint)RESPAWN_ROBOT_TYPE.RESPAWN_ROBOT_TYPE_MY_HERO || 
            robot.m_data.m_tid == (uint)RESPAWN_ROBOT_TYPE.RESPAWN_ROBOT_TYPE_ENEMY_SENTINEL ||
            robot.m_data.m_tid == (uint)RESPAWN_ROBOT_TYPE.RESPAWN_ROBOT_TYPE_OTHER
            )
        {
            BigBullet.SetActive(false);
            SmallBullet.SetActive(true);
            SmallBulletNum.text = ((int)robot.m_data.smallShoot1.GetVal(enumAttr.attr_Item_Bullet)).ToString();
        }
        else
        {
            // Any other robot type hides both ammunition counters.
            BigBullet.SetActive(false);
            SmallBullet.SetActive(false);
        }
    }
    /// <summary>
    /// 警戒处罚提示更新
    /// </summary>
    private void UpdateGuardWarning()
    {
        // Only ENEMY_SENTINEL tiles have a guard warning; all others return at once.
        if(robot.m_data.m_tid != (uint)RESPAWN_ROBOT_TYPE.RESPAWN_ROBOT_TYPE_ENEMY_SENTINEL)
        {
            return;
        }
        if (App.Instance.Team[team_id].isCountDownActive == 1)
        {
            // The team's remaining patrol-area time is truncated to whole seconds, so 12.7 is
            // shown as "12s".
            GuardWarning.text = ((int)App.Instance.Team[team_id].guardLeftPatrolAreatime).ToString() + "s";
        }
        else
        {
            GuardWarning.text = "";
        }
    }
    private void UpdateHpChangeVal()
    {
        if(robot.m_data == null)
        {
            return;
        }
        // Bullet, golf and missile damage are combined into one attack figure. Example: 10, 0 and
        // 5 give "15".
        int attack = robot.m_data.RTSHpChangeVal.bybullet +
                     robot.m_data.RTSHpChangeVal.bygolf +
                     robot.m_data.RTSHpChangeVal.bymissile;
        // A zero total blanks its label, so only causes that changed HP show a number.
        AttackNum.text = attack == 0 ? "" : attack.ToString();
        int crash = robot.m_data.RTSHpChangeVal.bycrash;
        CrashNum.text = crash == 0 ? "" : crash.ToString();
        int overpower = robot.m_data.RTSHpChangeVal.byoverpower;
        OverPowerNum.text = overpower == 0 ? "" : overpower.ToString();
        int overheat = robot.m_data.RTSHpChangeVal.byoverheat;
        OverheatNum.text = overheat == 0 ? "" : overheat.ToString();
        int overspeed = robot.m_data.RTSHpChangeVal.byoverspeed;
        OverSpeedNum.text = overspeed == 0 ? "" : overspeed.ToString();
        int punish = robot.m_data.RTSHpChangeVal.bypunish;
        PunishNum.text = punish == 0 ? "" : punish.ToString();
        int kill = robot.m_data.RTSHpChangeVal.bykill;
        KillNum.text = kill == 0 ? "" : kill.ToString();
        int module = robot.m_data.RTSHpChangeVal.bymoduleoffline;
        ModuleOfflineNum.text = module == 0 ? "" : module.ToString();
        int wifi = robot.m_data.RTSHpChangeVal.bywifioffline;
        WifiOfflineNum.text = wifi == 0 ? "" : wifi.ToString();
    }
    /// <summary>
    /// 机器人警告按钮
    /// </summary>
    private void UpadateRobotWarningBtn()
    {
        // Outside the result phase both card buttons are always enabled and the panel may open.
        if (App.Instance.progress != (int)((int)GAME_PROGRESS.GAME_PROGRESS_RESULT))
        {
            YellowCardBtn.interactable = true;
            YellowCardBtn.GetComponentInChildren<TMP_Text>().color = Color.white;
            RedCardBtn.interactable = true;
            RedCardBtn.GetComponentInChildren<TMP_Text>().color = Color.white;
            isCanOpenRightPanel = true;
        }
        else
        {            
            RobotStatus status = robot.m_data.m_status as RobotStatus;
            // During the result phase a robot that never joined cannot open the card panel, and an
            // already open panel is closed.
            if (!status.joinState)
            {
                if(RightClickPanel.activeSelf)
                {
                    RightClickPanel.SetActive(false);
                }
                isCanOpenRightPanel = false;
            }
            else
            {
                if (!status.survivalState)
                {
                    // A robot sent off (sub-state 10) can still open the panel, but both card
                    // buttons are disabled and their labels dimmed to half alpha.
                    if (status.deathSubState == 10)
                    {
                        YellowCardBtn.interactable = false;
                        YellowCardBtn.GetComponentInChildren<TMP_Text>().color = new Color(1, 1, 1, 0.5f);
                        RedCardBtn.interactable = false;
                        RedCardBtn.GetComponentInChildren<TMP_Text>().color = new Color(1, 1, 1, 0.5f);
                        isCanOpenRightPanel = true;
                    }
                    else
                    {
                        YellowCardBtn.interactable = true;
                        YellowCardBtn.GetComponentInChildren<TMP_Text>().color = Color.white;
                        RedCardBtn.interactable = true;
                        RedCardBtn.GetComponentInChildren<TMP_Text>().color = Color.white;
                        isCanOpenRightPanel = true;
                    }
                }
                else
                {
                    YellowCardBtn.interactable = true;
                    YellowCardBtn.GetComponentInChildren<TMP_Text>().color = Color.white;
                    RedCardBtn.interactable = true;
                    RedCardBtn.GetComponentInChildren<TMP_Text>().color = Color.white;
                    isCanOpenRightPanel = true;
                }
            }
        }        
    }
    /// <summary>
    /// 点击Robot事件
    /// 右击：展示"警告/清除"按钮
    /// 左击：展示机器人详细信息(之前机器人按钮位置，现版本为临时按钮)
    /// </summary>
    /// <param name="eventData"></param>
    public void OnPointerClick(PointerEventData eventData)
    {  
        // Only the right button is handled here; left clicks reach OnLeftClick through the
        // Button's onClick.
        if (eventData.button == PointerEventData.InputButton.Right)
        {
            rightClick.Invoke();
        }
    }
    private void OnLeftClick()
    {
        // Detail popups open only for a logged-in client and a connected robot, and never while
        // the card panel is open.
        if (App.Instance.app_login_time <= 0) 
            return;

        if (!(robot.m_data.m_status as RobotStatus).connState)
            return;

        if (RightClickPanel.activeSelf)
            return;

        if (ServerUI2023.Instance.popManager != null)
        {
            ServerUI2023.Instance.popManager.CreatePopSync("ServerUI2023/RobotPanel", PopID.ServerUIRobotPanel);
        }
        // The popup is looked up again after creation and initialised only if its id is
        // registered, so a failed creation is skipped without error.
        if (ServerUI2023.Instance.popManager != null && ServerUI2023.Instance.popManager.Popup.ContainsKey(PopID.ServerUIRobotPanel))
        {
            ServerUI2023.Instance.popManager.Popup[PopID.ServerUIRobotPanel].GetComponent<RobotPanel>().Init(robot_id);
        }
    }
    private void ButtonRightClick()
    {
        // Toggles the card panel, but only when logged in and when UpadateRobotWarningBtn allowed
        // it on the last online frame.
        if (App.Instance.app_login_time <= 0 || !isCanOpenRightPanel)
            return;
        if (RightClickPanel.activeSelf)
        {
            RightClickPanel.SetActive(false);
        }
        else
        {
            RightClickPanel.SetActive(true);
        }
    }
    private void OnYellowCardBtn()
    {
        if (App.Instance.app_login_time <= 0)
            return;
        // Team name and robot id are passed as the format arguments, for example "red" and 3 for
        // red robot 3. The panel closes right after sending.
        Utility.JudgeSendGMOrder("-warning {0} 2 {1}", team, robot_id);
        RightClickPanel.SetActive(false);
    }
    private void OnRedCardBtn()
    {
        if (App.Instance.app_login_time <= 0)
            return;
        // The kill command is not sent here; it is handed to the confirmation dialog, which is
        // shown while the card panel stays open.
        string url = string.Format("-kill {0}", robot_id);
        SecondaryConfirmation.GetComponent<RobotSecondConfirm>().SetGm(url);
        SecondaryConfirmation.SetActive(true);
        
    }
    private void OnCloseRightPanel()
    {
        if (App.Instance.app_login_time <= 0)
            return;
        // Closing an already hidden panel is a no-op.
        if (RightClickPanel.activeSelf)
        {
            RightClickPanel.SetActive(false);
        }
    }
}
