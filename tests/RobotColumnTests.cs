/*
 * Drives the red robot column through the same message path the match server uses, then checks
 * what each robot item shows and sends. Each test starts a scene and logs in, marks robots online
 * with status notifies, and feeds protocol messages through TestScene.Receive. It then reads
 * texts, images and active flags, or the list CaptureGM returns. Robot items are found by
 * position, so robot n is child n - 1 of the group, and the 22-entry sync lists put red robot n at
 * index n - 1. The message builders at the end are internal because RobotDetailTests reuses them.
 */
using System;
using System.Collections.Generic;
using System.Text;
using TMPro;
using UnityEngine;
using UnityEngine.UI;
using Xunit;

/// <summary>
/// The red robot column as RedRobotGroupUC builds it, fed through PanelBase as the match server
/// would feed it.
/// </summary>
public class RobotColumnTests
{
    /// <summary>
    /// Path prefix, relative to a robot item, of the block holding the blood bar, bullet rows, tips
    /// and buff grid; it is joined with child paths such as "RobotBloodBG/BloodNumber".
    /// </summary>
    const string Info = "RobotInformation/Information/";

    [Fact]
    public void OnlineRobots_ShowTheSyncedStateAndGreyWhenLoggedOut()
    {
        GameObject root = TestScene.Start();
        TestScene.LogIn();
        // Robot 2 is only marked online and gets no further data, which makes it the case where
        // both bullet rows are hidden.
        Online(1, 2, 3);
        // Robot 3 is flagged as balance, and the name assertion below expects "平衡步兵" for it.
        Talent(3, 1);
        S1BattleProto2022ClientsServerBaseSync baseSync = BaseSync();
        // Index 0 is robot 1 and index 2 is robot 3; the max HP values 200 and 100 become the
        // denominators of "150/200" and "50/100".
        baseSync.RobotsBaseSyncData[0].FixHp = 200;
        baseSync.RobotsBaseSyncData[2].FixHp = 100;
        TestScene.Receive((int)e_Proto_BattleDef.eBattleProto2022_ClientsServerBaseSync, baseSync);
        S1BattleProto2022ClientsServerSync sync = ServerSync();
        // With 150 of 200 HP, robot 1's blood bar scale is 150 / 200 = 0.75, as asserted on the
        // hero item.
        sync.RobotsSyncDatas[0].CurHp = 150;
        sync.RobotsSyncDatas[0].BigLeftBulletCnt = 10;
        sync.RobotsSyncDatas[0].SmallLeftBulletsNum1 = 25;
        sync.RobotsSyncDatas[0].YellowWarningCount = 1;
        sync.RobotsSyncDatas[2].CurHp = 50;
        sync.RobotsSyncDatas[2].SmallLeftBulletsNum1 = 120;
        // Bullet damage 30 and golf damage 10 are summed into the tip's attack number, 30 + 10 =
        // 40. Crash damage 5 shows on its own, and with no penalty damage set, PunishNum stays
        // empty.
        sync.RobotsSyncDatas[2].RtsDmgData.ByBullet = 30;
        sync.RobotsSyncDatas[2].RtsDmgData.ByGolf = 10;
        sync.RobotsSyncDatas[2].RtsDmgData.ByCrash = 5;
        TestScene.Receive((int)e_Proto_BattleDef.eBattleProto2022_ClientsServerSync, sync);
        S1BattleProto2022ClientsRobotModuleErrorInfo module = new S1BattleProto2022ClientsRobotModuleErrorInfo();
        // Module info for robot 1 with the extra shooter flag set; after it the test expects the
        // ServerUI_ExShooter sprite on Exshooter and ServerUI_TCLow on TCState.
        module.robotId = 1;
        module.ishasExShooter = 1;
        module.samllshooterDetect0 = 1;
        module.cameraNum = 1;
        module.camera = 1;
        TestScene.Receive((int)e_Proto_BattleDef.eBattleProto2022_ClientsRobotModuleErrorInfo, module);
        S1BattleProto2022ClientVtmSpeedSync vtm = new S1BattleProto2022ClientVtmSpeedSync();
        // Speed rate 200 for client 1 appears later in the TCState hover tip as "200".
        vtm.clientid = 1;
        vtm.current_speed_rate = 200;
        TestScene.Receive((int)e_Proto_BattleDef.eBattleProto2022_ClientVtmSpeedSync, vtm);
        S1BattleProto2022ClientStatusSync client = new S1BattleProto2022ClientStatusSync();
        // Client id 201 with status 1; the assertions expect ClientState shown on robot 3's item
        // and hidden on robot 1's.
        client.clientID = 201;
        client.status = 1;
        TestScene.Receive((int)e_Proto_BattleDef.eBattleProto2022_ClientStatusSync, client);

        GameObject hero = Item(root, 1);
        Assert.Equal("1", TestScene.Text(hero, "Number"));
        Assert.Equal("英雄", TestScene.Text(hero, "Name"));
        Assert.Equal("150/200", TestScene.Text(hero, Info + "RobotBloodBG/BloodNumber"));
        Assert.Equal(0.75f, ImageAt(hero, Info + "RobotBloodBG/Blood").rectTransform.localScale.x);
        Assert.Equal("10", TestScene.Text(hero, Info + "42mmBullet/42mmNum"));
        Assert.Equal("25", TestScene.Text(hero, Info + "17mmBullet/17mmNum"));
        Assert.Equal("1", TestScene.Text(hero, Info + "YellowCard/YCNumber"));
        Assert.False(TestScene.Find(hero, "ClientState").activeSelf);
        Assert.Equal("ServerUI_ExShooter", ImageAt(hero, "RobotInformation/Exshooter").sprite.name);
        GameObject tc = TestScene.Find(hero, "RobotInformation/TCState");
        Assert.Equal("ServerUI_TCLow", tc.GetComponent<Image>().sprite.name);
        // An empty child path means the hover goes to the TCState object itself, and only then
        // does its tip become active.
        TestScene.Click(tc, "", "hover");
        Assert.True(TestScene.Find(tc, "Tip").activeSelf);
        Assert.Equal("200", TestScene.Text(tc, "Tip/TCSpeedNum"));

        Assert.False(TestScene.Find(Item(root, 2), Info + "42mmBullet").activeSelf);
        Assert.False(TestScene.Find(Item(root, 2), Info + "17mmBullet").activeSelf);

        GameObject infantry = Item(root, 3);
        Assert.Equal("平衡步兵", TestScene.Text(infantry, "Name"));
        Assert.Equal("50/100", TestScene.Text(infantry, Info + "RobotBloodBG/BloodNumber"));
        Assert.False(TestScene.Find(infantry, Info + "42mmBullet").activeSelf);
        Assert.Equal("120", TestScene.Text(infantry, Info + "17mmBullet/17mmNum"));
        Assert.True(TestScene.Find(infantry, "ClientState").activeSelf);
        // The damage tip stays hidden until the blood bar is hovered.
        GameObject tip = TestScene.Find(infantry, Info + "Tip");
        Assert.False(tip.activeSelf);
        TestScene.Click(infantry, Info + "RobotBloodBG", "hover");
        Assert.True(tip.activeSelf);
        Assert.Equal("40", TestScene.Text(tip, "AttackNum"));
        Assert.Equal("5", TestScene.Text(tip, "CrashNum"));
        Assert.Equal("", TestScene.Text(tip, "PunishNum"));

        // Setting the login time to 0 and running one frame makes the column treat robots as
        // logged out: the hero's number loses its white colour and its information block is
        // hidden.
        App.Instance.app_login_time = 0;
        TestScene.Step(1);
        Assert.NotEqual(Color.white, TestScene.Find(hero, "Number").GetComponent<TMP_Text>().color);
        Assert.False(TestScene.Find(hero, "RobotInformation").activeSelf);
    }

