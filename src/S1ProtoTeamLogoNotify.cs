///
/// 队伍校徽通知
/// 
public class S1ProtoTeamLogoNotify : S1ProtoBase
{
	///
	/// 队伍ID，0:红
	/// 
	public int teamid;
	///
	/// data字节数，0时用默认校徽
	/// 
	public int dataLen;
	///
	/// base64编码的校徽图片
	/// 
	public string data;
	
	///
	/// 序列化到缓冲区
	/// 
	public override void Pack(ByteBuffer buffer)
	{
		buffer.WriteInt(teamid);
		// dataLen is sent before data and also sets the width data is written with. It must
		// therefore match data before Pack or GetSize is called.
		buffer.WriteInt(dataLen);
		buffer.WriteString(data, dataLen);
	}
	
	///
	/// 从缓冲区反序列化
	/// 
	public override S1ProtoBase UnPack(S1ProtoHeader header, ByteBuffer buffer)
	{
		teamid = buffer.ReadInt();
		dataLen = buffer.ReadInt();
		data = buffer.ReadString(dataLen);
		return this;
	}

	///
	/// 大小
	/// 
	public override int GetSize()
	{
		// 8 bytes for the two ints plus the data width; for example, dataLen 3000 gives 3008.
		return 8 + dataLen;
	}
}
