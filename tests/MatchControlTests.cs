/*
 * Tests the operation panel and its more-operation panel in the started scene. They check which
 * controls can be used in each match stage and the GM orders that clicks send, either at once or
 * after the confirmation dialog. They also check that clicks send nothing when they should not,
 * and how the technical pause is shown. The tests drive state with TestScene.LogIn, Progress and
 * Receive, collect orders through CaptureGM, and summarise each panel with Usable. PauseInfo is
 * internal because CheckListTests sends pause notices through it too.
 */
using System.Collections.Generic;
using TMPro;
using UnityEngine;
using UnityEngine.UI;
using Xunit;

/// <summary>
/// The operation panel and its more-operation panel as the host's scene joins them: layouts per
/// match stage, the referee's orders and the technical pause display.
/// </summary>
public class MatchControlTests
{
    private const string Panel = "ServerUI2023/OperationPanel/";
    private const string Main = Panel + "Operation/";
    private const string More = Panel + "MoreOperation/";
    private const string Dialog = Panel + "SecondaryConfirmation/";

    /// <summary>
    /// Paths under Main; this order is the order of names in Usable's result.
    /// </summary>
    private static readonly string[] MainControls =
    {
        "ProgressControlPanel/Prepare", "ProgressControlPanel/ResetBattle", "ProgressControlPanel/SelfCheck",
        "ProgressControlPanel/Freeze", "ProgressControlPanel/RedTechnicalPause/StartPause",
        "ProgressControlPanel/OfficialTechnicalPause/StartPause", "ProgressControlPanel/BlueTechnicalPause/StartPause",
        "BattleControlPanel/RedDefeat", "BattleControlPanel/Draw", "BattleControlPanel/BlueDefeat",
        "BattleValidateControlPanel/ResetGame", "BothWarning", "ServerKillAll", "KickOutAll", "ResetAll",
    };

    /// <summary>
    /// Paths under More, in the order Usable lists them.
    /// </summary>
    private static readonly string[] MoreControls =
    {
        "MProgressControlPanel/MResetGame", "MProgressControlPanel/MPrepare", "MProgressControlPanel/MSelfCheck",
        "MProgressControlPanel/MFreeze", "MProgressControlPanel/MRedDefeat", "MProgressControlPanel/MDraw",
        "MProgressControlPanel/MBlueDefeat", "MProgressControlPanel/MRedTechnicalPause/StartPause",
        "MProgressControlPanel/MOfficialTechnicalPause/StartPause", "MProgressControlPanel/MBlueTechnicalPause/StartPause",
        "MBothWarning", "MServerKillAll", "MKickOutAll", "MResetAll", "MoneyControl/RedAddMoney", "MoneyControl/BlueAddMoney",
    };