    [Fact]
    public void DeadRobot_ShowsItsReasonAndReviveProgress_ThenFadesBackIn()
    {
        GameObject root = TestScene.Start();
        TestScene.LogIn();
        // Robot 3 is dead with sub-state 3, which the item labels "撞击战亡"; with no revive data, the
        // blood text is "-/-".
        Status(3, 0, 3);
        GameObject item = Item(root, 3);
        Assert.Equal("撞击战亡", TestScene.Text(item, Info + "DeathReason"));
        Assert.Equal("-/-", TestScene.Text(item, Info + "RobotBloodBG/BloodNumber"));

        // A type 10006 buff with max 30 and 12 left turns the blood bar into revive progress: 30 -
        // 12 = 18 gives "18/30", a scale of 18 / 30 = 0.6, and the ServerUI_Revive sprite.
        TestScene.Receive((int)e_Proto_BattleDef.eBattleProto2022_S2C_BuffAddNotify, BuffAdd(3, 7, 10006, 30, 12));
        Assert.Equal("18/30", TestScene.Text(item, Info + "RobotBloodBG/BloodNumber"));
        // The scale is compared to three decimal places because 18 / 30 is not exact in float.
        Assert.Equal(0.6f, ImageAt(item, Info + "RobotBloodBG/Blood").rectTransform.localScale.x, 3);
        Assert.Equal("ServerUI_Revive", ImageAt(item, Info + "RobotBloodBG/Blood").sprite.name);

        // The robot is still dead, now with the warning death type, so the reason text changes to
        // "罚下".
        Status(3, 0, (byte)DeathReasonType.Warning_DEATH_TYPE);
        Assert.Equal("罚下", TestScene.Text(item, Info + "DeathReason"));

        // An alive status comes first, then the resurgence notify starts a fade on the blood bar's
        // CanvasGroup and hides the death reason.
        Status(3, 1, 0);
        S1BattleProto2022RobotResurgenceNotify revive = new S1BattleProto2022RobotResurgenceNotify();
        revive.robotId = 3;
        TestScene.Receive((int)ENUM_ProtocolID.ENUM_Protocol_RobotResurgenceNotify, revive);
        CanvasGroup bar = TestScene.Find(item, Info + "RobotBloodBG").GetComponent<CanvasGroup>();
        Assert.True(bar.alpha < 0.1f);
        Assert.False(TestScene.Find(item, Info + "DeathReason").activeSelf);
        // Alpha is mid-way (0.3 to 0.7) after 0.5 s, and exactly 1 after 1.1 s with
        // GroupTransAlpha stopped, so the fade finishes within that time.
        TestScene.Wait(0.5f);
        Assert.InRange(bar.alpha, 0.3f, 0.7f);
        TestScene.Wait(0.6f);
        Assert.Equal(1f, bar.alpha);
        Assert.False(TestScene.Find(item, Info + "RobotBloodBG").GetComponent<GroupTransAlpha>().IsRunning());
    }

