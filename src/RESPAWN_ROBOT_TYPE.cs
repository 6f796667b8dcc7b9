/// <summary>
/// Robot kinds as UserData.m_tid holds them (the RobotType codes).
/// </summary>
public enum RESPAWN_ROBOT_TYPE
{
    RESPAWN_ROBOT_TYPE_MY_INFANTRY = RobotType.INFANTRY,
    RESPAWN_ROBOT_TYPE_MY_HERO = RobotType.HERO,
    RESPAWN_ROBOT_TYPE_MY_ENGINEER = RobotType.SAPPER,
    RESPAWN_ROBOT_TYPE_ENEMY_SENTINEL = RobotType.GUARD,
    RESPAWN_ROBOT_TYPE_OTHER = RobotType.AIRPLANE,
}
