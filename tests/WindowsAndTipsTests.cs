/*
 * Exercises pop windows and exception tips through their public calls. The validate window fills
 * its entries from base-sync and sync messages. Exception tip groups order, replace and delete
 * lines, fold on Expand and are muted on Ignore, while the widget moves muted groups to the end.
 * Further tests cover the settings window's address, a clicked disk tip moving to the front,
 * cursor locking and PopDemo's canvas. Widget and Group build the object tree that a prefab would
 * hold, and Items, Lines and Names read it back in sibling order, which is the order shown.
 */
using System.Collections.Generic;
using System.Linq;
using TMPro;
using UnityEngine;
using UnityEngine.UI;
using Xunit;

/// <summary>
/// The windows and tips reached through public calls: the validate window, the exception tip
/// groups in their widget, the settings window and the pop helpers. Where a prefab would hold
/// the tree, the test builds it.
/// </summary>
public class WindowsAndTipsTests
{
    /// <summary>
    /// The {0} is filled with the number of lines in the group, so three lines give a title ending
    /// in (3).
    /// </summary>
    private const string RobotTitle = "机器人异常({0})";

    [Fact]
    public void ValidateWindow_ShowsJoinedRobotsHp_AndAbsentOnesEmptyAndDark()
    {
        TestScene.Start();
        TestScene.LogIn();
        // Users 1 and 103 join, which the window shows as Red/Robot1 and Blue/Robot3; Red/Robot2
        // has not joined.
        RobotColumnTests.Online(1, 103);
        S1BattleProto2022ClientsServerBaseSync baseSync = RobotColumnTests.BaseSync();
        // Entry 0 is Red/Robot1, so its maximum is 200; the sync below sets its current HP to 150.
        baseSync.RobotsBaseSyncData[0].FixHp = 200;
        TestScene.Receive((int)e_Proto_BattleDef.eBattleProto2022_ClientsServerBaseSync, baseSync);
        S1BattleProto2022ClientsServerSync sync = RobotColumnTests.ServerSync();
        sync.RobotsSyncDatas[0].CurHp = 150;
        // Entry 13 is the one the window shows as Blue/Robot3, which gets a current value but no
        // maximum.
        sync.RobotsSyncDatas[13].CurHp = 80;
        TestScene.Receive((int)e_Proto_BattleDef.eBattleProto2022_ClientsServerSync, sync);

        PopManager pops = ServerUI2023.Instance.popManager;
        pops.CreatePopSync("ServerUI2023/ValidateItem", PopID.ServerUIValidate);
        GameObject window = pops.Popup[PopID.ServerUIValidate];
        Assert.True(window.TryGetComponent(out ValidateItemUC _));

        GameObject hero = TestScene.Find(window, "Red/Robot1");
        Assert.Equal("R1 英雄", TestScene.Text(hero, "Name"));
        Assert.Equal("150/200", TestScene.Text(hero, "BloodNum"));
        // The bar is current over maximum, so 150 / 200 gives 0.75.
        Assert.Equal(0.75f, TestScene.Find(hero, "Blood").GetComponent<Image>().fillAmount);
        // A joined robot's name is drawn at alpha 0.7 and an absent one at 0.3.
        Assert.Equal(0.7f, TestScene.Find(hero, "Name").GetComponent<TMP_Text>().color.a);

        GameObject absent = TestScene.Find(window, "Red/Robot2");
        Assert.Equal("R2 工程", TestScene.Text(absent, "Name"));
        Assert.Equal("0/0", TestScene.Text(absent, "BloodNum"));
        Assert.Equal(0f, TestScene.Find(absent, "Blood").GetComponent<Image>().fillAmount);
        Assert.Equal(0.3f, TestScene.Find(absent, "Name").GetComponent<TMP_Text>().color.a);

        // Joined without a maximum yet: the bar stays empty instead of dividing by zero.
        GameObject blue = TestScene.Find(window, "Blue/Robot3");
        Assert.Equal("B3 步兵", TestScene.Text(blue, "Name"));
        Assert.Equal("80/0", TestScene.Text(blue, "BloodNum"));
        Assert.Equal(0f, TestScene.Find(blue, "Blood").GetComponent<Image>().fillAmount);

        // With this game type the same pop path and PopID create a window driven by ValidateItemUL
        // instead of ValidateItemUC.
        App.Instance.GameType = GameType.武汉;
        pops.CreatePopSync("ServerUI2023/ValidateItem", PopID.ServerUIValidate);
        GameObject ul = pops.Popup[PopID.ServerUIValidate];
        Assert.True(ul.TryGetComponent(out ValidateItemUL _));
    }

