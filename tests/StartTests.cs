/*
 * Drives the built referee screen through TestScene: startup, opening a robot's panel by clicking,
 * refused host commands, and the show listing. Each test starts a fresh scene with
 * TestScene.Start, so state from one test is not carried into the next. Paths passed to TestScene
 * are relative to the returned root. Paths inside host command text begin with Screen.
 */
using UnityEngine;
using Xunit;

public class StartTests
{
    /// <summary>
    /// Host commands name objects by full path from Canvas, while TestScene.Find and Click take
    /// paths below the root; both forms appear below.
    /// </summary>
    private const string Screen = "Canvas/ServerUI2023";

    [Fact]
    public void Start_AfterAFewFrames_ShowsTheOfflineScreen()
    {
        GameObject root = TestScene.Start();

        // Eleven users exist on each side after startup, with UIDs 1 to 11 and 101 to 111, whether
        // or not anyone is logged in.
        for (int i = 0; i < 11; i++)
        {
            Assert.NotNull(App.Instance.FindUser_ByUID((ulong)(1 + i)));
            Assert.NotNull(App.Instance.FindUser_ByUID((ulong)(101 + i)));
        }

        Transform column = TestScene.Find(root, "ServerUI2023/RedRobotGroup").transform;
        // Seven RobotItem children come first and LaunchAndRadar comes last, which makes eight in
        // all.
        Assert.Equal(8, column.childCount);
        for (int i = 0; i < 7; i++)
        {
            Assert.True(column.GetChild(i).gameObject.TryGetComponent(out RobotItem _));
        }
        Assert.Equal("LaunchAndRadar", column.GetChild(7).gameObject.name);
    }

    [Fact]
    public void ClickOnARobotItem_OpensTheRobotPanelUnderTheScreen_InPlaceOfAnOpenOne()
    {
        GameObject root = TestScene.Start();
        TestScene.LogIn();
        // Robot 3 is marked connected before its item is clicked; robot 4 gets the same before the
        // second click below.
        App.Instance.FindUser_ByUID(3).m_data.m_status.connState = true;

        TestScene.Click(root, "ServerUI2023/RedRobotGroup/RobotItem[3]");

        PopManager pops = ServerUI2023.Instance.popManager;
        Assert.True(pops.IsVisible(PopID.ServerUIRobotPanel));
        GameObject panel = pops.Popup[PopID.ServerUIRobotPanel];
        // The panel hangs directly under the ServerUI2023 object, not under the robot column.
        Assert.Same(TestScene.Find(root, "ServerUI2023").transform, panel.transform.parent);

        // A second robot's window takes the first one's place.
        App.Instance.FindUser_ByUID(4).m_data.m_status.connState = true;
        TestScene.Click(root, "ServerUI2023/RedRobotGroup/RobotItem[4]");
        // Unity's == reports a destroyed object as null, which is how this checks that the first
        // panel was destroyed; Assert.Null would still see the managed object.
        Assert.True(panel == null);
    }

    [Fact]
    public void Commands_OnMissingHiddenOrDisabledObjects_SaySoAndChangeNothing()
    {
        GameObject root = TestScene.Start();
        GameObject operation = TestScene.Find(root, "ServerUI2023/OperationPanel");
        int children = operation.transform.childCount;

        Assert.Equal("no object at " + Screen + "/OperationPanel/Nothing\n", TestScene.Run("click " + Screen + "/OperationPanel/Nothing"));
        // The last robot item is RobotItem[7], so index 8 names no object.
        Assert.Equal("no object at " + Screen + "/RedRobotGroup/RobotItem[8]\n", TestScene.Run("click " + Screen + "/RedRobotGroup/RobotItem[8]"));
        // An unchanged child count shows that the failed clicks created nothing under the panel.
        Assert.Equal(children, operation.transform.childCount);

        string prepare = Screen + "/OperationPanel/Operation/ProgressControlPanel/Prepare";
        Assert.Equal(prepare + " is hidden\n", TestScene.Run("click " + prepare));
        string resetAll = Screen + "/OperationPanel/Operation/ResetAll";
        Assert.Equal(resetAll + " is not interactable\n", TestScene.Run("click " + resetAll));
        // The confirmation is checked one frame later, so a refused click that had queued the
        // dialog would still be caught.
        TestScene.Step(1);
        Assert.False(TestScene.Find(operation, "SecondaryConfirmation").activeSelf);

        // StartsWith is used because more text may follow the first line of the reply.
        Assert.StartsWith("unknown command: press\n", TestScene.Run("press " + resetAll));
    }

    [Fact]
    public void Show_PrintsTheActiveTree_InPathsThatNameTheirObjects()
    {
        GameObject root = TestScene.Start();
        string money = Screen + "/OperationPanel/MoreOperation/MoneyControl/RedAddMoneyNum";
        // Switching to the MoreOperation view shows MoneyControl, so the type command can reach
        // its input.
        TestScene.Click(root, "ServerUI2023/OperationPanel/Operation/MoreOperation");
        // Everything after the path becomes the field's text, including the space, as the
        // input="12 5" line below confirms.
        TestScene.Run("type " + money + " 12 5");

        // The trailing newline is trimmed first so that Split does not yield a final empty line.
        string[] lines = TestScene.Run("show " + Screen).TrimEnd('\n').Split('\n');

        foreach (string line in lines)
        {
            // Each line starts with a path and then its attributes after a space, so this check
            // relies on the paths holding no spaces.
            string path = line.Split(' ')[0];
            Assert.NotNull(HostCommands.Resolve(path));
            Assert.True(HostCommands.Resolve(path).activeInHierarchy);
        }
        Assert.Contains(lines, line => line.Split(' ')[0] == Screen + "/RedRobotGroup/RobotItem[7]");
        Assert.Contains(Screen + "/OperationPanel/Operation/MoreOperation text=\"返回主面板\" interactable=true", lines);
        Assert.Contains(money + " input=\"12 5\" interactable=true", lines);
        // The colour carries alpha 80, so a disabled control is listed with its faded tint and
        // interactable=false.
        Assert.Contains(lines, line => line.StartsWith(Screen + "/OperationPanel/Operation/ServerKillAll ") && line.EndsWith(" colour=#FFFFFF80 interactable=false"));
        // Prepare is hidden, so nothing under it appears; show lists active objects only.
        Assert.DoesNotContain(lines, line => line.Contains("/Prepare"));
    }
}
