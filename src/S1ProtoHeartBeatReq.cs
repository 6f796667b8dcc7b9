///
/// 心跳请求
/// 
public class S1ProtoHeartBeatReq : S1ProtoBase
{
	///
	/// 客户端ID
	/// 
	public byte s0clientid;
	
	///
	/// 序列化到缓冲区
	/// 
	public override void Pack(ByteBuffer buffer)
	{
		// The one client id byte is the whole body, matching GetSize's 1.
		buffer.WriteByte(s0clientid);
	}
	
	///
	/// 从缓冲区反序列化
	/// 
	public override S1ProtoBase UnPack(S1ProtoHeader header, ByteBuffer buffer)
	{
		// Fills s0clientid from that byte and returns this instance.
		s0clientid = buffer.ReadByte();
		return this;
	}

	///
	/// 大小
	/// 
	public override int GetSize()
	{
		return 1;
	}
}