    [Fact]
    public void Stages_SwitchTheControlsOfBothPanels()
    {
        GameObject root = TestScene.Start();
        Assert.False(TestScene.Find(root, Panel + "MoreOperation").activeSelf);
        // The more panel stays hidden until this click, and Usable counts only controls that are
        // active in the hierarchy.
        TestScene.Click(root, Main + "MoreOperation");
        Assert.True(TestScene.Find(root, Panel + "MoreOperation").activeSelf);
        // Before login, no control on either panel can be used.
        Assert.Equal("", Usable(root, Main, MainControls));
        Assert.Equal("", Usable(root, More, MoreControls));

        TestScene.LogIn();
        TestScene.Progress(GameProgressType.FREE);
        // In FREE, Prepare, KickOutAll and ResetAll are usable; these three appear in no later
        // stage.
        Assert.Equal("Prepare SelfCheck Freeze ServerKillAll KickOutAll ResetAll", Usable(root, Main, MainControls));
        Assert.Equal("MResetGame MPrepare MSelfCheck MFreeze MServerKillAll MKickOutAll MResetAll RedAddMoney BlueAddMoney", Usable(root, More, MoreControls));

        TestScene.Progress(GameProgressType.PREPARE);
        // PREPARE swaps Prepare for ResetBattle and opens the three pause buttons; the money
        // controls stay usable in every stage checked after login.
        Assert.Equal("ResetBattle SelfCheck Freeze RedTechnicalPause OfficialTechnicalPause BlueTechnicalPause ServerKillAll", Usable(root, Main, MainControls));
        Assert.Equal("MResetGame MPrepare MSelfCheck MFreeze MRedTechnicalPause MOfficialTechnicalPause MBlueTechnicalPause MServerKillAll RedAddMoney BlueAddMoney", Usable(root, More, MoreControls));

        TestScene.Progress(GameProgressType.SELFCHECK);
        // SELFCHECK differs from PREPARE only in dropping SelfCheck and Prepare.
        Assert.Equal("ResetBattle Freeze RedTechnicalPause OfficialTechnicalPause BlueTechnicalPause ServerKillAll", Usable(root, Main, MainControls));
        Assert.Equal("MResetGame MFreeze MRedTechnicalPause MOfficialTechnicalPause MBlueTechnicalPause MServerKillAll RedAddMoney BlueAddMoney", Usable(root, More, MoreControls));

        TestScene.Progress(GameProgressType.FREEZE);
        // During the FREEZE countdown the main panel is empty; MResetGame and money stay usable on
        // the more panel.
        Assert.Equal("", Usable(root, Main, MainControls));
        Assert.Equal("MResetGame RedAddMoney BlueAddMoney", Usable(root, More, MoreControls));

        TestScene.Progress(GameProgressType.BATTLE);
        // BATTLE opens the verdicts, BothWarning and ServerKillAll.
        Assert.Equal("RedDefeat Draw BlueDefeat BothWarning ServerKillAll", Usable(root, Main, MainControls));
        Assert.Equal("MResetGame MRedDefeat MDraw MBlueDefeat MBothWarning MServerKillAll RedAddMoney BlueAddMoney", Usable(root, More, MoreControls));

        TestScene.Progress(GameProgressType.BATTLE_VALIDATE);
        // BATTLE_VALIDATE leaves only ResetGame on the main panel.
        Assert.Equal("ResetGame", Usable(root, Main, MainControls));
        Assert.Equal("MResetGame RedAddMoney BlueAddMoney", Usable(root, More, MoreControls));

        // A disconnect disables everything, whatever the stage.
        App.Instance.PostEvent(new DisConnectSuccessEvent());
        TestScene.Step(1);
        Assert.Equal("", Usable(root, Main, MainControls));
        Assert.Equal("", Usable(root, More, MoreControls));
    }

    [Fact]
    public void Orders_AreSentAtOnceOrOnConfirm()
    {
        GameObject root = TestScene.Start();
        List<string> orders = TestScene.CaptureGM();
        TestScene.LogIn();
        TestScene.Progress(GameProgressType.FREE);
        // Prepare, the official pause, BothWarning, the money buttons and ResetGame send at once;
        // every other click below needs Confirm first.
        TestScene.Click(root, Main + "ProgressControlPanel/Prepare");
        TestScene.Click(root, Main + "KickOutAll");
        // The kick and reset orders carry -1 as their argument.
        Confirm(root, "踢出所有机器人？");
        TestScene.Click(root, Main + "ResetAll");
        Confirm(root, "重置所有机器人？");

        TestScene.Progress(GameProgressType.PREPARE);
        // In PREPARE, SelfCheck sends "-check", Freeze sends "-start", ResetBattle sends "-free"
        // and the official pause sends "-pause".
        TestScene.Click(root, Main + "ProgressControlPanel/SelfCheck");
        Confirm(root, "进入15s自检？");
        TestScene.Click(root, Main + "ProgressControlPanel/Freeze");
        Confirm(root, "进入5s倒计时？");
        TestScene.Click(root, Main + "ProgressControlPanel/ResetBattle");
        Confirm(root, "重置比赛？");
        TestScene.Click(root, Main + "ProgressControlPanel/OfficialTechnicalPause/StartPause");

        TestScene.Progress(GameProgressType.BATTLE);
        // RedDefeat sends "-win 1", BlueDefeat sends "-win 0" and Draw sends "-win 2".
        TestScene.Click(root, Main + "BattleControlPanel/RedDefeat");
        Confirm(root, "判定红方负？");
        TestScene.Click(root, Main + "BattleControlPanel/BlueDefeat");
        Confirm(root, "判定蓝方负？");
        TestScene.Click(root, Main + "BattleControlPanel/Draw");
        Confirm(root, "异常终止比赛？");
        TestScene.Click(root, Main + "BothWarning");
        TestScene.Click(root, Main + "ServerKillAll");
        Confirm(root, "罚下所有机器人？");
        TestScene.Click(root, Main + "MoreOperation");
        // Red money uses side 0 and blue uses side 1; "12.5" is sent exactly as typed.
        TestScene.Find(root, More + "MoneyControl/RedAddMoneyNum").GetComponent<TMP_InputField>().text = "100";
        TestScene.Click(root, More + "MoneyControl/RedAddMoney");
        TestScene.Find(root, More + "MoneyControl/BlueAddMoneyNum").GetComponent<TMP_InputField>().text = "12.5";
        TestScene.Click(root, More + "MoneyControl/BlueAddMoney");

        TestScene.Progress(GameProgressType.BATTLE_VALIDATE);
        // In BATTLE_VALIDATE, ResetGame opens no dialog and sends "-free".
        TestScene.Click(root, Main + "BattleValidateControlPanel/ResetGame");
        Assert.False(TestScene.Find(root, Panel + "SecondaryConfirmation").activeSelf);

        // Stage changes themselves add no orders, so the list holds only the clicks, in click
        // order.
        Assert.Equal(new[]
        {
            "-pre", "-kickall -1", "-reliveall -1",
            "-check", "-start", "-free", "-pause",
            "-win 1", "-win 0", "-win 2", "-warning both 1 0", "-killall -1", "-addmoney 0 100", "-addmoney 1 12.5",
            "-free",
        }, orders);
    }

