/// <summary>
/// One shooter of a robot, holding its attribute values by enumAttr.
/// </summary>
public class ItemData
{
    private float[] m_vals = new float[(int)enumAttr.attr_Max];

    public float GetVal(enumAttr attr)
    {
        return m_vals[(int)attr];
    }

    public void SetVal(float val, enumAttr attr)
    {
        m_vals[(int)attr] = val;
    }
}
