/// <summary>
/// Posted by Network once the TCP connection is open.
/// </summary>
public class ConnectSuccessEvent : BaseEvent
{
    public ConnectSuccessEvent() : base((int)Logic_EventDefine.Logic_SocketConnectSuccessEvent)
    {
    }
}
