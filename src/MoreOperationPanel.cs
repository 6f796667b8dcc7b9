/*
 * A referee control panel that finds its child buttons, input fields and technical pause objects
 * by name, wires their click handlers, and enables or disables them as game progress notifications
 * arrive. InitGameObject must run before OnGameProgressNotify, OnLine or OffLine, because those
 * read the fields it fills. Every click handler first requires App.Instance.app_login_time > 0.
 * Several commands open the sibling SecondaryConfirmation panel with a prompt and a command
 * string, and OperationConfirm sends that command when the user confirms. The other commands go
 * straight to Utility.JudgeSendGMOrder.
 */
using TMPro;
using UnityEngine;
using UnityEngine.Events;
using UnityEngine.UI;

public class MoreOperationPanel : MonoBehaviour
{
    private GameObject MProgressControlPanel;
    private GameObject MoneyControl;
    private GameObject MRedTechnicalPause;
    private GameObject MOfficialTechnicalPause;
    private GameObject MBlueTechnicalPause;
    /// <summary>
    /// Found under this panel's parent rather than under this panel. Every confirm-gated handler
    /// shares it, and each Init call replaces the command that is waiting.
    /// </summary>
    private GameObject SecondaryConfirmation;

    //比赛进度管理

    private Button MResetGame;
    private Button MPrepare;
    private Button MSelfCheck;
    private Button MFreeze;
    private Button MRedDefeat;
    private Button MDraw;
    private Button MBlueDefeat;


    private Button MBothWarning;//双方警告
    private Button MServerKillAll;//处决所有机器人
    private Button MKickOutAll;//踢出所有机器人
    private Button MResetAll;//复活所有机器人

    //金币管理
    private TMP_InputField RedAddMoneyNum;
    private TMP_InputField BlueAddMoneyNum;
    private Button RedAddMoney;
    private Button BlueAddMoney;


    // Start is called before the first frame update
    void Start()
    {

    }
    private void OnDestroy()
    {

    }
    // Update is called once per frame
    void Update()
    {
        
    }

