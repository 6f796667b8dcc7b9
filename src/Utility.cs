/*
 * Static helpers for the judge UI: killing processes, converting Unix seconds, looking up robot
 * IDs, querying buffs, decoding text and sending GM commands. Robot IDs use two ranges, 1–11 and
 * 101–111, and the second range mirrors the first with 100 added. The type, team and number
 * helpers map IDs through these ranges and fall back to 0 outside them. The buff helpers fetch the
 * user for an ID through App.Instance and scan its buffs by template ID. GM commands go out
 * through App.Instance.Send only when ServeruiID is 71.
 */
using System;
using UnityEngine;
using Newtonsoft.Json;

public class Utility
{
    /// <summary>
    /// 杀掉指定名称的进程
    /// </summary>
    /// <param name="processName">进程名</param>
    public static void KillProcess(string processName)
    {
        // Every running process is checked, and every one whose name equals processName exactly is
        // killed. A failure on one process is logged and the loop moves on to the next.
        System.Diagnostics.Process[] ps = System.Diagnostics.Process.GetProcesses();

        foreach (System.Diagnostics.Process process in ps)
        {
            try
            {
                if (!process.HasExited)
                {
                    if (process.ProcessName.Equals(processName))
                    {
                        process.Kill();
                    }
                }
            }
            catch (Exception ex)
            {
                Debuger.Warning(DebugLogEnum.COMMON, "杀死进程失败:{0}", processName);
                Debuger.Warning(DebugLogEnum.COMMON, ex.Message);
                Debuger.Warning(DebugLogEnum.COMMON, ex.StackTrace);
            }
        }
    }
    public static DateTime ConvertIntDateTime(double d)
    {
        DateTime time = DateTime.MinValue;
        // d counts seconds from the epoch start built here, so 86400 adds one day; the result has
        // DateTimeKind.Unspecified.
        DateTime startTime = new System.DateTime(1970, 1, 1, 0, 0, 0);
        time = startTime.AddSeconds(d);
        return time;
    }
    /// <summary>
    /// 通过机器人ID获取机器人类型
    /// </summary>
    /// <param name="robotid"></param>
    /// <returns></returns>
    public static int GetRobottypeByRobotID(int robotid)
    {
        int robottype = 0;
        // IDs n and n+100 share a type; for example 3, 4, 5, 103, 104 and 105 all give 1. Any ID
        // not listed gives 0.
        switch (robotid)
        {
            case 101:
            case 1:
                robottype = 2;
                break;
            case 102:
            case 2:
                robottype = 3;
                break;
            case 103:
            case 104:
            case 105:
            case 3:
            case 4:
            case 5:
                robottype = 1;
                break;
            case 106:
            case 6:
                robottype = 5;
                break;
            case 107:
            case 7:
                robottype = 4;
                break;
            case 108:
            case 8:
                robottype = 6;
                break;
            case 109:
            case 9:
                robottype = 7;
                break;
            case 110:
            case 10:
                robottype = 128;
                break;
            case 111:
            case 11:
                robottype = 8;
                break;
        }
        return robottype;
    }