    [Fact]
    public void CancelVerdictOutOfBattleAndBadMoney_SendNothing()
    {
        GameObject root = TestScene.Start();
        List<string> orders = TestScene.CaptureGM();
        TestScene.LogIn();
        TestScene.Progress(GameProgressType.PREPARE);
        TestScene.Click(root, Main + "ProgressControlPanel/SelfCheck");
        // Cancel closes the dialog without sending.
        TestScene.Click(root, Dialog + "Cancel");
        Assert.False(TestScene.Find(root, Panel + "SecondaryConfirmation").activeSelf);

        // The verdict buttons are disabled in the countdown; a click that reached one opens nothing.
        TestScene.Progress(GameProgressType.FREEZE);
        TestScene.Find(root, Main + "BattleControlPanel/RedDefeat").GetComponent<Button>().onClick.Invoke();
        TestScene.Find(root, More + "MProgressControlPanel/MDraw").GetComponent<Button>().onClick.Invoke();
        Assert.False(TestScene.Find(root, Panel + "SecondaryConfirmation").activeSelf);

        TestScene.Click(root, Main + "MoreOperation");
        // An empty or non-numeric amount sends nothing.
        foreach (string text in new[] { "", "abc" })
        {
            TestScene.Find(root, More + "MoneyControl/RedAddMoneyNum").GetComponent<TMP_InputField>().text = text;
            TestScene.Click(root, More + "MoneyControl/RedAddMoney");
        }
        Assert.Empty(orders);
    }

    [Fact]
    public void LoggedOut_ClicksSendNothing()
    {
        GameObject root = TestScene.Start();
        List<string> orders = TestScene.CaptureGM();
        // Without LogIn, even in BATTLE, no click opens the dialog or sends an order.
        TestScene.Progress(GameProgressType.BATTLE);
        TestScene.Click(root, Main + "MoreOperation");
        TestScene.Find(root, More + "MoneyControl/RedAddMoneyNum").GetComponent<TMP_InputField>().text = "100";
        foreach (string path in new[] { "BattleControlPanel/RedDefeat", "BothWarning", "ServerKillAll" })
        {
            TestScene.Click(root, Main + path);
        }
        foreach (string path in new[] { "MProgressControlPanel/MResetGame", "MBothWarning", "MoneyControl/RedAddMoney" })
        {
            TestScene.Click(root, More + path);
        }
        Assert.False(TestScene.Find(root, Panel + "SecondaryConfirmation").activeSelf);
        Assert.Empty(orders);
    }

