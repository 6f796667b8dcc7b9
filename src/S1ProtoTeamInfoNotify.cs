///
/// 队伍信息通知
/// 
public class S1ProtoTeamInfoNotify : S1ProtoBase
{
	///
	/// base64编码的GB2312 JSON队伍信息，不足补0
	/// 
	[Length("S1Common.Buff_Len_1024")]
	public string data;
	
	///
	/// 序列化到缓冲区
	/// 
	public override void Pack(ByteBuffer buffer)
	{
		// The whole body is one 1024-byte string field, matching GetSize; UnPack reads the same
		// width back.
		buffer.WriteString(data, 1024);
	}
	
	///
	/// 从缓冲区反序列化
	/// 
	public override S1ProtoBase UnPack(S1ProtoHeader header, ByteBuffer buffer)
	{
		data = buffer.ReadString(1024);
		return this;
	}

	///
	/// 大小
	/// 
	public override int GetSize()
	{
		return 1024;
	}
}
