using System.Collections.Generic;

/// <summary>
/// Everything known about one robot (User.m_data).
/// </summary>
public class UserData
{
    public ulong m_uid;
    public uint m_tid;
    public int m_team_id;
    public string m_account;
    public string m_nickname;
    public e_Role_Location m_curr_location;

    public RobotStatus m_status = new RobotStatus();
    public RobotModule m_module = new RobotModule();
    public ModuleInfo moduleInfo = new ModuleInfo();
    public PerformanceData m_performance = new PerformanceData();

    /// <summary>
    /// 1 = online, 0 = offline.
    /// </summary>
    public int clientStatus;
    public uint checkInTimeStamp;
    public int chassisPower;
    public int shooterPower;
    public int panPower;

    public VtmData vtmData = new VtmData();
    public NetworkMonitorData networkMonitorData = new NetworkMonitorData();
    public RTSHpChangeData RTSHpChangeVal = new RTSHpChangeData();

    public ItemData smallShoot1 = new ItemData();
    public ItemData smallShoot2 = new ItemData();
    public ItemData bigShoot = new ItemData();
    public int bigShootSum;
    public int smallShoot1_sum;
    public int smallShoot2_sum;
    public int m_warningcount;

    /// <summary>
    /// The robot's current errors with their texts; User.Update keeps it in step with m_status.
    /// </summary>
    public Dictionary<RobotExceptionType, string> errorList = new Dictionary<RobotExceptionType, string>();
}
