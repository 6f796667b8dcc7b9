/*
 * Drives the judge console's main operation panel through the match stages. Start looks up the
 * child objects, wires the buttons, and subscribes to two events: game progress notifications and
 * technical-pause protocol messages. Each progress value selects one state method, which sets
 * which sub-panels are visible and which buttons are interactable. Most state methods build on a
 * simpler one and then override a few settings. Button handlers send a judge order, either
 * directly through Utility.JudgeSendGMOrder or through the SecondaryConfirmation dialog. Update
 * can also send a pause on its own late in the prepare stage.
 */
using UnityEngine;
using UnityEngine.UI;
using TMPro;

public class OperationPanel : MonoBehaviour
{
    private GameObject Operation; //操作面板
    private GameObject SecondaryConfirmation; //二次确认
    private GameObject Pause; //暂停
    private GameObject MoreOperationPanel; //更多操作面板
                                           //按钮
    private GameObject ProgressControlPanel; //过程控制面板
    private GameObject BattleControlPanel; //对战控制面板
    private GameObject BattleValidateControlPanel; //检录控制面板
    private GameObject RedTechnicalPause; //红方技术暂停
    private GameObject OfficialTechnicalPause; //官方技术暂停
    private GameObject BlueTechnicalPause; //蓝方技术暂停
    private Button MoreOperation; //更多操作
    private Button Prepare; //准备
    private Button ResetBattle; //重置比赛
    private Button SelfCheck; //自检
    private Button Freeze; //54321
    private Button RedDefeat; //判定红方负
    private Button Draw; //平局
    private Button BlueDefeat; //判定蓝方负
    private Button ResetGame; //重置比赛
    private Button BothWarning; //双方警告
    private Button ServerKillAll; //系统罚下
    private Button KickOutAll; //踢出全部
    private Button ResetAll; //重置全部
    private TMP_Text RobotControlTitle;
    private Button RobotControlTip;
    /// <summary>
    /// Whether the more-operation panel is shown. It starts false and is changed only by
    /// OnMoreOperation; the stage methods neither read nor reset it.
    /// </summary>
    private bool isMoreOperation; //是否更多操作
    /// <summary>
    /// Seconds accumulated since the last auto-pause check in Update. It resets to zero on every
    /// check, so it never grows past one check interval plus one frame.
    /// </summary>
    private float updateTimeSpan = 0;

    // Start is called before the first frame update
    void Start()
    {
        // InitGameObject must run before InitButtonCallback and OffLineState, because both of them
        // dereference the fields it fills. When logged in, no stage layout is applied here; the
        // panel keeps its scene layout until the first progress notification arrives.
        InitGameObject();
        InitButtonCallback();
        if (App.Instance.app_login_time <= 0)
        {
            OffLineState();
        }
        // Each registration must be matched by a RemoveEvent in OnDestroy with the same id and the
        // same handler, so that nothing calls this component after it is destroyed.
        App.Instance.AddEvent<GameProgressNotify>(9, ChangeOperationPanelState);
        App.Instance.AddEvent<RecvProtoEvent>((int)S1ProtoDef.ID_S1ProtoTechnicalPauseInfoNotify, UpdatePauseInfo);
    }

    void OnDestroy()
    {
        App.Instance.RemoveEvent<GameProgressNotify>(9, ChangeOperationPanelState);
        App.Instance.RemoveEvent<RecvProtoEvent>((int)S1ProtoDef.ID_S1ProtoTechnicalPauseInfoNotify, UpdatePauseInfo);
    }

