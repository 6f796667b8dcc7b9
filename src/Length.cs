/// <summary>
/// Names the fixed byte width of a string field, e.g. [Length("S1Common.Buff_Len_128")].
/// </summary>
public class Length : System.Attribute
{
    public Length(string len)
    {
    }
}
