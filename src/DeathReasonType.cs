/// <summary>
/// RobotStatus.deathSubState codes.
/// </summary>
public static class DeathReasonType
{
    /// <summary>
    /// 罚下.
    /// </summary>
    public const int Warning_DEATH_TYPE = RobotDeathType.DeathByServerKill;
}
