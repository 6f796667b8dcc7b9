/*
 * One armour-module life result: a 2-byte module ID followed by a 1-byte life state, written and
 * read in that order.
 */
using System.ComponentModel;

///
/// /裁判端寿命查询的单条结果 
/// 
[Description("裁判端寿命查询的单条结果")]
public class S1BattleProto2022ClientArmorLifeInfo : S1ProtoBase
{
	///
	/// 装甲模块ID 默认-1，因装甲ID从0开始
	/// 
	[Description("装甲模块ID 默认-1，因装甲ID从0开始")]
	public short moduleId = -1;
	///
	/// 查询的寿命状态 0查询无果 1无需更换 2建议更换 3需要更换 
	/// 
	[Description("查询的寿命状态 0查询无果 1无需更换 2建议更换 3需要更换 ")]
	public byte lifeState;
	
	///
	/// 序列化到缓冲区
	/// 
	public override void Pack(ByteBuffer buffer)
	{
		buffer.WriteShort(moduleId);
		buffer.WriteByte(lifeState);
	}
	
	///
	/// 从缓冲区反序列化
	/// 
	public override S1ProtoBase UnPack(S1ProtoHeader header, ByteBuffer buffer)
	{
		moduleId = buffer.ReadShort();
		lifeState = buffer.ReadByte();
		return this;
	}

	///
	/// 大小
	/// 
	public override int GetSize()
	{
		// 3 = short 2 + byte 1. UnPack always overwrites moduleId, so the -1 default only remains
		// on an instance never unpacked.
		return 3;
	}
}