    /// <summary>
    /// Resolves every reference by its exact child name through Transform.Find. A renamed or
    /// missing child makes Find return null, and the .gameObject or GetComponent call that follows
    /// then throws. Call it once only: a second call adds another pause component to each side and
    /// registers every click listener again, so one click would fire its handler twice.
    /// </summary>
    public void InitGameObject()
    {
        SecondaryConfirmation = transform.parent.Find("SecondaryConfirmation").gameObject;

        MProgressControlPanel = transform.Find("MProgressControlPanel").gameObject;
        MoneyControl =transform.Find("MoneyControl").gameObject;
        MRedTechnicalPause = MProgressControlPanel.transform.Find("MRedTechnicalPause").gameObject;

        // GameType 0 attaches TechnicalPauseUC and any other value attaches TechnicalPauseUL.
        // GetComponent right after AddComponent returns the component just added, provided the
        // object had none of that type before. Side id 0 is used here for red and 1 below for
        // blue, matching the id convention in OfficalPause.
        if ((int)App.Instance.GameType == 0)
        {
            MRedTechnicalPause.AddComponent<TechnicalPauseUC>();
            MRedTechnicalPause.GetComponent<TechnicalPauseUC>().InitUC(0);
        }
        else
        {
            MRedTechnicalPause.AddComponent<TechnicalPauseUL>();
            MRedTechnicalPause.GetComponent<TechnicalPauseUL>().InitUL(0);
        }


        MOfficialTechnicalPause = MProgressControlPanel.transform.Find("MOfficialTechnicalPause").gameObject;
        // OfficalPause is fetched, not added, so it must already sit on that child. Id 2 is the
        // only id for which its button sends "-pause".
        MOfficialTechnicalPause.GetComponent<OfficalPause>().Init(2);

        MBlueTechnicalPause = MProgressControlPanel.transform.Find("MBlueTechnicalPause").gameObject;
        if ((int)App.Instance.GameType == 0)
        {
            MBlueTechnicalPause.AddComponent<TechnicalPauseUC>();
            MBlueTechnicalPause.GetComponent<TechnicalPauseUC>().InitUC(1);
        }
        else
        {
            MBlueTechnicalPause.AddComponent<TechnicalPauseUL>();
            MBlueTechnicalPause.GetComponent<TechnicalPauseUL>().InitUL(1);
        }

        MResetGame = MProgressControlPanel.transform.Find("MResetGame").GetComponent<Button>();
        MPrepare = MProgressControlPanel.transform.Find("MPrepare").GetComponent<Button>();
        MSelfCheck = MProgressControlPanel.transform.Find("MSelfCheck").GetComponent<Button>();
        MFreeze = MProgressControlPanel.transform.Find("MFreeze").GetComponent<Button>();
        MRedDefeat = MProgressControlPanel.transform.Find("MRedDefeat").GetComponent<Button>();
        MDraw = MProgressControlPanel.transform.Find("MDraw").GetComponent<Button>();
        MBlueDefeat = MProgressControlPanel.transform.Find("MBlueDefeat").GetComponent<Button>();
        // The warning, execute-all, kick-all and revive-all buttons are direct children of this
        // panel, not of MProgressControlPanel.
        MBothWarning = transform.Find("MBothWarning").GetComponent<Button>();

        MServerKillAll = transform.Find("MServerKillAll").GetComponent<Button>();

        MKickOutAll = transform.Find("MKickOutAll").GetComponent<Button>();

        MResetAll = transform.Find("MResetAll").GetComponent<Button>();

        RedAddMoneyNum = MoneyControl.transform.Find("RedAddMoneyNum").GetComponent<TMP_InputField>();

        BlueAddMoneyNum = MoneyControl.transform.Find("BlueAddMoneyNum").GetComponent<TMP_InputField>();

        RedAddMoney = MoneyControl.transform.Find("RedAddMoney").GetComponent <Button>();
        BlueAddMoney = MoneyControl.transform.Find("BlueAddMoney").GetComponent<Button>();

        // DecimalNumber limits what can be typed, but the text can still be empty or not parse as
        // a number. The add-money handlers therefore still check it.
        RedAddMoneyNum.contentType = TMP_InputField.ContentType.DecimalNumber;
        BlueAddMoneyNum.contentType = TMP_InputField.ContentType.DecimalNumber;

        // Runs last so that every button field is assigned before a listener is attached to it.
        InitButtonCallback();
    }

    private void InitButtonCallback()
    {
        MResetGame.onClick.AddListener(OnResetGame);
        MPrepare.onClick.AddListener(OnMPrepare);
        MSelfCheck.onClick.AddListener(OnMSelfCheck);
        MFreeze.onClick.AddListener(OnMFreeze);
        MRedDefeat.onClick.AddListener(OnMRedDefeat);
        MDraw.onClick.AddListener(OnMDraw);
        MBlueDefeat.onClick.AddListener(OnMBlueDefeat);
        MBothWarning.onClick.AddListener(OnMBothWarning);
	    MServerKillAll.onClick.AddListener(OnMServerKillAll);
        MKickOutAll.onClick.AddListener(OnMKickOutAll);
        MResetAll.onClick.AddListener(OnMResetAll);
        RedAddMoney.onClick.AddListener(OnRedAddMoney);
        BlueAddMoney.onClick.AddListener(OnBlueAddMoney);

    }


    /// <summary>
    /// Maps each listed GAME_PROGRESS value to one button layout, and any other value leaves the
    /// buttons as they were. For example, GP_BATTLE goes to BattleState, which enables the three
    /// verdict buttons and the warning button and disables prepare, self-check and freeze.
    /// </summary>
    public void OnGameProgressNotify(GameProgressNotify ev)
    {
        switch (ev.curProgress)
        {
            case GAME_PROGRESS.GP_UNSTART:
                FreeState();
                break;
            case GAME_PROGRESS.GP_PREPARE:
                PrepareState();
                break;
            case GAME_PROGRESS.GP_SELF_CHECK:
                SelfCheckState();
                break;
            case GAME_PROGRESS.GP_FREEZE:
                FreezeState();
                break;
            case GAME_PROGRESS.GP_BATTLE:
                BattleState();
                break;
            case GAME_PROGRESS.GP_BATTLE_VALIDATE:
                BattleValidateState();
                break;
        }
    }

