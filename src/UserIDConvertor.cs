/// <summary>
/// Maps robot uids 1..11 (red) and 101..111 (blue) to indexes 0..21 of the per-robot lists, and
/// back.
/// </summary>
public static class UserIDConvertor
{
    private const int TEAM_ROBOT_NUM = 11;
    private const int BLUE_UID_BASE = 101;

    public static int GetRobotIndexByID(int uid)
    {
        if (uid < BLUE_UID_BASE)
        {
            return uid - 1;
        }
        return uid - BLUE_UID_BASE + TEAM_ROBOT_NUM;
    }

    public static int GetRobotIDByIndex(int index)
    {
        if (index < TEAM_ROBOT_NUM)
        {
            return index + 1;
        }
        return index - TEAM_ROBOT_NUM + BLUE_UID_BASE;
    }

    public static string GetGB2312FromBase64(string str)
    {
        return Utility.GetGB2312FromBase64(str);
    }
}
