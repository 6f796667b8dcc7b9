/// <summary>
/// The state of one buff as the buff messages send it.
/// </summary>
public class BuffData
{
    public ulong role_uid;
    public ulong m_uid;
    public uint m_tid;
    public uint m_level;
    /// <summary>
    /// 1 = shown.
    /// </summary>
    public byte m_visible;
    /// <summary>
    /// -1 = no time limit.
    /// </summary>
    public float m_max_time;
    public float m_left_time;
    public string msg_params;
}
