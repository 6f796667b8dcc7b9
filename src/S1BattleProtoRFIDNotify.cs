///
/// RFID查询响应
/// 
public class S1BattleProtoRFIDNotify : S1ProtoBase
{
	///
	/// 机器人ID
	/// 
	public byte s0id;
	///
	/// RFID识别状态
	/// 
	public byte flag;
	
	///
	/// 序列化到缓冲区
	/// 
	public override void Pack(ByteBuffer buffer)
	{
		// Two single bytes, s0id then flag, make up the 2 that GetSize returns. UnPack reads them
		// back in that order.
		buffer.WriteByte(s0id);
		buffer.WriteByte(flag);
	}
	
	///
	/// 从缓冲区反序列化
	/// 
	public override S1ProtoBase UnPack(S1ProtoHeader header, ByteBuffer buffer)
	{
		s0id = buffer.ReadByte();
		flag = buffer.ReadByte();
		return this;
	}

	///
	/// 大小
	/// 
	public override int GetSize()
	{
		return 2;
	}
}
