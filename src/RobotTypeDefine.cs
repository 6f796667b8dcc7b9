/// <summary>
/// Robot and client id constants. A client id minus 机器人UID范围值 is a slot 1..14: 1..7 are the
/// red uids, 8..14 become blue uids 101..107 by adding 敌方哨兵Uid_前缀.
/// </summary>
public enum RobotTypeDefine
{
    本方无人机 = 6,
    本方哨兵Uid_前缀 = 7,
    敌方哨兵Uid_前缀 = 93,
    敌方无人机 = 106,
    /// <summary>
    /// Robot uids stay below 200, so client ids start above it.
    /// </summary>
    机器人UID范围值 = 200,
}
