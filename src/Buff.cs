/// <summary>
/// One buff held by a robot (User.m_buffs).
/// </summary>
public class Buff
{
    public BuffData m_data = new BuffData();
}