    // Update is called once per frame
    void Update()
    {
        // The check runs only in the prepare stage, and only while GameLeftTime is in the range
        // (0, 10].
        if (App.Instance.progress == (int)GameProressEnum.GAME_PROCESS_PREPARE && App.Instance.GameLeftTime <= 10 && App.Instance.GameLeftTime > 0)
        {
            updateTimeSpan += Time.deltaTime;
            // Checks run at most about every 0.1 s of frame time. At 60 fps (about 0.0167 s per
            // frame), the seventh frame reaches about 0.117, a check runs, and the excess 0.017 is
            // dropped because the counter is set to 0, not reduced by 0.1.
            if (updateTimeSpan >= 0.1f)
            {
                updateTimeSpan = 0f;
                // A pause order is sent only while the checklist is incomplete and no pause is
                // active. isPaused is set by UpdatePauseInfo, so the order can repeat on every
                // check until a pause notification arrives.
                if (!CheckList.Instance.isCheckComplete() && !App.Instance.isPaused)
                {
                    AutoPause();
                }
            }
        }
    }


    private void InitGameObject()
    {
        // Every lookup uses a fixed child name. A missing child throws here, which leaves the
        // buttons unwired, because InitButtonCallback runs afterwards.
        Operation = transform.Find("Operation").gameObject;
        MoreOperationPanel = transform.Find("MoreOperation").gameObject;
        // Initialised now, because the stage methods call OnLine and OffLine on this panel, and
        // Start can call OffLineState straight away.
        MoreOperationPanel.GetComponent<MoreOperationPanel>().InitGameObject();
        SecondaryConfirmation = transform.Find("SecondaryConfirmation").gameObject;
        Pause = transform.Find("Pause").gameObject;
        //按钮
        ProgressControlPanel = Operation.transform.Find("ProgressControlPanel").gameObject;
        BattleControlPanel = Operation.transform.Find("BattleControlPanel").gameObject;
        BattleValidateControlPanel = Operation.transform.Find("BattleValidateControlPanel").gameObject;
        RedTechnicalPause = ProgressControlPanel.transform.Find("RedTechnicalPause").gameObject;
        // The pause component type is chosen from GameType and added at runtime. RedPaulseOnLine,
        // RedPaulseOffLine and their blue counterparts repeat the same GameType test to fetch it
        // again, so a different GameType later would make those lookups find no component.
        if (App.Instance.GameType == GameTypeEnum.GameUC)
        {
            RedTechnicalPause.AddComponent<TechnicalPauseUC>();
            RedTechnicalPause.GetComponent<TechnicalPauseUC>().InitUC(0);
        }
        else
        {
            RedTechnicalPause.AddComponent<TechnicalPauseUL>();
            RedTechnicalPause.GetComponent<TechnicalPauseUL>().InitUL(0);
        }
        OfficialTechnicalPause = ProgressControlPanel.transform.Find("OfficialTechnicalPause").gameObject;
        // The official pause is given index 2, next to the indexes 0 and 1 used for the red and
        // blue components.
        OfficialTechnicalPause.GetComponent<OfficalPause>().Init(2);
        BlueTechnicalPause = ProgressControlPanel.transform.Find("BlueTechnicalPause").gameObject;
        if (App.Instance.GameType == GameTypeEnum.GameUC)
        {
            BlueTechnicalPause.AddComponent<TechnicalPauseUC>();
            BlueTechnicalPause.GetComponent<TechnicalPauseUC>().InitUC(1);
        }
        else
        {
            BlueTechnicalPause.AddComponent<TechnicalPauseUL>();
            BlueTechnicalPause.GetComponent<TechnicalPauseUL>().InitUL(1);
        }
        MoreOperation = Operation.transform.Find("MoreOperation").GetComponent<Button>();
        Prepare = ProgressControlPanel.transform.Find("Prepare").GetComponent<Button>();
        ResetBattle = ProgressControlPanel.transform.Find("ResetBattle").GetComponent<Button>();
        SelfCheck = ProgressControlPanel.transform.Find("SelfCheck").GetComponent<Button>();
        Freeze = ProgressControlPanel.transform.Find("Freeze").GetComponent<Button>();
        ResetGame = BattleValidateControlPanel.transform.Find("ResetGame").GetComponent<Button>();
        RedDefeat = BattleControlPanel.transform.Find("RedDefeat").GetComponent<Button>();
        Draw = BattleControlPanel.transform.Find("Draw").GetComponent<Button>();
        BlueDefeat = BattleControlPanel.transform.Find("BlueDefeat").GetComponent<Button>();
        BothWarning = Operation.transform.Find("BothWarning").GetComponent<Button>();
        ServerKillAll = Operation.transform.Find("ServerKillAll").GetComponent<Button>();
        KickOutAll = Operation.transform.Find("KickOutAll").GetComponent<Button>();
        ResetAll = Operation.transform.Find("ResetAll").GetComponent<Button>();
        RobotControlTitle = Operation.transform.Find("RobotControlTitle").GetComponent<TMP_Text>();
        RobotControlTip = Operation.transform.Find("RobotControlTip").GetComponent<Button>();
    }