    [Fact]
    public void WuhanMode_AirSlotCountsItsCallsAndSentryWarnsOfThePatrolArea()
    {
        // This test builds the scene itself rather than calling TestScene.Start, so it resets the
        // player loop and sets the 武汉 game type before the first frames run.
        PlayerLoop.Reset();
        GameObject root = SceneBuilder.Build();
        App.Instance.GameType = GameType.武汉;
        TestScene.Step(3);
        TestScene.LogIn();
        Online(6, 7);
        S1BattleProto2022AirplaneStatusNotify air = new S1BattleProto2022AirplaneStatusNotify();
        air.robotid = 6;
        // Robot 6 with 2 calls left shows "2/3", and its blood bar is hidden in this mode.
        air.countleft = 2;
        TestScene.Receive(S1BattleProto2022_ClientDefine.S1BattleProto2022_AirplaneStatusNotify, air);
        S1BattleProto2023ClientGuardInPatrolInfoSync guard = new S1BattleProto2023ClientGuardInPatrolInfoSync();
        guard.RobotId = 7;
        // 12.5 s left with the countdown active shows as "12s", with the fraction dropped; the
        // same message with the countdown off clears the text.
        guard.LeavePatrolAreaLeftTime = 12.5f;
        guard.IsCountDownActive = 1;
        TestScene.Receive(S1BattleProto2023_ClientDefine.S1BattleProto2023_GuardWarningInfoNotify, guard);

        GameObject airItem = Item(root, 6);
        Assert.False(TestScene.Find(airItem, Info + "RobotBloodBG").activeSelf);
        Assert.Equal("2/3", TestScene.Text(airItem, Info + "CallHelpTip/CallHelpNum"));
        Assert.Equal("12s", TestScene.Text(Item(root, 7), Info + "GuardWarning"));

        guard.IsCountDownActive = 0;
        TestScene.Receive(S1BattleProto2023_ClientDefine.S1BattleProto2023_GuardWarningInfoNotify, guard);
        Assert.Equal("", TestScene.Text(Item(root, 7), Info + "GuardWarning"));
    }

