/// <summary>
/// Holds the module names that callers pass to Debuger, which prints them in brackets before each
/// message.
/// </summary>
public class DebugLogEnum
{
    public static string PLAYERSIDE = "PlayerSide";
    public static string JUDGE = "JUDGE";
    public static string OB = "OB";
    public static string COMMON = "Common";
    public static string VIDEORECORD = "Record";
}
