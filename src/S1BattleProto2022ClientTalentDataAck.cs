///
/// 天赋树数据回复
/// 
public class S1BattleProto2022ClientTalentDataAck : S1ProtoBase
{
	///
	/// 1:设置成功
	/// 
	public int result;
	
	///
	/// 序列化到缓冲区
	/// 
	public override void Pack(ByteBuffer buffer)
	{
		// The single int result is the whole body, so Pack, UnPack and GetSize's 4 must change
		// together if a field is ever added.
		buffer.WriteInt(result);
	}
	
	///
	/// 从缓冲区反序列化
	/// 
	public override S1ProtoBase UnPack(S1ProtoHeader header, ByteBuffer buffer)
	{
		result = buffer.ReadInt();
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