    [Fact]
    public void RtsMode_ShowsTheRfidErrorTwoSecondsAfterTheLastIdentification()
    {
        GameObject root = TestScene.Start();
        App.Instance.GameType = GameType.RTS;
        TestScene.LogIn();
        Online(1);
        // Entering READY in RTS mode starts the RFID check for robot 1, which has not been
        // identified.
        TestScene.Progress(GAME_PROGRESS.GAME_PROGRESS_READY);
        GameObject item = Item(root, 1);
        // The error panel is still hidden at 1.5 s. At 2.1 s it lists only "RFID未识别" and the
        // information block is hidden, so the error appears between those two times.
        TestScene.Wait(1.5f);
        Assert.False(TestScene.Find(item, "RobotInformation/ErrorInfoPanel").activeSelf);

        TestScene.Wait(0.6f);
        Assert.Equal(new[] { "RFID未识别" }, Errors(item));
        Assert.False(TestScene.Find(item, "RobotInformation/Information").activeSelf);

        S1BattleProtoRFIDNotify rfid = new S1BattleProtoRFIDNotify();
        rfid.s0id = 1;
        // An IDENTIFIED flag for robot 1 empties the error list and brings the information block
        // back.
        rfid.flag = (byte)RFIDFlag.IDENTIFIED;
        TestScene.Receive((int)ENUM_ProtocolID.ENUM_Protocol_RFIDNotify, rfid);
        Assert.Empty(Errors(item));
        Assert.True(TestScene.Find(item, "RobotInformation/Information").activeSelf);
    }

    [Fact]
    public void StatusFlags_KeepTheErrorListAndTheErrorPanelInStep()
    {
        GameObject root = TestScene.Start();
        TestScene.LogIn();
        TestScene.Progress(GAME_PROGRESS.GAME_PROGRESS_INGAME);
        // In game, robot 2 reports weak WiFi and low battery in the same notify.
        S1BattleProto2022ClientRobotStatusNotify status = StatusNotify(2, 1, 0);
        status.WifiWeak = 1;
        status.BatteryLow = 1;
        TestScene.Receive(S1BattleProto2022_ClientDefine.S1BattleProto2022_RobotStatusNotify, status);
        GameObject item = Item(root, 2);
        User user = App.Instance.FindUser_ByUID(2);
        // Errors are kept in the user's errorList keyed by RobotExceptionType, and the panel shows
        // the battery entry above the WiFi entry.
        Assert.Equal("电量低", user.m_data.errorList[RobotExceptionType.BatteryLow]);
        Assert.Equal(new[] { "电量低", "WIFI信号弱" }, Errors(item));

        // Clearing the battery flag and taking the module offline swaps one entry for another: the
        // count stays 2, and the module entry takes the first place.
        status.BatteryLow = 0;
        status.ModuleOnline = 0;
        TestScene.Receive(S1BattleProto2022_ClientDefine.S1BattleProto2022_RobotStatusNotify, status);
        Assert.Equal(2, user.m_data.errorList.Count);
        Assert.Equal("模块离线", user.m_data.errorList[RobotExceptionType.ModuleOffline]);
        Assert.Equal(new[] { "模块离线", "WIFI信号弱" }, Errors(item));

        // A plain alive status with every flag clear empties the list, hides the error panel and
        // shows the information block again.
        Status(2, 1, 0);
        Assert.Empty(user.m_data.errorList);
        Assert.False(TestScene.Find(item, "RobotInformation/ErrorInfoPanel").activeSelf);
        Assert.True(TestScene.Find(item, "RobotInformation/Information").activeSelf);
    }