    [Fact]
    public void TipGroup_AddsUpdatesAndDeletesLinesInIdOrder_AndMutesItselfWhenEmpty()
    {
        TestScene.Start();
        ExceptionTip tip = Group(Widget(), "RobotException", ExceptionType.Robot);
        // SetMessage starts the group with id 3, and the two added lines still come out before it,
        // ordered by id and not by when they were added.
        tip.SetMessage(RobotTitle, "R3 模块离线", 3);
        Assert.True(tip.AddMessage(RobotTitle, "R1 电量低", 1));
        Assert.True(tip.AddMessage(RobotTitle, "R2 WIFI信号弱", 2));
        Assert.Equal("机器人异常(3)", TestScene.Text(tip.gameObject, "Title/TitleText"));
        Assert.Equal(new[] { "R1 电量低", "R2 WIFI信号弱", "R3 模块离线" }, Lines(tip));

        // The same id with the same text changes nothing and returns false; the same id with new
        // text replaces that line in place.
        Assert.False(tip.AddMessage(RobotTitle, "R2 WIFI信号弱", 2));
        Assert.True(tip.AddMessage(RobotTitle, "R2 ID冲突", 2));
        Assert.Equal("R2 ID冲突", Lines(tip)[1]);

        tip.DeleteMessage(2);
        // The deleted line is only gone after a frame, so the step comes before the check.
        TestScene.Step(1);
        Assert.Equal(new[] { "R1 电量低", "R3 模块离线" }, Lines(tip));
        Assert.Equal("机器人异常(2)", TestScene.Text(tip.gameObject, "Title/TitleText"));

        // Expand folds the group, hiding every line and clearing isExpand; a second click unfolds
        // it again.
        TestScene.Click(tip.gameObject, "Title/Expand");
        Assert.All(Items(tip), item => Assert.False(item.gameObject.activeSelf));
        Assert.False(tip.GetComponent<ExceptionAttribute>().isExpand);
        TestScene.Click(tip.gameObject, "Title/Expand");
        Assert.All(Items(tip), item => Assert.True(item.gameObject.activeSelf));
        Assert.True(tip.GetComponent<ExceptionAttribute>().isExpand);

        tip.DeleteMessage(1);
        tip.DeleteMessage(3);
        TestScene.Step(1);
        Assert.True(tip.IsEmpty());
        // Once the last line is deleted, the group marks itself ignored.
        Assert.True(tip.GetComponent<ExceptionAttribute>().isIgnore);
    }

    [Fact]
    public void IgnoringAGroup_MutesItAndTheWidgetPutsItLast_ShowingBringsItBack()
    {
        TestScene.Start();
        Transform content = Widget();
        ExceptionTip robot = Group(content, "RobotException", ExceptionType.Robot);
        ExceptionTip mechanism = Group(content, "MechanismException", ExceptionType.Mechanism);
        robot.SetMessage(RobotTitle, "R1 电量低", 1);
        robot.AddMessage(RobotTitle, "R2 模块离线", 2);
        mechanism.SetMessage("机关异常({0})", "能量机关离线", 1);
        // The two groups get different times, so the order after un-ignoring is fixed: the robot
        // group, with the larger time, goes back ahead.
        robot.GetComponent<ExceptionAttribute>().time = 2000;
        mechanism.GetComponent<ExceptionAttribute>().time = 1000;

        // Ignoring the robot group moves it after the mechanism group, marks and hides each of its
        // lines, and fades its title to alpha 0.3.
        TestScene.Click(robot.gameObject, "Title/Ignore");
        Assert.Equal(new[] { "MechanismException", "RobotException" }, Names(content));
        Assert.All(Items(robot), item => Assert.True(item.isIgnore && !item.gameObject.activeSelf));
        Assert.Equal(0.3f, TestScene.Find(robot.gameObject, "Title").GetComponent<CanvasGroup>().alpha);
        Assert.True(robot.GetComponent<ExceptionAttribute>().isIgnore);

        TestScene.Click(robot.gameObject, "Title/Ignore");
        Assert.Equal(new[] { "RobotException", "MechanismException" }, Names(content));
        Assert.All(Items(robot), item => Assert.True(!item.isIgnore && item.gameObject.activeSelf));
        Assert.False(robot.GetComponent<ExceptionAttribute>().isIgnore);

        // A new line un-mutes the group; the lines ignored before stay so, after it.
        robot.SetIgnore();
        robot.AddMessage(RobotTitle, "R3 ID冲突", 3);
        Assert.False(robot.GetComponent<ExceptionAttribute>().isIgnore);
        Assert.Equal(new[] { "R3 ID冲突", "R1 电量低", "R2 模块离线" }, Lines(robot));
        Assert.Equal(new[] { false, true, true }, Items(robot).Select(item => item.isIgnore));

        // In the prepare stage a robot group comes back collapsed.
        robot.SetIgnore();
        // After the server reports the ready stage, showing the group clears each line's ignore
        // mark but leaves the lines hidden.
        TestScene.Progress(GAME_PROGRESS.GAME_PROGRESS_READY);
        robot.SetShow(true);
        Assert.All(Items(robot), item => Assert.True(!item.isIgnore && !item.gameObject.activeSelf));
    }

