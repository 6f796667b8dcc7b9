///
/// 心跳回复
/// 
public class S1ProtoHeartBeatAck : S1ProtoBase
{
	///
	/// 序列化到缓冲区
	/// 
	public override void Pack(ByteBuffer buffer)
	{
	}
	
	///
	/// 从缓冲区反序列化
	/// 
	public override S1ProtoBase UnPack(S1ProtoHeader header, ByteBuffer buffer)
	{
		// No body is read. The message is only its header, and GetSize returns 0 to match.
		return this;
	}

	///
	/// 大小
	/// 
	public override int GetSize()
	{
		return 0;
	}
}
