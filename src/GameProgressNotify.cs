/// <summary>
/// The match stage and pause state (event id 9).
/// </summary>
public class GameProgressNotify : BaseEvent
{
    public int curProgress;
    public bool isPause;

    public GameProgressNotify() : base(9)
    {
    }
}
