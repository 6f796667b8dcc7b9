/// <summary>
/// A message waiting to go out through App.m_net (event id 0).
/// </summary>
public class SendProtoEvent : BaseEvent
{
    public int protoID;
    public S1ProtoBase proto;

    public SendProtoEvent() : base(0)
    {
    }
}
