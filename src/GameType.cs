/// <summary>
/// 比赛类型 (App.GameType); UC is 0, the default while nothing sets it.
/// </summary>
public enum GameType
{
    UC = 0,
    UC_Soccer = 1,
    武汉 = 2,
    RTS = 3,
}