    [Fact]
    public void BuffNotifies_AddModifyAndDeleteTheBuffIcon()
    {
        GameObject root = TestScene.Start();
        TestScene.LogIn();
        Online(1);
        GameObject grid = TestScene.Find(Item(root, 1), Info + "BuffScrollView/Viewport/BuffGrid");
        // Buff uid 11 of type 10009 with 5 of 20 s left gives one icon: sprite
        // buff_2020_invincible, cooldown "5s" and circle fill 5 / 20 = 0.25.
        TestScene.Receive((int)e_Proto_BattleDef.eBattleProto2022_S2C_BuffAddNotify, BuffAdd(1, 11, 10009, 20, 5));
        Assert.Equal(1, grid.transform.childCount);
        GameObject buff = grid.transform.GetChild(0).gameObject;
        Assert.Equal("buff_2020_invincible", ImageAt(buff, "Image").sprite.name);
        Assert.Equal("5s", TestScene.Text(buff, "cooldown"));
        Assert.Equal(0.25f, ImageAt(buff, "circle").fillAmount);

        S1BattleProtoBuffModifyNotify modify = new S1BattleProtoBuffModifyNotify();
        modify.player_uid = 1;
        modify.buff_uid = 11;
        modify.buff_tid = 10009;
        modify.buff_level = 2;
        modify.buff_visible = 0;
        modify.buff_max_time = 20;
        // A modify to level 2, invisible, with 2.1 s left shows "3s", so seconds are rounded up;
        // it hides the icon without removing it.
        modify.buff_left_time = 2.1f;
        TestScene.Receive((int)e_Proto_BattleDef.eBattleProto2022_S2C_BuffModifyNotify, modify);
        Assert.Equal("3s", TestScene.Text(buff, "cooldown"));
        Assert.Equal(2, buff.GetComponent<RobotBuffItem>().level);
        Assert.False(buff.activeSelf);

        // An add for a buff already held is op Add: the same icon is updated, none is added.
        TestScene.Receive((int)e_Proto_BattleDef.eBattleProto2022_S2C_BuffAddNotify, BuffAdd(1, 11, 10009, 20, 4));
        Assert.Equal(1, grid.transform.childCount);
        Assert.True(buff.activeSelf);
        Assert.Equal("4s", TestScene.Text(buff, "cooldown"));

        // A delete by robot and buff uid removes both the icon and the user's m_buffs entry.
        Delete(1, 11);
        Assert.Equal(0, grid.transform.childCount);
        Assert.Empty(App.Instance.FindUser_ByUID(1).m_buffs);
    }

    [Fact]
    public void BuffIcons_ComeBackWithTheReloginSync_AndClearOnProgressStagesAndDisconnect()
    {
        GameObject root = TestScene.Start();
        TestScene.LogIn();
        Online(1);
        GameObject grid = TestScene.Find(Item(root, 1), Info + "BuffScrollView/Viewport/BuffGrid");
        TestScene.Receive((int)e_Proto_BattleDef.eBattleProto2022_S2C_BuffAddNotify, BuffAdd(1, 11, 10009, 20, 5));
        // The relogin sync for robot 1 lists one buff, uid 21. Afterwards the grid holds a single
        // icon showing its 10 s, so the earlier buff 11 is not kept beside it.
        S1BattleProto2022ReLoginDataSync relogin = new S1BattleProto2022ReLoginDataSync();
        relogin.role_s0id = 1;
        relogin.buff_count = 1;
        relogin.buff_uids.Add(21);
        relogin.buff_tids.Add(10009);
        relogin.buff_levels.Add(1);
        relogin.buff_visibles.Add(1);
        relogin.buff_max_time.Add(10);
        relogin.buff_left_time.Add(10);
        TestScene.Receive((int)e_Proto_BattleDef.eBattleProto2022_S2C_ReLoginDataSync, relogin);
        Assert.Equal(1, grid.transform.childCount);
        Assert.Equal("10s", TestScene.Text(grid.transform.GetChild(0).gameObject, "cooldown"));
        // The synced buff stays in the model, so its delete still removes the icon.
        Delete(1, 21);
        Assert.Equal(0, grid.transform.childCount);

        TestScene.Receive((int)e_Proto_BattleDef.eBattleProto2022_S2C_BuffAddNotify, BuffAdd(1, 12, 10009, 20, 5));
        // A fresh buff is cleared, icon and model entry alike, by moving to the Progress_对抗赛开始等待
        // stage.
        TestScene.Progress((int)GameProgressDefine.Progress_对抗赛开始等待);
        Assert.Equal(0, grid.transform.childCount);
        Assert.Empty(App.Instance.FindUser_ByUID(1).m_buffs);

        TestScene.Receive((int)e_Proto_BattleDef.eBattleProto2022_S2C_BuffAddNotify, BuffAdd(1, 13, 10009, 20, 5));
        // Another fresh buff is cleared by a DisConnectSuccessEvent once a frame has run.
        App.Instance.PostEvent(new DisConnectSuccessEvent());
        TestScene.Step(1);
        Assert.Equal(0, grid.transform.childCount);
        Assert.Empty(App.Instance.FindUser_ByUID(1).m_buffs);
    }

