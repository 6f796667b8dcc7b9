/*
 * Checks library helpers that need little or no scene. These are RobotProtoIDConvertor's two-way
 * command id mapping, Utility's robot id, GM order and text and time helpers, and the unmanaged
 * sizes of the marshalled structs. Only the robot-name and GM tests start the scene, since those
 * helpers read App's users and seat.
 */
using System;
using System.Collections.Generic;
using System.Runtime.InteropServices;
using UnityEngine;
using Xunit;

/// <summary>
/// The library parts: RobotProtoIDConvertor, Utility's helpers and the marshalled structs.
/// </summary>
public class LibraryPartsTests
{
    [Fact]
    public void ProtoIDConvertor_MappedCommand_ConvertsBothWays_SharedNumberGivesHigherId()
    {
        // A mapped command converts both ways: RobotLoginReq to 32 and back.
        Assert.Equal(32, RobotProtoIDConvertor.GetRobotCmdID(S0ProtoDef.RobotLoginReq));
        Assert.Equal(S0ProtoDef.RobotLoginReq, RobotProtoIDConvertor.GetProtoDefCmdID(32));
        // Two proto ids share robot id 128, and the reverse lookup gives the larger of them.
        Assert.Equal(Math.Max(S0ProtoDef.QueryInfo, S0ProtoDef.QueryInfoResult), RobotProtoIDConvertor.GetProtoDefCmdID(128));
    }

    [Fact]
    public void ProtoIDConvertor_UnmappedOutOfRangeOrNegativeIds_GiveZero()
    {
        // Out-of-range, zero and unknown ids give 0 instead of throwing.
        Assert.Equal(0, RobotProtoIDConvertor.GetRobotCmdID(600));
        Assert.Equal(0, RobotProtoIDConvertor.GetRobotCmdID(0));
        Assert.Equal(0, RobotProtoIDConvertor.GetProtoDefCmdID(99999));
        // Id 15 is kept out of the reverse map.
        Assert.Equal(0, RobotProtoIDConvertor.GetProtoDefCmdID(RobotProtoIDConvertor.GetRobotCmdID(15)));
    }

    [Fact]
    public void RobotId_GivesTypeTeamNumberAndName_BalanceInfantryNamedSo()
    {
        TestScene.Start();

        // Ids from 101 on are blue (team 1) with number id − 100, so 105 gives 5; 112 gives number
        // 0, and 12 gives type 0.
        Assert.Equal(RobotType.HERO, Utility.GetRobottypeByRobotID(101));
        Assert.Equal(RobotType.INFANTRY, Utility.GetRobottypeByRobotID(5));
        Assert.Equal(RobotType.BASESTATION, Utility.GetRobottypeByRobotID(10));
        Assert.Equal(0, Utility.GetRobottypeByRobotID(12));
        Assert.Equal(0, Utility.GetTeamByRobotId(7));
        Assert.Equal(1, Utility.GetTeamByRobotId(107));
        Assert.Equal(5, Utility.GetRobotNumByRobotId(105));
        Assert.Equal(0, Utility.GetRobotNumByRobotId(112));
        Assert.Equal("工程", Utility.GetRobotNameLabelByRobotId(102));
        // An id with no type gets an empty label, so its full name is "0 ": number 0, a space, no
        // label.
        Assert.Equal("", Utility.GetRobotNameLabelByRobotId(12));
        Assert.Equal("B7 哨兵", Utility.GetRobotNameByRobotId(107));
        Assert.Equal("R3 步兵", Utility.GetRobotNameByRobotId(3));
        // The name reads user 3's isBalance flag, so setting it to 1 changes robot 3's name.
        App.Instance.FindUser_ByUID(3).m_data.m_performance.isBalance = 1;
        Assert.Equal("R3 平衡步兵", Utility.GetRobotNameByRobotId(3));
        Assert.Equal("0 ", Utility.GetRobotNameByRobotId(12));
    }

    [Fact]
    public void GMOrder_FormattedAndSentFromSeat71Only()
    {
        TestScene.Start();
        List<string> sent = TestScene.CaptureGM();

        // Arguments are formatted into the order; after ServeruiID becomes 72 the "-pause" order
        // is dropped, so one frame later only "-upgrade 3 2" was sent.
        Utility.JudgeSendGMOrder("-upgrade {0} {1}", 3, 2);
        App.Instance.ServeruiID = 72;
        Utility.JudgeSendGMOrder("-pause");
        TestScene.Step(1);

        Assert.Equal(new[] { "-upgrade 3 2" }, sent);
    }

    [Fact]
    public void TextAndTimeHelpers_DecodeGB2312_CutAtNul_CountSecondsFrom1970()
    {
        // The engine, and with it the gb2312 code page, is loaded before any script runs.
        PlayerLoop.Reset();
        Assert.Equal("步兵", Utility.GetGB2312FromBase64("sr2x+A=="));
        // TrimString cuts at the first NUL character, and null gives an empty string.
        Assert.Equal("AB", Utility.TrimString("AB\0\0"));
        Assert.Equal("", Utility.TrimString(null));
        // 86400 seconds is one day after 1970-01-01.
        Assert.Equal(new DateTime(1970, 1, 2), Utility.ConvertIntDateTime(86400));
    }

    [Fact]
    public void MarshalledStructs_HaveTheirPackedSizes()
    {
        // These fix the unmanaged byte sizes; any change to a field or to packing changes them.
        Assert.Equal(64, Marshal.SizeOf<chat_message>());
        Assert.Equal(3, Marshal.SizeOf<baseShellControl>());
        Assert.Equal(3, Marshal.SizeOf<energy_armor_hit_upload_t>());
        Assert.Equal(11, Marshal.SizeOf<energy_light>());
        Assert.Equal(55, Marshal.SizeOf<energy_set_arm_light>());
        Assert.Equal(7, Marshal.SizeOf<energy_set_arm_rotate>());
        Assert.Equal(2, Marshal.SizeOf<energy_set_rotate>());
        Assert.Equal(1, Marshal.SizeOf<energy_set_rotate_ack>());
        Assert.Equal(4, Marshal.SizeOf<enery_set_logo_r_light>());
    }
}
