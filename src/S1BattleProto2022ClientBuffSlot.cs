/*
 * Buff slot list whose count goes on the wire as a 4-byte int, not a byte as in the other lists
 * here, followed by that many S1BattleProto2022ClientBuffItem entries.
 */
using System.Collections.Generic;
using System.ComponentModel;

///
/// /机器人BUFF槽-BuffSlot
/// 
[Description("机器人BUFF槽-BuffSlot")]
public class S1BattleProto2022ClientBuffSlot : S1ProtoBase
{
	///
	/// 列表长度
	/// 
	public int BuffItemsLen = 8;
	///
	/// BuffSlot列表
	/// 
	public List<S1BattleProto2022ClientBuffItem> BuffItems = new List<S1BattleProto2022ClientBuffItem>();
	
	///
	/// 序列化到缓冲区
	/// 
	public override void Pack(ByteBuffer buffer)
	{
		// BuffItems must already hold at least BuffItemsLen entries, otherwise indexing throws.
		buffer.WriteInt(BuffItemsLen);
		for (int i=0; i<BuffItemsLen; i++)
		{
			BuffItems[i].Pack(buffer);
		}
	}
	
	///
	/// 从缓冲区反序列化
	/// 
	public override S1ProtoBase UnPack(S1ProtoHeader header, ByteBuffer buffer)
	{
		BuffItemsLen = buffer.ReadInt();
		for (int i = 0; i < BuffItemsLen; i++)
		{
			S1BattleProto2022ClientBuffItem unpackBuffItems = new S1BattleProto2022ClientBuffItem();
			BuffItems.Add((S1BattleProto2022ClientBuffItem)unpackBuffItems.UnPack(header, buffer));
		}
		return this;
	}

	///
	/// 大小
	/// 
	public override int GetSize()
	{
		// 44 = int count 4 + 8 items of 5 bytes, matching the default BuffItemsLen of 8.
		return 44;
	}
}
