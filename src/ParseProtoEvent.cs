/// <summary>
/// A message already decoded by App.OnRecvProto (event id 2).
/// </summary>
public class ParseProtoEvent : BaseEvent
{
    public S1ProtoHeader header;
    public S1ProtoBase body;

    public ParseProtoEvent() : base(2)
    {
    }
}
