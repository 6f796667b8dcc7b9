/*
 * Opens the robot detail window by left-clicking a robot item, then checks what it shows and what
 * its buttons send. Each test reuses RobotColumnTests' builders to bring robots online and fill
 * the base and live syncs, and opens the window through Open, which reads it from the pop
 * manager's Popup table. Find, Text and Texts read children of ServerUI2023's RobotPanel. Button
 * output is read from the list CaptureGM returns, or the log CaptureLog returns.
 */
using System;
using System.Collections.Generic;
using TMPro;
using UnityEngine;
using Xunit;

/// <summary>
/// The robot detail window as a left click on a robot item opens it through the pop manager, fed
/// through PanelBase as the match server would feed it.
/// </summary>
public class RobotDetailTests
{
    /// <summary>
    /// Full scene path of the window, used when typing into its input field through TestScene.Run;
    /// Find and Text use the shorter path relative to ServerUI2023.
    /// </summary>
    const string Window = "Canvas/ServerUI2023/RobotPanel/";

    [Fact]
    public void Window_ShowsTheRobotsSyncedData_AndItsButtonsSendTheirOrders()
    {
        TestScene.Start();
        TestScene.LogIn();
        RobotColumnTests.Online(3);
        RobotColumnTests.Talent(3, 1);
        S1BattleProto2022ClientsServerBaseSync baseSync = RobotColumnTests.BaseSync();
        // Level 2 with 100 needed to upgrade, together with 40 current experience, gives "40/100".
        baseSync.RobotsBaseSyncData[2].Level = 2;
        baseSync.RobotsBaseSyncData[2].FixExpUpgradeNeed = 100;
        TestScene.Receive((int)e_Proto_BattleDef.eBattleProto2022_ClientsServerBaseSync, baseSync);
        S1BattleProto2022ClientsServerSync sync = RobotColumnTests.ServerSync();
        sync.RobotsSyncDatas[2].CurExp = 40;
        TestScene.Receive((int)e_Proto_BattleDef.eBattleProto2022_ClientsServerSync, sync);
        // A check-in stamp one minute before now.
        uint checkIn = (uint)(Common.GetCurrTimeStamp() - 60);
        CheckIn(checkIn);
        S1BattleProto2022ClientVtmSpeedSync vtm = new S1BattleProto2022ClientVtmSpeedSync();
        vtm.clientid = 3;
        vtm.current_tx_temperature = 45;
        // A temperature of 45 shows as "45°C".
        TestScene.Receive((int)e_Proto_BattleDef.eBattleProto2022_ClientVtmSpeedSync, vtm);
        List<string> gm = TestScene.CaptureGM();

        // A check-in a minute old has passed, also where local time is ahead of UTC.
        string zone = Environment.GetEnvironmentVariable("TZ");
        // TZ is changed only while the window opens and then restored; the cached zone data is
        // cleared each time so the change takes effect.
        Environment.SetEnvironmentVariable("TZ", "Asia/Shanghai");
        TimeZoneInfo.ClearCachedData();
        GameObject window = Open(3);
        Environment.SetEnvironmentVariable("TZ", zone);
        TimeZoneInfo.ClearCachedData();

        Assert.Equal("R3 平衡步兵", Text("RobotName"));
        // The expected check-in time is formatted from the stamp in UTC.
        string time = DateTimeOffset.FromUnixTimeSeconds(checkIn).UtcDateTime.ToString("yyyy/MM/dd HH:mm:ss");
        Assert.Equal(time + " 通过检录", Text("CheckInText"));
        Assert.Equal("2", Text("RobotLevelText"));
        Assert.Equal("40/100", Text("ExperienceNum"));
        Assert.Equal("45°C", Text("TemperatureText/TcTemperature"));
        // A stamp three hours older is shown as not passed.
        CheckIn(checkIn - 3 * 3600);
        Assert.Equal("未通过检录", Text("CheckInText"));
        // Typing 25 and clicking AddExperience sends "-upgrade 3 25"; SetBalance and SetNormal
        // send setbalance with 1 and 0.
        TestScene.Run("type " + Window + "AddExperienceInput 25");
        TestScene.Click(window, "AddExperience");
        TestScene.Click(window, "SetBalance");
        TestScene.Click(window, "SetNormal");
        Assert.Equal(new[] { "-upgrade 3 25", "-setbalance 3 1", "-setbalance 3 0" }, gm);
    }

    [Fact]
    public void AddExperience_WithAnEmptyNegativeOrNonNumericEntry_SendsNothing()
    {
        TestScene.Start();
        TestScene.LogIn();
        RobotColumnTests.Online(3);
        List<string> gm = TestScene.CaptureGM();
        GameObject window = Open(3);

        // An empty entry, a negative number and a number with trailing letters are each rejected,
        // so nothing reaches the list.
        foreach (string entry in new[] { "", "-5", "5a" })
        {
            TestScene.Run("type " + Window + "AddExperienceInput " + entry);
            TestScene.Click(window, "AddExperience");
        }

        Assert.Empty(gm);
    }

