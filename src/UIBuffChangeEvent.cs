/// <summary>
/// A buff of one robot changed; op is a BuffOperation value, or -1 to clear all its buffs.
/// </summary>
public class UIBuffChangeEvent : BaseEvent
{
    public enum BuffOperation
    {
        Delete = 0,
        Create = 1,
        Add = 2,
    }

    public int robotid;
    public int op;
    public BuffData buffdata;

    public UIBuffChangeEvent() : base((int)GameEevent.EVENT_UIBUFF_CHANGE)
    {
    }

    public UIBuffChangeEvent(BuffData buffdata) : this()
    {
        this.buffdata = buffdata;
    }
}
