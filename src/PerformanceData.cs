/// <summary>
/// The performance presets of one robot.
/// </summary>
public class PerformanceData
{
    /// <summary>
    /// 1 = 平衡步兵.
    /// </summary>
    public byte isBalance;
    public string ChassisPerformanceType = "初始设置";
    public string ShooterPerformanceType = "初始设置";
}