    private void InitButtonCallback()
    {
        MoreOperation.onClick.AddListener(OnMoreOperation);
        Prepare.onClick.AddListener(OnPrepare);
        // Both ResetBattle, on the progress panel, and ResetGame, on the validate panel, share
        // OnResetGame. That handler decides by the current progress whether to confirm first.
        ResetBattle.onClick.AddListener(OnResetGame);
        SelfCheck.onClick.AddListener(OnSelfCheck);
        Freeze.onClick.AddListener(OnFreeze);
        ResetGame.onClick.AddListener(OnResetGame);
        RedDefeat.onClick.AddListener(OnRedDefeat);
        Draw.onClick.AddListener(OnDraw);
        BlueDefeat.onClick.AddListener(OnBlueDefeat);
        BothWarning.onClick.AddListener(OnBothWarning);
        ServerKillAll.onClick.AddListener(OnServerKillAll);
        KickOutAll.onClick.AddListener(OnKickOutAll);
        ResetAll.onClick.AddListener(OnResetAll);

    }

    private void ChangeOperationPanelState(GameProgressNotify ev)
    {
        // Layout is applied before the more-operation panel gets the same event.
        ChangeOperationPanelByState(ev.curProgress);
        MoreOperationPanel.GetComponent<MoreOperationPanel>().OnGameProgressNotify(ev);
    }

    private void ChangeOperationPanelByState(int state)
    {
        // Progress values not listed here fall through with no layout change and no log line.
        switch (state)
        {
            case (int)GameProressEnum.GAME_PROCESS_OFFLINE://裁判端离线
                OffLineState();
                Debuger.Log(DebugLogEnum.JUDGE, string.Format("裁判端离线"));
                break;

            case (int)GameProressEnum.GAME_PROCESS_FREE://自由
                FreeState();
                Debuger.Log(DebugLogEnum.JUDGE, string.Format("进入自由阶段"));
                break;

            case (int)GameProressEnum.GAME_PROCESS_PREPARE://准备
                PrepareState();
                Debuger.Log(DebugLogEnum.JUDGE, string.Format("进入准备阶段"));
                break;

            case (int)GameProressEnum.GAME_PROCESS_SELFCHECK://自检
                SelfCheckState();
                Debuger.Log(DebugLogEnum.JUDGE, string.Format("进入20s自检"));
                break;

            case (int)GameProressEnum.GAME_PROCESS_COUNT://倒计时
                FreezeState();
                Debuger.Log(DebugLogEnum.JUDGE, string.Format("进入54321"));
                break;

            case (int)GameProressEnum.GAME_PROCESS_START://开始
                BattleState();
                Debuger.Log(DebugLogEnum.JUDGE, string.Format("进入战斗阶段"));
                break;

            case (int)GameProressEnum.GAME_PROCESS_END://结束
                BattleValidateState();
                Debuger.Log(DebugLogEnum.JUDGE, string.Format("进入结算阶段"));
                break;
        }
    }

