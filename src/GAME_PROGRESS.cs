/// <summary>
/// Match stages as App.progress holds them (see GameProgressType), as int constants for switch
/// labels.
/// </summary>
public static class GAME_PROGRESS
{
    public const int GP_UNSTART = GameProgressType.FREE;
    public const int GP_PREPARE = GameProgressType.PREPARE;
    public const int GP_SELF_CHECK = GameProgressType.SELFCHECK;
    public const int GP_FREEZE = GameProgressType.FREEZE;
    public const int GP_BATTLE = GameProgressType.BATTLE;
    public const int GP_BATTLE_VALIDATE = GameProgressType.BATTLE_VALIDATE;

    public const int GAME_PROGRESS_READY = GameProgressType.PREPARE;
    public const int GAME_PROGRESS_INGAME = GameProgressType.BATTLE;
    /// <summary>
    /// The running match, the stage in which RobotItem's card buttons depend on the robot's state
    /// (Radar's twin check tests progress 5).
    /// </summary>
    public const int GAME_PROGRESS_RESULT = GameProgressType.BATTLE;
}
