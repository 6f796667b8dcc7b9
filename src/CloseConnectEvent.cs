/// <summary>
/// Asks PanelBase to drop the connection, e.g. after the server stopped answering.
/// </summary>
public class CloseConnectEvent : BaseEvent
{
    public CloseConnectEvent() : base((int)Logic_EventDefine.Logic_CloseConnect)
    {
    }
}