    /// <summary>
    /// 自由状态可操作
    /// </summary>
    private void FreeState()
    {
        // In the unstarted state, every button is enabled except the three verdicts and the
        // warning. The pause controls go offline.
        MResetGame.interactable = true;
        MPrepare.interactable = true;
        MSelfCheck.interactable = true;
        MFreeze.interactable = true;

        MRedDefeat.interactable = false;
        MDraw.interactable = false;
        MBlueDefeat.interactable = false;
        MBothWarning.interactable = false;
        // The label alpha drops to 0.5 together with interactable = false. Only the warning and
        // execute-all buttons have their labels recoloured, so each state must set both the flag
        // and the colour to keep them in step.
        MBothWarning.GetComponentInChildren<TMP_Text>().color = new Color(1, 1, 1, 0.5f);

        MServerKillAll.interactable = true;
        MServerKillAll.GetComponentInChildren<TMP_Text>().color = new Color(1, 1, 1, 1);

        MKickOutAll.interactable = true;
        MResetAll.interactable = true;
        RedAddMoney.interactable = true;
        BlueAddMoney.interactable = true;

        RedPaulseOffLine();
        BluePaulseOffLine();
        MOfficialTechnicalPause.GetComponent<OfficalPause>().OffLine();

    }

    /// <summary>
    /// 准备状态可以操作
    /// </summary>
    private void PrepareState()
    {
        // Same layout as FreeState except that kick-all and revive-all are disabled and all three
        // pause controls go online.
        MResetGame.interactable = true;
        MPrepare.interactable = true;
        MSelfCheck.interactable = true;
        MFreeze.interactable = true;

        MRedDefeat.interactable = false;
        MDraw.interactable = false;
        MBlueDefeat.interactable = false;
        MBothWarning.interactable = false;
        MBothWarning.GetComponentInChildren<TMP_Text>().color = new Color(1, 1, 1, 0.5f);

        MServerKillAll.interactable = true;
        MServerKillAll.GetComponentInChildren<TMP_Text>().color = new Color(1, 1, 1, 1);

        MKickOutAll.interactable = false;
        MResetAll.interactable = false;
        RedAddMoney.interactable = true;
        BlueAddMoney.interactable = true;

        RedPaulseOnLine();
        BluePaulseOnLine();
        MOfficialTechnicalPause.GetComponent<OfficalPause>().OnLine();
    }

    /// <summary>
    /// 自检状态可以操作
    /// </summary>
    private void SelfCheckState()
    {
        // Prepare and self-check are disabled here, so neither can be restarted during self-check.
        // Reset and freeze stay available.
        MResetGame.interactable = true;
        MPrepare.interactable = false;
        MSelfCheck.interactable = false;
        MFreeze.interactable = true;

        MRedDefeat.interactable = false;
        MDraw.interactable = false;
        MBlueDefeat.interactable = false;
        MBothWarning.interactable = false;
        MBothWarning.GetComponentInChildren<TMP_Text>().color = new Color(1, 1, 1, 0.5f);

        MServerKillAll.interactable = true;
        MServerKillAll.GetComponentInChildren<TMP_Text>().color = new Color(1, 1, 1, 1);

        MKickOutAll.interactable = false;
        MResetAll.interactable = false;
        RedAddMoney.interactable = true;
        BlueAddMoney.interactable = true;


        RedPaulseOnLine();
        BluePaulseOnLine();
        MOfficialTechnicalPause.GetComponent<OfficalPause>().OnLine();
    }

    /// <summary>
    /// 冰封状态下可以操作
    /// </summary>
    private void FreezeState()
    {

        // OffLine must come first, because it disables everything including reset and money. The
        // three lines after it then re-enable just those buttons; in the reverse order they would
        // end up disabled.
        OffLine();
        MResetGame.interactable = true;
        RedAddMoney.interactable = true;
        BlueAddMoney.interactable = true;
    }