    [Fact]
    public void BuffWithoutIconName_HasItsIconHidden()
    {
        GameObject root = TestScene.Start();
        TestScene.LogIn();
        Online(1);
        // 4242 has neither a rule in RobotBuffGrid nor a row in BuffConfig.txt: icon name "".
        TestScene.Receive((int)e_Proto_BattleDef.eBattleProto2022_S2C_BuffAddNotify, BuffAdd(1, 11, 4242, 20, 5));
        GameObject grid = TestScene.Find(Item(root, 1), Info + "BuffScrollView/Viewport/BuffGrid");
        Assert.False(TestScene.Find(grid.transform.GetChild(0).gameObject, "Image").activeSelf);
    }

    [Fact]
    public void Cards_SendWarningAndKill()
    {
        GameObject root = TestScene.Start();
        TestScene.Wait(0.1f);
        TestScene.LogIn();
        Online(3);
        // From here, each string the column sends is appended to this list in order.
        List<string> gm = TestScene.CaptureGM();
        GameObject item = Item(root, 3);
        GameObject confirm = TestScene.Find(item, "SecondaryConfirmation");
        Assert.False(confirm.activeSelf);

        // A right click opens the item's panel; the yellow card sends its warning at once and
        // closes the panel.
        TestScene.Click(item, "", "rclick");
        TestScene.Click(item, "RightClickPanel/YellowCardBtn");
        Assert.Equal(new[] { "-warning red 2 3" }, gm);
        Assert.False(TestScene.Find(item, "RightClickPanel").activeSelf);

        TestScene.Click(item, "", "rclick");
        // The red card does not send directly: it opens a confirmation titled "R3 步兵". Cancel
        // closes it without sending, and only Confirm sends "-kill 3".
        TestScene.Click(item, "RightClickPanel/RedCardBtn");
        Assert.True(confirm.activeSelf);
        Assert.Equal("R3 步兵", TestScene.Text(confirm, "Title"));
        TestScene.Click(confirm, "Cancel");
        Assert.False(confirm.activeSelf);
        TestScene.Click(item, "RightClickPanel/RedCardBtn");
        TestScene.Click(confirm, "Confirm");
        Assert.False(confirm.activeSelf);

        // The radar entry has its own right-click panel and confirmation, and its red card sends
        // "-kill 9".
        GameObject radar = TestScene.Find(root, "ServerUI2023/RedRobotGroup/LaunchAndRadar/Radar");
        TestScene.Click(radar, "", "rclick");
        TestScene.Click(radar, "RightClickPanel/RedCardBtn");
        TestScene.Click(radar, "SecondaryConfirmation/Confirm");
        Assert.Equal(new[] { "-warning red 2 3", "-kill 3", "-kill 9" }, gm);
    }

