/// <summary>
/// Robot kinds as UserData.m_tid holds them (the RobotType codes). Three names do not match their
/// kinds; each value is the kind that RobotItem's use of the name fits, as RobotPanelPerformanceSet
/// (the hero has the 42 mm shooter) and PanelBase's shooter detects (the hero's extra shooter is a
/// 17 mm one, the infantry's a second 17 mm one, the engineer has none) have it: MY_ENGINEER is the
/// hero, MY_HERO the infantry, MY_INFANTRY the engineer. All four are RFID-checked.
/// </summary>
public enum RESPAWN_ROBOT_TYPE
{
    RESPAWN_ROBOT_TYPE_MY_INFANTRY = RobotType.SAPPER,
    RESPAWN_ROBOT_TYPE_MY_HERO = RobotType.INFANTRY,
    RESPAWN_ROBOT_TYPE_MY_ENGINEER = RobotType.HERO,
    RESPAWN_ROBOT_TYPE_ENEMY_SENTINEL = RobotType.GUARD,
    RESPAWN_ROBOT_TYPE_OTHER = RobotType.AIRPLANE,
}
