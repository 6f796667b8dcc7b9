/// <summary>
/// Posted by Network once the connection is closed (event id 7).
/// </summary>
public class DisConnectSuccessEvent : BaseEvent
{
    public DisConnectSuccessEvent() : base(7)
    {
    }
}