    private void UpdatePauseInfo(RecvProtoEvent ev)
    {
        // A fresh message is unpacked from the event's header and body, then copied into the
        // shared App fields that Update and other code read.
        S1ProtoTechnicalPauseInfoNotify proto = new S1ProtoTechnicalPauseInfoNotify();
        proto.UnPack(ev.header, new ByteBuffer(ev.body));
        // Any PauseTimeType other than 0 counts as paused, even a value with no branch below. Such
        // a value sets isPaused but leaves the Pause panel unchanged.
        App.Instance.isPaused = proto.PauseTimeType == 0 ? false : true;
        App.Instance.pausedTime = proto.PausedDuration;
        App.Instance.redShortPauseLeftCount = proto.RedShortPauseLeftCount;
        App.Instance.redLongPauseLeftCount = proto.RedLongPauseLeftCount;
        App.Instance.blueShortPauseLeftCount = proto.BlueShortPauseLeftCount;
        App.Instance.blueLongPauseLeftCount = proto.BlueLongPauseLeftCount;
        if (proto.PauseTimeType == 0)
        {
            // Type 0 only calls Cancel. It does not deactivate Pause here, unlike the branches
            // below, which activate it before Init.
            Pause.GetComponent<PauseTime>().Cancel();
        }
        else if (proto.PauseTimeType == 1)
        {
            Pause.SetActive(true);
            Pause.GetComponent<PauseTime>().Init("官方技术暂停", proto.PauseTimeType, proto.PauseSide);
        }
        else if (proto.PauseTimeType == 2)
        {
            //2分钟暂停
            TeamPauseShow(proto.PauseTimeType, proto.PauseSide);
        }
        else if (proto.PauseTimeType == 3)
        {
            // Types 2 and 3 share TeamPauseShow, which puts the type number into the label as
            // minutes. For example, type 3 from the red side gives "红方3分钟技术暂停".
            TeamPauseShow(proto.PauseTimeType, proto.PauseSide);
        }
    }

    private void TeamPauseShow(int pauseTimeType, int pauseSide)
    {
        // Only the red and blue side values show the panel. Any other side is only logged, even
        // though isPaused was already set by the caller.
        switch (pauseSide)
        {
            case (int)PauseSideType.RED_SIDE:
                Pause.SetActive(true);
                string label21 = string.Format("红方{0}分钟技术暂停", pauseTimeType);
                Pause.GetComponent<PauseTime>().Init(label21, pauseTimeType, pauseSide);
                break;
            case (int)PauseSideType.BLUE_SIDE:
                Pause.SetActive(true);
                string label51 = string.Format("蓝方{0}分钟技术暂停", pauseTimeType);
                Pause.GetComponent<PauseTime>().Init(label51, pauseTimeType, pauseSide);
                break;
            default:
                Debuger.Log(DebugLogEnum.JUDGE, string.Format("收到非队伍方发起队伍技术暂停：{0}", pauseSide));
                break;

        }
    }

    /// <summary>
    /// 离线状态
    /// </summary>
    private void OffLineState()
    {
        // Starts from the prepare layout, so the pause controls and panels are visible, then
        // disables everything that would send an order. The handlers check app_login_time
        // themselves as well.
        PrepareState();
        ResetBattle.interactable = false;
        SelfCheck.interactable = false;
        Freeze.interactable = false;
        BothWarning.interactable = false;
        // The disabled label is dimmed to half alpha. FreeState, PrepareState and BattleState set
        // alpha back to 1 when they enable these two buttons.
        BothWarning.GetComponentInChildren<TMP_Text>().color = new Color(1, 1, 1, 0.5f);
        ServerKillAll.interactable = false;
        ServerKillAll.GetComponentInChildren<TMP_Text>().color = new Color(1, 1, 1, 0.5f);
        KickOutAll.interactable = false;
        ResetAll.interactable = false;
        RedPaulseOffLine();
        OfficialTechnicalPause.GetComponent<OfficalPause>().OffLine();
        BluePaulseOffLine();
        MoreOperationPanel.GetComponent<MoreOperationPanel>().OffLine();
    }

