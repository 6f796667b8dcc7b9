/*
 * Sends a list of uint values: a one-byte count followed by each value as a 4-byte uint, packed
 * and unpacked in that order.
 */
using System.Collections.Generic;
using System.ComponentModel;

///
/// /检录时间戳同步给客户都安-CheckInTimeStampNotifyData
/// 
[Description("检录时间戳同步给客户都安-CheckInTimeStampNotifyData")]
public class S1BattleProto2022ClientCheckInTimeStampNotify : S1ProtoBase
{
	public byte robotidListLen = 22;
	public List<uint> robotidList = new List<uint>();
	
	///
	/// 序列化到缓冲区
	/// 
	public override void Pack(ByteBuffer buffer)
	{
		buffer.WriteByte(robotidListLen);
		for (int robotidListIdx=0; robotidListIdx<robotidListLen; robotidListIdx++)
		{
			// robotidList must already hold at least robotidListLen entries or indexing throws.
			buffer.WriteUInt(robotidList[robotidListIdx]);
		}
	}
	
	///
	/// 从缓冲区反序列化
	/// 
	public override S1ProtoBase UnPack(S1ProtoHeader header, ByteBuffer buffer)
	{
		robotidListLen = buffer.ReadByte();
		for (int robotidListIdx = 0; robotidListIdx < robotidListLen; robotidListIdx++)
		{
			robotidList.Add(buffer.ReadUInt());
		}
		return this;
	}

	///
	/// 大小
	/// 
	public override int GetSize()
	{
		// 89 = count byte + 22 uints of 4 bytes, matching the default count of 22.
		return 89;
	}
}