    /// <summary>
    /// 战斗状态下可以操作
    /// </summary>
    private void BattleState()
    {
        // Only during battle are the verdict and warning buttons enabled. These are also the
        // progress values that the verdict handlers' own checks accept.
        MResetGame.interactable = true;
        MPrepare.interactable = false;
        MSelfCheck.interactable = false;
        MFreeze.interactable = false;

        MRedDefeat.interactable = true;
        MDraw.interactable = true;
        MBlueDefeat.interactable = true;
        MBothWarning.interactable = true;
        MBothWarning.GetComponentInChildren<TMP_Text>().color = new Color(1, 1, 1, 1);

        MServerKillAll.interactable = true;
        MServerKillAll.GetComponentInChildren<TMP_Text>().color = new Color(1, 1, 1, 1);

        MKickOutAll.interactable = false;
        MResetAll.interactable = false;
        RedAddMoney.interactable = true;
        BlueAddMoney.interactable = true;


        RedPaulseOffLine();
        BluePaulseOffLine();
        MOfficialTechnicalPause.GetComponent<OfficalPause>().OffLine();

    }

    /// <summary>
    /// 战斗验证状态下可以操作
    /// </summary>
    private void BattleValidateState()
    {
        // Shares the freeze layout. In this state OnResetGame sends "-free" at once, without the
        // confirmation dialog.
        FreezeState();
    }

    #region 功能方法
    /// <summary>
    /// 设置离线
    /// </summary>
    public void OffLine()
    {
        // Disables every button and sets all three pause controls offline. FreezeState builds on
        // this.
        MResetGame.interactable = false;
        MPrepare.interactable = false;
        MSelfCheck.interactable = false;
        MFreeze.interactable = false;

        MRedDefeat.interactable = false;
        MDraw.interactable = false;
        MBlueDefeat.interactable = false;
        MBothWarning.interactable = false;
        MBothWarning.GetComponentInChildren<TMP_Text>().color = new Color(1, 1, 1, 0.5f);

        MServerKillAll.interactable = false;
        MServerKillAll.GetComponentInChildren<TMP_Text>().color = new Color(1, 1, 1, 0.5f);

        MKickOutAll.interactable = false;
        MResetAll.interactable = false;
        RedAddMoney.interactable = false;
        BlueAddMoney.interactable = false;


        RedPaulseOffLine();
        BluePaulseOffLine();
        MOfficialTechnicalPause.GetComponent<OfficalPause>().OffLine();
    }


    /// <summary>
    /// 设置在线
    /// </summary>
    public void OnLine()
    {

        // Enables every button regardless of the current progress. The next progress notification
        // replaces this layout with the one for that state.
        MResetGame.interactable = true;
        MPrepare.interactable = true;
        MSelfCheck.interactable = true;
        MFreeze.interactable = true;

        MRedDefeat.interactable = true;
        MDraw.interactable = true;
        MBlueDefeat.interactable = true;
        MBothWarning.interactable = true;
        MBothWarning.GetComponentInChildren<TMP_Text>().color = new Color(1, 1, 1, 1);

        MServerKillAll.interactable = true;
        MServerKillAll.GetComponentInChildren<TMP_Text>().color = new Color(1, 1, 1, 1);

        MKickOutAll.interactable = true;
        MResetAll.interactable = true;
        RedAddMoney.interactable = true;
        BlueAddMoney.interactable = true;

        RedPaulseOnLine();
        BluePaulseOnLine();
        MOfficialTechnicalPause.GetComponent<OfficalPause>().OnLine();
    }
    /// <summary>
    /// 重置比赛
    /// </summary>
    private void OnResetGame()
    {
        // A login time of zero or less means the handler does nothing. The same guard opens every
        // handler below.
        if (App.Instance.app_login_time <= 0) return;

        // For example, with progress at GP_BATTLE_VALIDATE a click sends "-free" immediately. At
        // any other progress it opens the dialog, and "-free" is sent only on confirm.
        if (App.Instance.progress != (int)GAME_PROGRESS.GP_BATTLE_VALIDATE)
        {
            //确认框弹出
            
            SecondaryConfirmation.SetActive(true);
            // The panel is shown before Init, so the prompt text and command are set in the same
            // call. Cancel throws the command away without sending it.
            SecondaryConfirmation.GetComponent<OperationConfirm>().Init("重置比赛？", "-free");

        }
        else
        {
            Utility.JudgeSendGMOrder("-free");
        }
       

    }
    /// <summary>
    /// 比赛准备
    /// </summary>
    private void OnMPrepare()
    {
        if (App.Instance.app_login_time <= 0) return;

        // Sent with no confirmation, unlike self-check and freeze.
        Utility.JudgeSendGMOrder("-pre");

    }