    /// <summary>
    /// 自由状态
    /// </summary>
    private void FreeState()
    {
        // Free is the only stage that hides all three pause controls and shows Prepare instead of
        // ResetBattle.
        Pause.SetActive(false);
        SecondaryConfirmation.SetActive(false);
        ProgressControlPanel.SetActive(true);
        BattleControlPanel.SetActive(false);
        BattleValidateControlPanel.SetActive(false);
        RedTechnicalPause.SetActive(false);
        OfficialTechnicalPause.SetActive(false);
        BlueTechnicalPause.SetActive(false);
        ResetBattle.gameObject.SetActive(false);
        Prepare.gameObject.SetActive(true);
        MoreOperationPanel.GetComponent<MoreOperationPanel>().OnLine();
        Prepare.interactable = true;
        SelfCheck.interactable = true;
        // Free uses the larger 128×40 buttons with size 16 text, and PrepareState switches to
        // 128×28 with size 12. Each method sets both values, so the result does not depend on
        // which stage came before.
        SelfCheck.GetComponent<RectTransform>().sizeDelta = new Vector2(128, 40);
        SelfCheck.GetComponentInChildren<TMP_Text>().fontSize = 16;
        Freeze.interactable = true;
        Freeze.GetComponent<RectTransform>().sizeDelta = new Vector2(128, 40);
        Freeze.GetComponentInChildren<TMP_Text>().fontSize = 16;
        BothWarning.interactable = false;
        BothWarning.GetComponentInChildren<TMP_Text>().color = new Color(1, 1, 1, 0.5f);
        ServerKillAll.interactable = true;
        ServerKillAll.GetComponentInChildren<TMP_Text>().color = new Color(1, 1, 1, 1);
        KickOutAll.interactable = true;
        ResetAll.interactable = true;
    }

    /// <summary>
    /// 准备阶段
    /// </summary>
    private void PrepareState()
    {
        Pause.SetActive(false);
        SecondaryConfirmation.SetActive(false);
        ProgressControlPanel.SetActive(true);
        BattleControlPanel.SetActive(false);
        BattleValidateControlPanel.SetActive(false);
        RedTechnicalPause.SetActive(true);
        RedPaulseOnLine();
        OfficialTechnicalPause.SetActive(true);
        OfficialTechnicalPause.GetComponent<OfficalPause>().OnLine();
        BlueTechnicalPause.SetActive(true);
        BluePaulseOnLine();
        ResetBattle.gameObject.SetActive(true);
        Prepare.gameObject.SetActive(false);
        // OnLine here undoes the OffLine call made by OffLineState, which itself runs this method
        // first.
        MoreOperationPanel.GetComponent<MoreOperationPanel>().OnLine();
        ResetBattle.interactable = true;
        SelfCheck.interactable = true;
        SelfCheck.GetComponent<RectTransform>().sizeDelta = new Vector2(128, 28);
        SelfCheck.GetComponentInChildren<TMP_Text>().fontSize = 12;
        Freeze.interactable = true;
        Freeze.GetComponent<RectTransform>().sizeDelta = new Vector2(128, 28);
        Freeze.GetComponentInChildren<TMP_Text>().fontSize = 12;
        BothWarning.interactable = false;
        BothWarning.GetComponentInChildren<TMP_Text>().color = new Color(1, 1, 1, 0.5f);
        ServerKillAll.interactable = true;
        ServerKillAll.GetComponentInChildren<TMP_Text>().color = new Color(1, 1, 1, 1);
        // Kick-out and reset-all are available only in the free stage.
        KickOutAll.interactable = false;
        ResetAll.interactable = false;
    }

    /// <summary>
    /// 自检状态
    /// </summary>
    private void SelfCheckState()
    {
        // Same layout as prepare, with only self-check blocked.
        PrepareState();
        SelfCheck.interactable = false;
    }

    /// <summary>
    /// 冻结阶段
    /// </summary>
    private void FreezeState()
    {
        // The progress panel is swapped for the battle panel. All three verdict buttons stay
        // disabled until BattleState enables them.
        Pause.SetActive(false);
        SecondaryConfirmation.SetActive(false);
        ProgressControlPanel.SetActive(false);
        BattleValidateControlPanel.SetActive(false);
        BattleControlPanel.SetActive(true);
        MoreOperationPanel.GetComponent<MoreOperationPanel>().OnLine();
        RedDefeat.interactable = false;
        Draw.interactable = false;
        BlueDefeat.interactable = false;
        BothWarning.interactable = false;
        BothWarning.GetComponentInChildren<TMP_Text>().color = new Color(1, 1, 1, 0.5f);
        ServerKillAll.interactable = false;
        ServerKillAll.GetComponentInChildren<TMP_Text>().color = new Color(1, 1, 1, 0.5f);
        KickOutAll.interactable = false;
        ResetAll.interactable = false;
    }