    [Fact]
    public void PauseInfo_ShowsOfficialAndTeamPausesWithTheirTimeAndCancels()
    {
        GameObject root = TestScene.Start();
        TestScene.LogIn();
        TestScene.Progress(GameProgressType.PREPARE);
        GameObject pause = TestScene.Find(root, Panel + "Pause");

        // Pause type 1 is the official pause; 65.5 s shows as "01:05", with the fraction dropped.
        PauseInfo(1, 0, 65.5f);
        Assert.True(pause.activeSelf);
        Assert.True(App.Instance.isPaused);
        Assert.Equal("官方技术暂停", TestScene.Text(pause, "Label"));
        Assert.Equal("01:05", TestScene.Text(pause, "PausedTime"));
        // The shown time counts up by itself between notices: after 2 s it reads "01:07".
        TestScene.Wait(2);
        Assert.Equal("01:07", TestScene.Text(pause, "PausedTime"));
        Assert.Equal("短暂停剩余2次", TestScene.Text(root, Main + "ProgressControlPanel/RedTechnicalPause/ShortPauseLeft"));
        Assert.Equal("长暂停剩余1次", TestScene.Text(root, Main + "ProgressControlPanel/RedTechnicalPause/LongPauseLeft"));
        // Blue's short count is 0 because PauseInfo never sets it.
        Assert.Equal("短暂停剩余0次", TestScene.Text(root, Main + "ProgressControlPanel/BlueTechnicalPause/ShortPauseLeft"));
        Assert.Equal("长暂停剩余3次", TestScene.Text(root, Main + "ProgressControlPanel/BlueTechnicalPause/LongPauseLeft"));

        // Type 3 with side 1 is blue's 3-minute pause; type 2 with side 0 is red's 2-minute pause.
        PauseInfo(3, 1, 0);
        Assert.Equal("蓝方3分钟技术暂停", TestScene.Text(pause, "Label"));
        Assert.Equal("00:00", TestScene.Text(pause, "PausedTime"));
        PauseInfo(2, 0, 10);
        Assert.Equal("红方2分钟技术暂停", TestScene.Text(pause, "Label"));

        // Type 0 hides the pause display and clears App.isPaused.
        PauseInfo(0, 0, 0);
        Assert.False(pause.activeSelf);
        Assert.False(App.Instance.isPaused);
    }
    /// <summary>
    /// Delivers a technical pause notice under its proto id, with fixed counts: red short 2, red
    /// long 1, blue long 3, and blue short left at 0.
    /// </summary>
    internal static void PauseInfo(byte type, int side, float duration)
    {
        S1ProtoTechnicalPauseInfoNotify msg = new S1ProtoTechnicalPauseInfoNotify();
        msg.PauseTimeType = type;
        msg.PauseSide = side;
        msg.PausedDuration = duration;
        msg.RedShortPauseLeftCount = 2;
        msg.RedLongPauseLeftCount = 1;
        msg.BlueLongPauseLeftCount = 3;
        TestScene.Receive(S1ProtoDef.ID_S1ProtoTechnicalPauseInfoNotify, msg);
    }

    private static void Confirm(GameObject root, string content)
    {
        // Checks the dialog's question, confirms it, and requires the dialog to close afterwards.
        Assert.Equal(content, TestScene.Text(root, Dialog + "Content"));
        TestScene.Click(root, Dialog + "Confirm");
        Assert.False(TestScene.Find(root, Panel + "SecondaryConfirmation").activeSelf);
    }

    /// <summary>
    /// The controls a click would reach (shown and interactable), by name; a pause widget's button
    /// by its widget's name.
    /// </summary>
    private static string Usable(GameObject root, string panel, string[] controls)
    {
        List<string> usable = new List<string>();
        foreach (string path in controls)
        {
            // A control counts only if it is active in the hierarchy and its Button is
            // interactable.
            GameObject control = TestScene.Find(root, panel + path);
            if (control.activeInHierarchy && control.GetComponent<Button>().interactable)
            {
                string[] parts = path.Split('/');
                // The name is the last path segment, or the one before for a pause button, so
                // "ProgressControlPanel/RedTechnicalPause/StartPause" gives "RedTechnicalPause".
                usable.Add(parts[^1] == "StartPause" ? parts[^2] : parts[^1]);
            }
        }
        // The result is space-separated, and an empty string when no control is usable.
        return string.Join(" ", usable);
    }
}
