/// <summary>
/// Frame header sent before every message body: protoID (int) then dataLen (uint), little-endian,
/// Size bytes in all.
/// </summary>
public class S1ProtoHeader
{
    public const int Size = 8;

    public int protoID;
    public uint dataLen;

    public void Pack(ByteBuffer buffer)
    {
        buffer.WriteInt(protoID);
        buffer.WriteUInt(dataLen);
    }

    public void UnPack(ByteBuffer buffer)
    {
        protoID = buffer.ReadInt();
        dataLen = buffer.ReadUInt();
    }
}