    private void BattleState()
    {
        // FreezeState must run first; the lines below then override its disabled buttons.
        FreezeState();
        RedDefeat.interactable = true;
        Draw.interactable = true;
        BlueDefeat.interactable = true;
        BothWarning.interactable = true;
        BothWarning.GetComponentInChildren<TMP_Text>().color = new Color(1, 1, 1, 1);
        ServerKillAll.interactable = true;
        ServerKillAll.GetComponentInChildren<TMP_Text>().color = new Color(1, 1, 1, 1);
        KickOutAll.interactable = false;
        ResetAll.interactable = false;
    }

    private void BattleValidateState()
    {
        // Calls BattleState first to get the battle-time settings, then replaces the battle panel
        // with the validate panel, which holds ResetGame, and disables the global actions again.
        BattleState();
        BattleControlPanel.SetActive(false);
        BattleValidateControlPanel.SetActive(true);
        BothWarning.interactable = false;
        BothWarning.GetComponentInChildren<TMP_Text>().color = new Color(1, 1, 1, 0.5f);
        ServerKillAll.interactable = false;
        ServerKillAll.GetComponentInChildren<TMP_Text>().color = new Color(1, 1, 1, 0.5f);
        KickOutAll.interactable = false;
        ResetAll.interactable = false;
    }

    private void OnMoreOperation()
    {
        // Toggles both the panel and the button caption. Stage changes leave both as they are.
        if (isMoreOperation)
        {
            isMoreOperation = false;
            MoreOperation.GetComponentInChildren<TMP_Text>().text = "更多操作";
            MoreOperationPanel.SetActive(false);
        }
        else
        {
            isMoreOperation = true;
            MoreOperation.GetComponentInChildren<TMP_Text>().text = "返回主面板";
            MoreOperationPanel.SetActive(true);
        }
    }

    private void OnPrepare()
    {
        // Every handler below returns without doing anything when app_login_time is 0 or less.
        // That is the same test Start uses to choose the offline layout.
        if (App.Instance.app_login_time <= 0)
        {
            return;
        }
        Utility.JudgeSendGMOrder("-pre");
    }

    private void OnSelfCheck()
    {
        if (App.Instance.app_login_time <= 0)
        {
            return;
        }
        SecondaryConfirmation.SetActive(true);
        // The confirmation dialog is given a prompt and an order string. This handler sends
        // nothing itself.
        SecondaryConfirmation.GetComponent<OperationConfirm>().Init("进入15s自检？", "-check");
    }

    private void OnFreeze()
    {
        if (App.Instance.app_login_time <= 0)
        {
            return;
        }
        SecondaryConfirmation.SetActive(true);
        SecondaryConfirmation.GetComponent<OperationConfirm>().Init("进入5s倒计时？", "-start");
    }

    private void OnResetGame()
    {
        if (App.Instance.app_login_time <= 0)
        {
            return;
        }
        // At the end of a match the reset order is sent at once; in any other stage the same
        // "-free" order waits for confirmation.
        if (App.Instance.progress == (int)GameProressEnum.GAME_PROCESS_END)
        {
            Utility.JudgeSendGMOrder("-free");
        }
        else
        {
            SecondaryConfirmation.SetActive(true);
            SecondaryConfirmation.GetComponent<OperationConfirm>().Init("重置比赛？", "-free");
        }
    }

    private void OnRedDefeat()
    {
        if (App.Instance.app_login_time <= 0)
        {
            return;
        }
        // Verdicts are accepted only when progress equals 5. This check runs on top of the button
        // being interactable.
        if (App.Instance.progress != 5)
        {
            return;
        }
        SecondaryConfirmation.SetActive(true);
        SecondaryConfirmation.GetComponent<OperationConfirm>().Init("判定红方负？", "-win 1");
    }