    /// <summary>
    /// 开始自检
    /// </summary>
    private void OnMSelfCheck()
    {
        if (App.Instance.app_login_time <= 0) return;

        //确认框弹出
        SecondaryConfirmation.SetActive(true);
        // Only the dialog opens here; "-check" is sent when the user confirms in OperationConfirm.
        SecondaryConfirmation.GetComponent<OperationConfirm>().Init("进入15s自检？", "-check");
    }


    /// <summary>
    /// 将进入倒计时状态，开始5秒倒计时
    /// </summary>
    private void OnMFreeze()
    {
        if (App.Instance.app_login_time <= 0) return;

        //确认框弹出
        SecondaryConfirmation.SetActive(true);
        SecondaryConfirmation.GetComponent<OperationConfirm>().Init("进入5s倒计时？", "-start");
    }

    /// <summary>
    /// 判定红方负
    /// </summary>
    private void OnMRedDefeat()
    {
        // Beyond the button's interactable flag, this also reads App.Instance.progress and refuses
        // unless it equals GP_BATTLE. Draw and blue defeat use the same check.
        if (App.Instance.app_login_time <= 0 || App.Instance.progress != (int)GAME_PROGRESS.GP_BATTLE) return;

        //确认框弹出
        SecondaryConfirmation.SetActive(true);
        // Each verdict sends its own "-win" argument: this one "1", draw "2" and blue defeat "0".
        // Keep them distinct when editing.
        SecondaryConfirmation.GetComponent<OperationConfirm>().Init("判定红方负？", "-win 1");
    }
    /// <summary>
    /// 异常终止
    /// </summary>
    private void OnMDraw()
    {
        if (App.Instance.app_login_time <= 0 || App.Instance.progress != (int)GAME_PROGRESS.GP_BATTLE) return;

        //确认框弹出
        SecondaryConfirmation.SetActive(true);
        SecondaryConfirmation.GetComponent<OperationConfirm>().Init("异常终止比赛？", "-win 2");
    }

    /// <summary>
    /// 判定蓝方负
    /// </summary>
    private void OnMBlueDefeat()
    {
        if (App.Instance.app_login_time <= 0 || App.Instance.progress != (int)GAME_PROGRESS.GP_BATTLE) return;

        //确认框弹出
        SecondaryConfirmation.SetActive(true);
        SecondaryConfirmation.GetComponent<OperationConfirm>().Init("判定蓝方负？", "-win 0");
    }
    /// <summary>
    /// 双方警告
    /// </summary>
    private void OnMBothWarning()
    {
        if (App.Instance.app_login_time <= 0) return;

        // The warning is sent straight away without a dialog, and the command string is fixed.
        Utility.JudgeSendGMOrder("-warning both 1 0");
    }

    /// <summary>
    /// 处决所有机器人
    /// </summary>
    private void OnMServerKillAll()
    {
        if (App.Instance.app_login_time <= 0) return;

        //确认框弹出
        SecondaryConfirmation.SetActive(true);
        SecondaryConfirmation.GetComponent<OperationConfirm>().Init("罚下所有机器人？", "-killall -1");

    }
    /// <summary>
    /// 踢出所有机器人
    /// </summary>
    private void OnMKickOutAll()
    {
        if (App.Instance.app_login_time <= 0) return;

        //确认框弹出
        SecondaryConfirmation.SetActive(true);
        SecondaryConfirmation.GetComponent<OperationConfirm>().Init("踢出所有机器人？", "-kickall -1");
    }

