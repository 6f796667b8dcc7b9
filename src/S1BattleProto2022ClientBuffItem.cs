/*
 * One buff entry: a one-byte buff ID followed by a 4-byte float cooldown; it is the element type
 * of S1BattleProto2022ClientBuffSlot.
 */
using System.ComponentModel;

///
/// /buff详细信息-BuffItem
/// 
[Description("buff详细信息-BuffItem")]
public class S1BattleProto2022ClientBuffItem : S1ProtoBase
{
	///
	/// BuffID
	/// 
	[Description("BuffID")]
	public byte BuffId;
	///
	/// CdTime
	/// 
	[Description("CdTime")]
	public float CdTime;
	
	///
	/// 序列化到缓冲区
	/// 
	public override void Pack(ByteBuffer buffer)
	{
		buffer.WriteByte(BuffId);
		buffer.WriteFloat(CdTime);
	}
	
	///
	/// 从缓冲区反序列化
	/// 
	public override S1ProtoBase UnPack(S1ProtoHeader header, ByteBuffer buffer)
	{
		BuffId = buffer.ReadByte();
		CdTime = buffer.ReadFloat();
		return this;
	}

	///
	/// 大小
	/// 
	public override int GetSize()
	{
		// 5 = byte 1 + float 4.
		return 5;
	}
}
