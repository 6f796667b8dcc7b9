///
/// 天赋树数据项
/// 
public class S1BattleProto2022ClientTalentItem : S1ProtoBase
{
	///
	/// base64编码的GB2312性能类型名，不足补0
	/// 
	[Length("S1Common.Buff_Len_128")]
	public string 性能类型;
	
	///
	/// 序列化到缓冲区
	/// 
	public override void Pack(ByteBuffer buffer)
	{
		// Written in a 128-byte field. Both this GetSize and the per-item 128 in
		// S1BattleProto2022ClientTalentDataNotify.GetSize rely on that width.
		buffer.WriteString(性能类型, 128);
	}
	
	///
	/// 从缓冲区反序列化
	/// 
	public override S1ProtoBase UnPack(S1ProtoHeader header, ByteBuffer buffer)
	{
		性能类型 = buffer.ReadString(128);
		return this;
	}

	///
	/// 大小
	/// 
	public override int GetSize()
	{
		return 128;
	}
}
