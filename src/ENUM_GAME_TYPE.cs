/// <summary>
/// GameType values under the names RobotItem compares App.GameType with.
/// </summary>
public static class ENUM_GAME_TYPE
{
    public const GameType GAME_TYPE_RTS = GameType.RTS;
}
