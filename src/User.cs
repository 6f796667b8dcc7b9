using System.Collections.Generic;

/// <summary>
/// One robot of the match: its data, attribute values and buffs.
/// </summary>
public class User
{
    public UserData m_data = new UserData();
    public Dictionary<ulong, Buff> m_buffs = new Dictionary<ulong, Buff>();
    private float[] m_vals = new float[(int)enumAttr.attr_Max];

    /// <summary>
    /// Starts the robot afresh: new data with this uid and type, no attribute values, no buffs.
    /// </summary>
    public void Init(ulong uid, uint tid)
    {
        m_data = new UserData();
        m_data.m_uid = uid;
        m_data.m_tid = tid;
        m_vals = new float[(int)enumAttr.attr_Max];
        m_buffs.Clear();
    }

    /// <summary>
    /// Called every frame: an error entry is kept while its status flag holds.
    /// </summary>
    public void Update()
    {
        RobotStatus status = m_data.m_status;
        SetError(RobotExceptionType.ModuleOffline, !status.moduleOnline, "模块离线");
        SetError(RobotExceptionType.BatteryLow, status.batteryLow, "电量低");
        SetError(RobotExceptionType.WifiWeak, status.wifiWeak, "WIFI信号弱");
        SetError(RobotExceptionType.IdConflict, status.idConflict, "ID冲突");
    }

    private void SetError(RobotExceptionType type, bool isError, string text)
    {
        if (isError)
        {
            m_data.errorList[type] = text;
        }
        else
        {
            m_data.errorList.Remove(type);
        }
    }

    public float GetVal(enumAttr attr)
    {
        return m_vals[(int)attr];
    }

    public void SetVal(float val, enumAttr attr)
    {
        m_vals[(int)attr] = val;
    }
}