    [Fact]
    public void StatusPart_FollowsTheRobotStatusNotifies()
    {
        TestScene.Start();
        TestScene.LogIn();
        RobotColumnTests.Online(3);
        Open(3);
        Assert.Equal(new[] { "已连接", "已加入", "存活" }, Texts("RobotStatus/ConnStateText", "RobotStatus/JoinStateText", "RobotStatus/SurvivalStateText"));

        // Robot 3 is now dead and not joined, while still connected.
        S1BattleProto2022ClientRobotStatusNotify status = RobotColumnTests.StatusNotify(3, 0, 3);
        status.JoinState = 0;
        TestScene.Receive(S1BattleProto2022_ClientDefine.S1BattleProto2022_RobotStatusNotify, status);

        Assert.Equal(new[] { "已连接", "未加入", "战亡" }, Texts("RobotStatus/ConnStateText", "RobotStatus/JoinStateText", "RobotStatus/SurvivalStateText"));
    }

    [Fact]
    public void PowerPart_ShowsWhichModulesArePowered()
    {
        TestScene.Start();
        TestScene.LogIn();
        RobotColumnTests.Online(3);
        Open(3);
        S1BattleProto2022S2C_PowerStateNotify power = new S1BattleProto2022S2C_PowerStateNotify();
        power.ClientId = 3;
        // Power states 1 and 0 show as "上电" and "断电", and the gimbal state shows in the
        // PanPowerText row.
        power.ChassisPowerState = 1;
        power.ShooterPowerState = 0;
        power.GimbalPowerState = 1;

        TestScene.Receive((int)e_Proto_BattleDef.eBattleProto2022_S2C_PowerStateNotify, power);

        Assert.Equal(new[] { "上电", "断电", "上电" }, Texts("PowerStatus/ChassisPowerText", "PowerStatus/ShooterPowerText", "PowerStatus/PanPowerText"));
    }

    [Fact]
    public void PerformancePart_ShowsTheLimits_SendsThePresetsForTheLevelOutsideBattle_AndLogsTheAck()
    {
        TestScene.Start();
        TestScene.LogIn();
        List<string> log = TestScene.CaptureLog();
        RobotColumnTests.Online(3);
        RobotColumnTests.Talent(3, 0);
        S1BattleProto2022ClientsServerBaseSync baseSync = RobotColumnTests.BaseSync();
        baseSync.RobotsBaseSyncData[2].Level = 2;
        baseSync.RobotsBaseSyncData[2].FixHp = 200;
        baseSync.RobotsBaseSyncData[2].FixPower = 60;
        baseSync.RobotsBaseSyncData[2].FixSmallHeatEnergy = 240;
        baseSync.RobotsBaseSyncData[2].FixSmallSpeed = 30;
        TestScene.Receive((int)e_Proto_BattleDef.eBattleProto2022_ClientsServerBaseSync, baseSync);
        S1BattleProto2022ClientsServerSync sync = RobotColumnTests.ServerSync();
        // Cooling comes from the live sync; the other four limits come from the base sync.
        sync.RobotsSyncDatas[2].CurSmallHeatEnergyCoolRate1 = 20;
        TestScene.Receive((int)e_Proto_BattleDef.eBattleProto2022_ClientsServerSync, sync);
        List<string> gm = TestScene.CaptureGM();
        GameObject window = Open(3);

        Assert.Equal(new[] { "200", "60", "240", "20", "30" }, Texts("PerformanceSet/HPMaxNum", "PerformanceSet/ChassisPowerLimitNum", "PerformanceSet/HeatLimitNum", "PerformanceSet/CoolingNum", "PerformanceSet/SpeedLimitNum"));
        Assert.Equal("17mm 发射机构热量上限", Text("PerformanceSet/HeatLimitText"));
        // Before the match, HPSet sends the chassis preset for level 2 and OutBreakSet sends the
        // shooter preset for level 2 with a trailing 1. Once in game, PowerSet sends nothing, so
        // only two strings are captured.
        TestScene.Click(window, "PerformanceSet/PerformanceOperation/ChassisTypeSelect/HPSet");
        TestScene.Click(window, "PerformanceSet/PerformanceOperation/ShooterTypeSelect/OutBreakSet");
        TestScene.Progress(GAME_PROGRESS.GAME_PROGRESS_INGAME);
        TestScene.Click(window, "PerformanceSet/PerformanceOperation/ChassisTypeSelect/PowerSet");
        Assert.Equal(new[] { "-talent_change 3 10010 2", "-weapon_talent_change 3 10005 2 1" }, gm);

        // Result 1 logs success, while result 3 logs a warning carrying that code.
        TalentAck(1);
        TalentAck(3);
        Assert.Contains("Log: [JUDGE] 性能设置成功", log);
        Assert.Contains("Warning: [JUDGE] 性能设置失败:3", log);
    }

