/// <summary>
/// Connection and life state of one robot, from the robot status messages.
/// </summary>
public class RobotStatus
{
    public bool connState;
    public bool joinState;
    public bool survivalState;
    public bool isCanReliveByClient;
    public bool moduleOnline;
    public bool batteryLow;
    public bool wifiWeak;
    public bool idConflict;
    /// <summary>
    /// The cause of death, a DeathType code (10 = 罚下).
    /// </summary>
    public int deathSubState;
}