    [Fact]
    public void NetworkInfo_FillsTheRobotsMonitorData_UntilThePanelIsDestroyed()
    {
        GameObject root = TestScene.Start();
        S1ProtoNetworkInfoNotify info = new S1ProtoNetworkInfoNotify();
        info.robotid = 3;
        info.delay = 12;
        // A network info notify with delay 12 for robot 3 is written into that user's
        // networkMonitorData, even though nobody has logged in.
        TestScene.Receive(S1ProtoDef.ID_S1ProtoNetworkInfoNotify, info);
        Assert.Equal(12u, App.Instance.FindUser_ByUID(3).m_data.networkMonitorData.total_delay);

        // Once ServerUI2023 is destroyed and a frame has passed, the same notify leaves
        // total_delay at 0, so the earlier 12 does not remain either.
        GameObject.Destroy(TestScene.Find(root, "ServerUI2023"));
        TestScene.Step(1);
        TestScene.Receive(S1ProtoDef.ID_S1ProtoNetworkInfoNotify, info);
        Assert.Equal(0u, App.Instance.FindUser_ByUID(3).m_data.networkMonitorData.total_delay);
    }

    [Fact]
    public void LaunchEntry_HasItsOwnLabel()
    {
        GameObject root = TestScene.Start();
        TestScene.LogIn();
        TestScene.Step(6);
        // The launch entry is labelled "R8 飞镖" in both its panel and its confirmation, and the
        // radar is labelled "R9 雷达".
        GameObject launch = TestScene.Find(root, "ServerUI2023/RedRobotGroup/LaunchAndRadar/Launch");
        Assert.Equal("R8 飞镖", TestScene.Text(launch, "RightClickPanel/RobotName"));
        Assert.Equal("R8 飞镖", TestScene.Text(launch, "SecondaryConfirmation/Title"));
        Assert.Equal("R9 雷达", TestScene.Text(root, "ServerUI2023/RedRobotGroup/LaunchAndRadar/Radar/SecondaryConfirmation/Title"));
    }

    [Fact]
    public void InTheMatch_CardsFollowTheRobotState()
    {
        GameObject root = TestScene.Start();
        TestScene.LogIn();
        // Robot 5 is online, robot 3 is carded off with the warning death type, and robot 4 never
        // reports.
        Online(5);
        Status(3, 0, (byte)DeathReasonType.Warning_DEATH_TYPE);
        TestScene.Progress(GAME_PROGRESS.GAME_PROGRESS_INGAME);
        TestScene.Wait(0.2f);

        // In game, a robot with no status opens no panel; the carded-off robot opens one with both
        // cards disabled, robot 5 keeps its red card usable, and the radar opens no panel.
        TestScene.Click(Item(root, 4), "", "rclick");
        Assert.False(TestScene.Find(Item(root, 4), "RightClickPanel").activeSelf);
        TestScene.Click(Item(root, 3), "", "rclick");
        Assert.True(TestScene.Find(Item(root, 3), "RightClickPanel").activeSelf);
        Assert.False(TestScene.Find(Item(root, 3), "RightClickPanel/RedCardBtn").GetComponent<Button>().interactable);
        Assert.False(TestScene.Find(Item(root, 3), "RightClickPanel/YellowCardBtn").GetComponent<Button>().interactable);
        Assert.True(TestScene.Find(Item(root, 5), "RightClickPanel/RedCardBtn").GetComponent<Button>().interactable);
        GameObject radar = TestScene.Find(root, "ServerUI2023/RedRobotGroup/LaunchAndRadar/Radar");
        TestScene.Click(radar, "", "rclick");
        Assert.False(TestScene.Find(radar, "RightClickPanel").activeSelf);
    }

    static GameObject Item(GameObject root, int id)
    {
        // Items are the group's children in id order, so id 1 is child 0; an id beyond the child
        // count makes GetChild fail.
        return TestScene.Find(root, "ServerUI2023/RedRobotGroup").transform.GetChild(id - 1).gameObject;
    }

    static Image ImageAt(GameObject parent, string path)
    {
        return TestScene.Find(parent, path).GetComponent<Image>();
    }

    static List<string> Errors(GameObject item)
    {
        // Reads the error panel's content children in display order, each as a TMP_Text.
        Transform content = TestScene.Find(item, "RobotInformation/ErrorInfoPanel/Viewport/Content").transform;
        List<string> texts = new List<string>();
        for (int i = 0; i < content.childCount; i++)
        {
            texts.Add(content.GetChild(i).GetComponent<TMP_Text>().text);
        }
        return texts;
    }

