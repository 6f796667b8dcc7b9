///
/// 其他客户端状态信息同步
/// 
public class S1BattleProto2022ClientStatusSync : S1ProtoBase
{
	///
	/// 客户端ID
	/// 
	public byte clientID;
	///
	/// 1:在线 0:离线
	/// 
	public byte status;
	
	///
	/// 序列化到缓冲区
	/// 
	public override void Pack(ByteBuffer buffer)
	{
		// clientID goes first, then status (1 online, 0 offline), one byte each.
		buffer.WriteByte(clientID);
		buffer.WriteByte(status);
	}
	
	///
	/// 从缓冲区反序列化
	/// 
	public override S1ProtoBase UnPack(S1ProtoHeader header, ByteBuffer buffer)
	{
		clientID = buffer.ReadByte();
		status = buffer.ReadByte();
		return this;
	}

	///
	/// 大小
	/// 
	public override int GetSize()
	{
		// Two one-byte fields, so 2.
		return 2;
	}
}