    [Fact]
    public void PowerCurve_AddsAPointASecond_ScrollsTenPoints_ShowsAHoveredValue_AndClears()
    {
        TestScene.Start();
        TestScene.LogIn();
        RobotColumnTests.Online(1);
        S1BattleProto2022ClientsServerBaseSync baseSync = RobotColumnTests.BaseSync();
        baseSync.RobotsBaseSyncData[0].FixPower = 60;
        TestScene.Receive((int)e_Proto_BattleDef.eBattleProto2022_ClientsServerBaseSync, baseSync);
        // Power 40 arrives before the window opens, and 55 after the first second.
        Power(40);
        Open(1);
        LineChart chart = Find("ChassisPowerCurve/LineChart").GetComponent<LineChart>();

        TestScene.Wait(1);
        Power(55);
        TestScene.Wait(1);

        // Two points: one segment between them and a square on each.
        Assert.Equal(3 * 4, PlayerLoop.MeshOf(chart).currentVertCount);
        GameObject numText = Find("ChassisPowerCurve/LineChart/NumText");
        // The squares lie where the mesh has them, measured from the chart's centre pivot.
        Input.mousePosition = new Vector3(23 + 20, 55 + 20);
        TestScene.Step(1);
        Assert.True(numText.activeSelf);
        Assert.Equal("55", numText.GetComponent<TMP_Text>().text);
        Input.mousePosition = new Vector3(500, 500);
        TestScene.Step(1);
        Assert.False(numText.activeSelf);

        // Ten more seconds keep the curve at ten points: 9 segments plus 10 squares, 4 vertices
        // each, gives (9 + 10) * 4 = 76.
        TestScene.Wait(10);
        Assert.Equal((9 + 10) * 4, PlayerLoop.MeshOf(chart).currentVertCount);
        // Clearing empties the mesh once a frame redraws it.
        chart.ClearLineChart();
        TestScene.Step(1);
        Assert.Equal(0, PlayerLoop.MeshOf(chart).currentVertCount);
    }

    [Fact]
    public void Window_ClosesByItsCloseAndMaskButtons_AndWhenTheRobotDisconnects()
    {
        TestScene.Start();
        TestScene.LogIn();
        RobotColumnTests.Online(3);
        PopManager pops = ServerUI2023.Instance.popManager;

        // Close and Mask each close the pop and destroy the window, which Unity's null comparison
        // then reports.
        foreach (string button in new[] { "Close", "Mask" })
        {
            GameObject window = Open(3);
            TestScene.Click(window, button);
            Assert.False(pops.IsVisible(PopID.ServerUIRobotPanel));
            Assert.True(window == null);
        }

        GameObject panel = Open(3);
        S1BattleProto2022ClientRobotStatusNotify status = RobotColumnTests.StatusNotify(3, 1, 0);
        // A status with ConnState 0 closes the open window after one frame.
        status.ConnState = 0;
        TestScene.Receive(S1BattleProto2022_ClientDefine.S1BattleProto2022_RobotStatusNotify, status);
        TestScene.Step(1);
        Assert.False(pops.IsVisible(PopID.ServerUIRobotPanel));
        Assert.True(panel == null);
    }

    /// <summary>
    /// Left-clicks the robot's item in the column and gives the window it opened.
    /// </summary>
    static GameObject Open(int robotid)
    {
        // The item path indexes RobotItem by robot id.
        TestScene.Click(ServerUI2023.Instance.gameObject, "RedRobotGroup/RobotItem[" + robotid + "]");
        return ServerUI2023.Instance.popManager.Popup[PopID.ServerUIRobotPanel];
    }

    static GameObject Find(string path)
    {
        return TestScene.Find(ServerUI2023.Instance.gameObject, "RobotPanel/" + path);
    }

    static string Text(string path)
    {
        return TestScene.Text(ServerUI2023.Instance.gameObject, "RobotPanel/" + path);
    }

    static string[] Texts(params string[] paths)
    {
        return Array.ConvertAll(paths, Text);
    }

    /// <summary>
    /// Robot 3's check-in time; the others have none.
    /// </summary>
    static void CheckIn(uint stamp)
    {
        S1BattleProto2022ClientCheckInTimeStampNotify msg = new S1BattleProto2022ClientCheckInTimeStampNotify();
        for (int i = 0; i < 22; i++)
        {
            // Index 2 of the 22 entries is robot 3; every other entry gets 0.
            msg.robotidList.Add(i == 2 ? stamp : 0);
        }
        TestScene.Receive(S1BattleProto2022_ClientDefine.S1BattleProto2022_ClientCheckInTimeStampNotify, msg);
    }

    static void TalentAck(int result)
    {
        S1BattleProto2022ClientTalentDataAck msg = new S1BattleProto2022ClientTalentDataAck();
        msg.result = result;
        TestScene.Receive((int)enumS1BattleProtoID.ID_S1BattleProto2022ClientTalentDataAck, msg);
    }

    /// <summary>
    /// Robot 1's chassis power, as the server sync gives it.
    /// </summary>
    static void Power(float power)
    {
        S1BattleProto2022ClientsServerSync sync = RobotColumnTests.ServerSync();
        // Index 0 is robot 1; the other live values stay at their defaults.
        sync.RobotsSyncDatas[0].CurPower = power;
        TestScene.Receive((int)e_Proto_BattleDef.eBattleProto2022_ClientsServerSync, sync);
    }
}
