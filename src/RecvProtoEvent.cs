/// <summary>
/// A raw message from the server (event id 1); the loop also hands it to the handlers bound to
/// header.protoID.
/// </summary>
public class RecvProtoEvent : BaseEvent
{
    public S1ProtoHeader header;
    public byte[] body;

    public RecvProtoEvent(S1ProtoHeader header, byte[] body) : base(1)
    {
        this.header = header;
        this.body = body;
    }
}
