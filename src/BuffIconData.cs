/// <summary>
/// One row of BuffConfig: the icon of a buff type at a level.
/// </summary>
public class BuffIconData
{
    public uint tid;
    public uint level;
    public string iconname;
}