    private void OnDraw()
    {
        if (App.Instance.app_login_time <= 0)
        {
            return;
        }
        if (App.Instance.progress != 5)
        {
            return;
        }
        SecondaryConfirmation.SetActive(true);
        //平赛改为误判终止比赛
        SecondaryConfirmation.GetComponent<OperationConfirm>().Init("异常终止比赛？", "-win 2");
    }
    private void OnBlueDefeat()
    {
        if (App.Instance.app_login_time <= 0)
        {
            return;
        }
        if (App.Instance.progress != 5)
        {
            return;
        }
        SecondaryConfirmation.SetActive(true);
        SecondaryConfirmation.GetComponent<OperationConfirm>().Init("判定蓝方负？", "-win 0");
    }
    private void OnBothWarning()
    {
        if (App.Instance.app_login_time <= 0)
        {
            return;
        }
        // Sent directly, with no confirmation step, unlike the other global actions.
        Utility.JudgeSendGMOrder("-warning both 1 0");
    }
    private void OnServerKillAll()
    {
        if (App.Instance.app_login_time <= 0)
        {
            return;
        }
        SecondaryConfirmation.SetActive(true);
        SecondaryConfirmation.GetComponent<OperationConfirm>().Init("罚下所有机器人？", "-killall -1");
    }
    private void OnKickOutAll()
    {
        if (App.Instance.app_login_time <= 0)
        {
            return;
        }
        SecondaryConfirmation.SetActive(true);
        SecondaryConfirmation.GetComponent<OperationConfirm>().Init("踢出所有机器人？", "-kickall -1");
    }
    private void OnResetAll()
    {
        if (App.Instance.app_login_time <= 0)
        {
            return;
        }
        SecondaryConfirmation.SetActive(true);
        SecondaryConfirmation.GetComponent<OperationConfirm>().Init("重置所有机器人？", "-reliveall -1");
        // The log line is written when the dialog opens, not when the order is confirmed.
        Debuger.Log(DebugLogEnum.JUDGE, string.Format("重置所有"));
    }

    private void AutoPause()
    {
        if (App.Instance.app_login_time <= 0)
        {
            return;
        }
        // Called only from Update. It sends the same kind of order each time it is called and
        // keeps no record of earlier calls.
        Utility.JudgeSendGMOrder("-pause");
    }


    /// <summary>
    /// These four helpers fetch the pause component added in InitGameObject, choosing the type with
    /// the same GameType test, and forward the online or offline switch to it.
    /// </summary>
    private void RedPaulseOffLine()
    {
        if (App.Instance.GameType == GameTypeEnum.GameUC)
        {
            RedTechnicalPause.GetComponent<TechnicalPauseUC>().OffLineUC();
        }
        else
        {
            RedTechnicalPause.GetComponent<TechnicalPauseUL>().OffLineUL();
        }
    }
    private void RedPaulseOnLine()
    {
        if (App.Instance.GameType == GameTypeEnum.GameUC)
        {
            RedTechnicalPause.GetComponent<TechnicalPauseUC>().OnLineUC();
        }
        else
        {
            RedTechnicalPause.GetComponent<TechnicalPauseUL>().OnLineUL();
        }
    }
    private void BluePaulseOffLine()
    {
        if (App.Instance.GameType == GameTypeEnum.GameUC)
        {
            BlueTechnicalPause.GetComponent<TechnicalPauseUC>().OffLineUC();
        }
        else
        {
            BlueTechnicalPause.GetComponent<TechnicalPauseUL>().OffLineUL();
        }
    }
    private void BluePaulseOnLine()
    {
        if (App.Instance.GameType == GameTypeEnum.GameUC)
        {
            BlueTechnicalPause.GetComponent<TechnicalPauseUC>().OnLineUC();
        }
        else
        {
            BlueTechnicalPause.GetComponent<TechnicalPauseUL>().OnLineUL();
        }
    }
}
