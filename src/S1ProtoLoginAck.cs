///
/// 登录回复
/// 
public class S1ProtoLoginAck : S1ProtoBase
{
	///
	/// 登录结果
	/// 
	public e_LoginAck_ResultType resultID;
	
	///
	/// 序列化到缓冲区
	/// 
	public override void Pack(ByteBuffer buffer)
	{
		// The enum goes on the wire as a 4-byte int.
		buffer.WriteInt((int)resultID);
	}
	
	///
	/// 从缓冲区反序列化
	/// 
	public override S1ProtoBase UnPack(S1ProtoHeader header, ByteBuffer buffer)
	{
		// The cast accepts any int, so a value with no named member is kept as that number.
		resultID = (e_LoginAck_ResultType)buffer.ReadInt();
		return this;
	}

	///
	/// 大小
	/// 
	public override int GetSize()
	{
		return 4;
	}
}