    [Fact]
    public void SettingsWindow_ShowsTheServerAddress_FromEitherInitPop()
    {
        TestScene.Start();
        GameObject panel = new GameObject("SettingPanel");
        panel.AddComponent<SettingPanel>();
        // Transform.Find builds the prefab's levels between the window and its pop scripts.
        panel.transform.Find("Bg/Window/Pop").gameObject.AddComponent<PopAttribute>().InitPop(PopID.ServerUISettingPanel);
        TMP_InputField address = TestScene.Find(panel, "ServerIP").GetComponent<TMP_InputField>();
        Assert.Equal("127.0.0.1", address.text);

        // The field is cleared first so the check proves that the PopInit path fills it too.
        address.text = "";
        panel.transform.Find("Bg/Init").gameObject.AddComponent<PopInit>().InitPop(6);
        Assert.Equal("127.0.0.1", address.text);
    }

    [Fact]
    public void ClickingADiskTip_BringsItToTheFront()
    {
        GameObject root = TestScene.Start();
        Transform screen = TestScene.Find(root, "ServerUI2023").transform;
        GameObject tip = new GameObject("DiskTip");
        tip.transform.SetParent(screen);
        // The tip starts as the first child; a click must move it to the last child, which Unity's
        // UI draws on top.
        tip.transform.SetAsFirstSibling();
        tip.AddComponent<DiskTipMove>();

        // An empty path sends the click to the tip object itself.
        TestScene.Click(tip);
        Assert.Same(tip.transform, screen.GetChild(screen.childCount - 1));
    }

    [Fact]
    public void CursorHidden_IsLocked_AndShownIsFree()
    {
        PlayerLoop.Reset();
        // Hiding the cursor also locks it, and showing it unlocks it; no scene is needed, only a
        // reset loop.
        PopFunction.SetCursorVisible(false);
        Assert.Equal(CursorLockMode.Locked, Cursor.lockState);
        Assert.False(Cursor.visible);

        PopFunction.SetCursorVisible(true);
        Assert.Equal(CursorLockMode.None, Cursor.lockState);
        Assert.True(Cursor.visible);
    }

    [Fact]
    public void PopDemo_LoadsItsCanvasUnderIt()
    {
        PlayerLoop.Reset();
        GameObject demo = new GameObject("PopDemo");
        demo.AddComponent<PopDemo>();
        TestScene.Step(2);
        // After two frames the demo is still the only root, since its Canvas was loaded as its
        // single child and not as a new root.
        Assert.Equal(new[] { demo }, PlayerLoop.Roots);
        Assert.Equal(1, demo.transform.childCount);
        Assert.Equal("Canvas", demo.transform.GetChild(0).gameObject.name);
    }

    /// <summary>
    /// A widget as its prefab holds it; the groups go in the returned Content, four levels below.
    /// </summary>
    static Transform Widget()
    {
        GameObject widget = new GameObject("ExceptionWidget");
        widget.AddComponent<ExceptionWidgetUL>();
        // ExceptionWidgetUL's tree is already in place here; groups are parented to the returned
        // Content.
        return widget.transform.Find("ScrollView/Viewport/Content");
    }

    static ExceptionTip Group(Transform content, string name, ExceptionType type)
    {
        GameObject group = new GameObject(name);
        group.transform.SetParent(content);
        // The group's type is set on its ExceptionAttribute before the ExceptionTip is added and
        // Init is called; the tests then give it lines through SetMessage or AddMessage.
        group.AddComponent<ExceptionAttribute>().type = type;
        ExceptionTip tip = group.AddComponent<ExceptionTip>();
        tip.Init();
        return tip;
    }

    static List<ExceptionContentItem> Items(ExceptionTip tip)
    {
        List<ExceptionContentItem> items = new List<ExceptionContentItem>();
        for (int i = 0; i < tip.transform.childCount; i++)
        {
            // The Title and any other child without an ExceptionContentItem are skipped, so the
            // result holds only the lines, in sibling order.
            if (tip.transform.GetChild(i).gameObject.TryGetComponent(out ExceptionContentItem item))
            {
                items.Add(item);
            }
        }
        return items;
    }

    static List<string> Lines(ExceptionTip tip)
    {
        return Items(tip).Select(item => TestScene.Text(item.gameObject, "Content")).ToList();
    }

    static List<string> Names(Transform content)
    {
        // Gives group names in sibling order, which is the order the widget shows them.
        return Enumerable.Range(0, content.childCount).Select(i => content.GetChild(i).gameObject.name).ToList();
    }
}