    /// <summary>
    /// 通过机器人ID获取机器人队伍
    /// </summary>
    /// <param name="robotid"></param>
    /// <returns></returns>
    public static int GetTeamByRobotId(int robotid)
    {
        // Unknown IDs fall into team 0 together with IDs 1–11, so a result of 0 does not show that
        // the ID is valid.
        if (robotid >= 1 && robotid <= 11)
        {
            return 0;
        }
        else if (robotid >= 101 && robotid <= 111)
        {
            return 1;
        }
        return 0;
    }
    public static string GetRobotNameByRobotId(int robotid)
    {
        int robotnum = 0;
        string Robotinfo = "";
        string RobotTeam = "";
        // Only IDs 1–7 and 101–107 set a number and a team letter. Other IDs keep robotnum 0, so 8
        // returns "0 ", while 103 returns "B3 步兵", or "B3 平衡步兵" when the balance flag is 1.
        if (robotid >= 1 && robotid <= 7)
        {
            robotnum = robotid;
            RobotTeam = "R";
        }
        if (robotid >= 101 && robotid <= 107)
        {
            robotnum = robotid - 100;
            RobotTeam = "B";
        }

        // IDs without a user, such as those outside both ranges, count as not balance.
        int IsBanlance = App.Instance.FindUser_ByUID((ulong)robotid)?.m_data.m_performance.isBalance ?? 0;

        switch (robotnum)
        {
            case 1:
                Robotinfo = "英雄";
                break;
            case 2:
                Robotinfo = "工程";
                break;
            case 3:
            case 4:
            case 5:
                if (IsBanlance == 1)
                    Robotinfo = "平衡步兵";
                else
                    Robotinfo = "步兵";
                break;
            case 6:
                Robotinfo = "空中";
                break;
            case 7:
                Robotinfo = "哨兵";
                break;
        }


        return RobotTeam + robotnum.ToString() + " " + Robotinfo;
    }
    /// <summary>
    /// 获取机器人名字标签,比如ROBOT_HERO就会返回“英雄”
    /// </summary>
    /// <param name="robotid"></param>
    /// <returns></returns>
    public static string GetRobotNameLabelByRobotId(int robotid)
    {
        string Robotinfo = "";
        // The ID is mapped to a type first and then looked up in RobotType.RobotTypeName; a type
        // missing from that table gives an empty string.
        if (RobotType.RobotTypeName.ContainsKey((byte)GetRobottypeByRobotID((int)robotid)))
            Robotinfo = RobotType.RobotTypeName[(byte)GetRobottypeByRobotID((int)robotid)];

        return Robotinfo;
    }
    /// <summary>
    /// 直接返回识别到的机器人id
    /// </summary>
    /// <param name="robotid"></param>
    /// <returns></returns>
    public static int GetRobotNumByRobotId(int robotid)
    {
        if (robotid >= 1 && robotid <= 11)
        {
            return robotid;
        }
        else if (robotid >= 101 && robotid <= 111)
        {
            return robotid - 100;
        }
        return 0;
    }
    public static bool CheckInvincibleBuffExist(int robotId)
    {
        // IDs outside 0–200, or IDs without a user, give false; otherwise every buff is scanned
        // for one whose m_tid is 10009.
        if (robotId < 0 || robotId > 200)
            return false;
        User user = App.Instance.FindUser_ByUID((ulong)(robotId));
        if (user == null)
            return false;
        bool isFind = false;
        foreach (var buffTemp in user.m_buffs)
        {
            if (buffTemp.Value.m_data.m_tid == 10009)
                isFind = true;
        }

        return isFind;
    }
    public static bool CheckRebornffExist(int robotId)
    {
        // Same scan as CheckInvincibleBuffExist, but matching m_tid 10006.
        if (robotId < 0 || robotId > 200)
            return false;

        User user = App.Instance.FindUser_ByUID((ulong)(robotId));
        if (user == null)
            return false;
        bool isFind = false;
        foreach (var buffTemp in user.m_buffs)
        {
            if (buffTemp.Value.m_data.m_tid == 10006)
                isFind = true;
        }

        return isFind;
    }
    public static BuffData GetBuffByRobotID(int robotId, int buffId)
    {
        if (robotId < 0 || robotId > 200)
            return null;

        User user = App.Instance.FindUser_ByUID((ulong)(robotId));
        if (user == null)
            return null;

        // Returns the data of the first buff, in enumeration order, whose m_tid equals buffId, or
        // null if none matches.
        foreach (var buffTemp in user.m_buffs)
        {
            if (buffTemp.Value.m_data.m_tid == buffId)
                return buffTemp.Value.m_data;
        }

        return null;
    }

    public static string GetGB2312FromBase64(string str)
    {
        // Invalid Base64 throws FormatException here; the decoded bytes are then read as GB2312
        // text.
        byte[] binBytes = Convert.FromBase64String(str);
        string result = System.Text.Encoding.GetEncoding("gb2312").GetString(binBytes);
        return result;
    }

    public static void JudgeSendGMOrder(string order, params object[] args)
    {
        // The raw order and args are passed on, so SendGMOrder formats them again itself and the
        // logged text matches what is sent.
        string printLog = string.Format(order, args);
        Debuger.Log(DebugLogEnum.JUDGE, $"发送GM命令：{printLog}");
        SendGMOrder(order, args);
    }

    public static void SendGMOrder(string order, params object[] args)
    {
        // Only the client whose ServeruiID is 71 sends; any other client logs and returns before
        // formatting.
        if (App.Instance.ServeruiID != 71)
        {
            Debuger.Log(DebugLogEnum.JUDGE, "非主裁判端禁止发送GM命令");
            return;
        }
        order = string.Format(order, args);
        S1BattleProto2022ClientGMCommand cmd = new S1BattleProto2022ClientGMCommand();
        cmd.cmd = order;
        // len is the character count of the formatted order, cast to a byte.
        cmd.len = (byte)order.Length;
        App.Instance.Send(10064, cmd);
    }

    public static string TrimString(string str)
    {
        if (str == null || str == string.Empty)
        {
            str = ("");
        }

        // Cuts the string at its first null character, so "ab\0\0" becomes "ab", and null input
        // becomes an empty string.
        var delimiterIndex = str.IndexOf('\0');
        if (-1 != delimiterIndex)
        {
            str = str.Substring(0, delimiterIndex);
        }
        return str;
    }
}
