///
/// GM指令
/// 
public class S1BattleProto2022ClientGMCommand : S1ProtoBase
{
	///
	/// cmd长度
	/// 
	public byte len;
	///
	/// GM指令
	/// 
	[Length("S1Common.Buff_Len_128")]
	public string cmd;
	
	///
	/// 序列化到缓冲区
	/// 
	public override void Pack(ByteBuffer buffer)
	{
		// len is written before cmd and cmd is written as a 128-byte field.
		buffer.WriteByte(len);
		buffer.WriteString(cmd, 128);
	}
	
	///
	/// 从缓冲区反序列化
	/// 
	public override S1ProtoBase UnPack(S1ProtoHeader header, ByteBuffer buffer)
	{
		len = buffer.ReadByte();
		cmd = buffer.ReadString(128);
		return this;
	}

	///
	/// 大小
	/// 
	public override int GetSize()
	{
		// 1 byte for len plus the 128-byte cmd field.
		return 129;
	}
}
