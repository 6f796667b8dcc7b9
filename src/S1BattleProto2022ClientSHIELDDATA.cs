///
/// 护盾数据
/// 
public class S1BattleProto2022ClientSHIELDDATA : S1ProtoBase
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
		// No fields, so nothing is read and the buffer stays where it was; Pack writes nothing.
		return this;
	}

	///
	/// 大小
	/// 
	public override int GetSize()
	{
		// Matches the zero bytes that Pack and UnPack handle.
		return 0;
	}
}