    internal static void Online(params byte[] uids)
    {
        foreach (byte uid in uids)
        {
            // Each uid is reported connected, joined, module online and alive, with no death
            // sub-state.
            Status(uid, 1, 0);
        }
    }

    static void Status(byte uid, byte alive, byte deathSubState)
    {
        TestScene.Receive(S1BattleProto2022_ClientDefine.S1BattleProto2022_RobotStatusNotify, StatusNotify(uid, alive, deathSubState));
    }

    internal static S1BattleProto2022ClientRobotStatusNotify StatusNotify(byte uid, byte alive, byte deathSubState)
    {
        // Every connection flag starts at 1, so callers clear only the one they test, as the
        // error-list and disconnect tests do.
        S1BattleProto2022ClientRobotStatusNotify msg = new S1BattleProto2022ClientRobotStatusNotify();
        msg.RobotUserId = uid;
        msg.ConnState = 1;
        msg.JoinState = 1;
        msg.ModuleOnline = 1;
        msg.SurvivalState = alive;
        msg.DeathSubState = deathSubState;
        return msg;
    }

    internal static S1BattleProto2022ClientsServerSync ServerSync()
    {
        S1BattleProto2022ClientsServerSync msg = new S1BattleProto2022ClientsServerSync();
        // Two team entries and 22 robot entries are added so every index the tests use exists;
        // entries left unset keep their default values.
        msg.TeamInfos.Add(new S1BattleProto2022ClientTeamSyncData());
        msg.TeamInfos.Add(new S1BattleProto2022ClientTeamSyncData());
        for (int i = 0; i < 22; i++)
        {
            msg.RobotsSyncDatas.Add(new S1BattleProto2022ClientRobotSyncData());
        }
        return msg;
    }

    internal static S1BattleProto2022ClientsServerBaseSync BaseSync()
    {
        S1BattleProto2022ClientsServerBaseSync msg = new S1BattleProto2022ClientsServerBaseSync();
        // Uses the same 22-slot layout as ServerSync, one entry per robot slot.
        for (int i = 0; i < 22; i++)
        {
            msg.RobotsBaseSyncData.Add(new S1BattleProto2022ClientRobotBaseDataSync());
        }
        return msg;
    }

    /// <summary>
    /// The robot's talent notify, both its types at the preset 初始设置.
    /// </summary>
    internal static void Talent(byte robotid, byte isBalance)
    {
        S1BattleProto2022ClientTalentDataNotify msg = new S1BattleProto2022ClientTalentDataNotify();
        msg.robotid = robotid;
        msg.isBalance = isBalance;
        for (int i = 0; i < 2; i++)
        {
            S1BattleProto2022ClientTalentItem item = new S1BattleProto2022ClientTalentItem();
            // The talent type text is sent as the Base64 of its GB2312 bytes.
            item.性能类型 = Convert.ToBase64String(Encoding.GetEncoding("gb2312").GetBytes("初始设置"));
            msg.data.Add(item);
        }
        TestScene.Receive(S1BattleProto2022_ClientDefine.S1BattleProto2022_ClientTalentDataNotify, msg);
    }

    static S1BattleProtoBuffAddNotify BuffAdd(ulong robot, ulong uid, uint tid, float max, float left)
    {
        // Level is always 1 and visibility always on; only the owner, buff uid, type and times
        // vary.
        S1BattleProtoBuffAddNotify msg = new S1BattleProtoBuffAddNotify();
        msg.player_uid = robot;
        msg.buff_uid = uid;
        msg.buff_tid = tid;
        msg.buff_level = 1;
        msg.buff_visible = 1;
        msg.buff_max_time = max;
        msg.buff_left_time = left;
        return msg;
    }

    static void Delete(ulong robot, ulong uid)
    {
        // A delete names only the owner robot and the buff uid.
        S1BattleProtoBuffDelNotify msg = new S1BattleProtoBuffDelNotify();
        msg.player_uid = robot;
        msg.buff_uid = uid;
        TestScene.Receive((int)e_Proto_BattleDef.eBattleProto2022_S2C_BuffDelNotify, msg);
    }
}
