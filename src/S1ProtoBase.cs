/// <summary>
/// Base of every wire message. Pack writes the body, UnPack fills this instance from a body and
/// returns it, GetSize gives the body's byte count.
/// </summary>
public abstract class S1ProtoBase
{
    public abstract void Pack(ByteBuffer buffer);

    public abstract S1ProtoBase UnPack(S1ProtoHeader header, ByteBuffer buffer);

    public abstract int GetSize();
}
