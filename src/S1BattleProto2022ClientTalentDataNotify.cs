/*
 * Carries one robot's talent data: robotid, isBalance, then a count byte and that many fixed-size
 * talent items. Pack writes dataLen items from data, so data must hold at least dataLen entries.
 * UnPack takes the count from the body and appends the items to data, so each decode needs a fresh
 * instance.
 */
using System.Collections.Generic;

///
/// 天赋树数据通知
/// 
public class S1BattleProto2022ClientTalentDataNotify : S1ProtoBase
{
	///
	/// 机器人ID
	/// 
	public byte robotid;
	///
	/// 是否平衡步兵 1:是
	/// 
	public byte isBalance;
	///
	/// [0]底盘 [1]发射机构
	/// 
	public byte dataLen = 2;
	public List<S1BattleProto2022ClientTalentItem> data = new List<S1BattleProto2022ClientTalentItem>();
	
	///
	/// 序列化到缓冲区
	/// 
	public override void Pack(ByteBuffer buffer)
	{
		buffer.WriteByte(robotid);
		buffer.WriteByte(isBalance);
		buffer.WriteByte(dataLen);
		for (int i = 0; i < dataLen; i++)
		{
			data[i].Pack(buffer);
		}
	}
	
	///
	/// 从缓冲区反序列化
	/// 
	public override S1ProtoBase UnPack(S1ProtoHeader header, ByteBuffer buffer)
	{
		robotid = buffer.ReadByte();
		isBalance = buffer.ReadByte();
		dataLen = buffer.ReadByte();
		for (int i = 0; i < dataLen; i++)
		{
			S1BattleProto2022ClientTalentItem unpackdata = new S1BattleProto2022ClientTalentItem();
			data.Add((S1BattleProto2022ClientTalentItem)unpackdata.UnPack(header, buffer));
		}
		return this;
	}

	///
	/// 大小
	/// 
	public override int GetSize()
	{
		// Counts from dataLen, not data.Count; with the default dataLen 2 this is 3 + 2 × 128 =
		// 259.
		return 3 + dataLen * 128;
	}
}