    /// <summary>
    /// 复活所有机器人
    /// </summary>
    private void OnMResetAll()
    {
        if (App.Instance.app_login_time <= 0) return;

        SecondaryConfirmation.SetActive(true);
        SecondaryConfirmation.GetComponent<OperationConfirm>().Init("重置所有机器人？", "-reliveall -1");
        // This logs when the dialog opens, not when the revive command is actually confirmed and
        // sent.
        Debuger.Log(DebugLogEnum.JUDGE, string.Format("重置所有"));
    }

    /// <summary>
    /// 红方金币增加
    /// </summary>
    private void OnRedAddMoney()
    {
        if (App.Instance.app_login_time <= 0) return;
        // Empty text returns with no message. Text that fails to parse logs a warning with the raw
        // text and sends nothing.
        if (string.IsNullOrEmpty(RedAddMoneyNum.text)) return;

        float add_num;
        // The single-argument float.TryParse reads the text with the current culture's number
        // format.
        if (float.TryParse(RedAddMoneyNum.text, out add_num) == false)
        {
            Debuger.Warning(DebugLogEnum.JUDGE, "红方金币增加文本转成float失败,文本为:{0}", RedAddMoneyNum.text);
            return;
        }

        // Red sends side argument 0, with the parsed value passed alongside the template.
        Utility.JudgeSendGMOrder("-addmoney 0 {0}", add_num);
    }
    /// <summary>
    /// 蓝方金币增加
    /// </summary>
    private void OnBlueAddMoney()
    {
        if (App.Instance.app_login_time <= 0) return;
        if (string.IsNullOrEmpty(BlueAddMoneyNum.text)) return;

        float add_num;
        if (float.TryParse(BlueAddMoneyNum.text, out add_num) == false)
        {
            Debuger.Warning(DebugLogEnum.JUDGE, "蓝方金币增加文本转成float失败,文本为:{0}", BlueAddMoneyNum.text);
            return;
        }

        // Blue sends side argument 1. Otherwise this mirrors OnRedAddMoney.
        Utility.JudgeSendGMOrder("-addmoney 1 {0}", add_num);
    }


    /// <summary>
    /// 红-暂停-离线
    /// </summary>
    private void RedPaulseOffLine()
    {
        // This GameType test must pick the same component type InitGameObject added. If it did
        // not, GetComponent would return null and the call would throw. The three pause helpers
        // below rely on the same rule.
        if ((int)App.Instance.GameType == 0)
        {
            MRedTechnicalPause.GetComponent<TechnicalPauseUC>().OffLineUC();
        }
        else
        {
            MRedTechnicalPause.GetComponent<TechnicalPauseUL>().OffLineUL();
        }
    }
    /// <summary>
    /// 红-暂停-在线
    /// </summary>
    private void RedPaulseOnLine()
    {
        if ((int)App.Instance.GameType == 0)
        {
            MRedTechnicalPause.GetComponent<TechnicalPauseUC>().OnLineUC();
        }
        else
        {
            MRedTechnicalPause.GetComponent<TechnicalPauseUL>().OnLineUL();
        }
    }

    /// <summary>
    /// 蓝-暂停-离线
    /// </summary>
    private void BluePaulseOffLine()
    {
        if ((int)App.Instance.GameType == 0)
        {
            MBlueTechnicalPause.GetComponent<TechnicalPauseUC>().OffLineUC();
        }
        else
        {
            MBlueTechnicalPause.GetComponent<TechnicalPauseUL>().OffLineUL();
        }
    }
    /// <summary>
    /// 蓝-暂停-在线
    /// </summary>
    private void BluePaulseOnLine()
    {
        if ((int)App.Instance.GameType == 0)
        {
            MBlueTechnicalPause.GetComponent<TechnicalPauseUC>().OnLineUC();
        }
        else
        {
            MBlueTechnicalPause.GetComponent<TechnicalPauseUL>().OnLineUL();
        }
    }
    #endregion
}
