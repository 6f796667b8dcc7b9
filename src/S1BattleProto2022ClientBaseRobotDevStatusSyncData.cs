/*
 * Wraps a list of base device records: a one-byte count followed by that many
 * S1BattleProto2022ClientBaseRobotDevStatus records, each serialised by its own Pack and UnPack.
 */
using System.Collections.Generic;
using System.ComponentModel;

///
/// /基地信息同步客户端-BaseRobotDevStatusSyncData
/// 
[Description("基地信息同步客户端-BaseRobotDevStatusSyncData")]
public class S1BattleProto2022ClientBaseRobotDevStatusSyncData : S1ProtoBase
{
	public byte BaseRobotDevStatusListLen = 2;
	public List<S1BattleProto2022ClientBaseRobotDevStatus> BaseRobotDevStatusList = new List<S1BattleProto2022ClientBaseRobotDevStatus>();
	
	///
	/// 序列化到缓冲区
	/// 
	public override void Pack(ByteBuffer buffer)
	{
		buffer.WriteByte(BaseRobotDevStatusListLen);
		// The count is written as given, so BaseRobotDevStatusList must already hold at least that
		// many items or indexing throws.
		for (byte BaseRobotDevStatusListIdx=0; BaseRobotDevStatusListIdx<BaseRobotDevStatusListLen; BaseRobotDevStatusListIdx++)
		{
			BaseRobotDevStatusList[BaseRobotDevStatusListIdx].Pack(buffer);
		}
	}
	
	///
	/// 从缓冲区反序列化
	/// 
	public override S1ProtoBase UnPack(S1ProtoHeader header, ByteBuffer buffer)
	{
		BaseRobotDevStatusListLen = buffer.ReadByte();
		for (byte BaseRobotDevStatusListIdx = 0; BaseRobotDevStatusListIdx < BaseRobotDevStatusListLen; BaseRobotDevStatusListIdx++)
		{
			// Each record gets a fresh instance that reads its 19 bytes from the shared buffer in
			// sequence.
			S1BattleProto2022ClientBaseRobotDevStatus unpackBaseRobotDevStatus = new S1BattleProto2022ClientBaseRobotDevStatus();
			BaseRobotDevStatusList.Add((S1BattleProto2022ClientBaseRobotDevStatus)unpackBaseRobotDevStatus.UnPack(header, buffer));
		}
		return this;
	}

	///
	/// 大小
	/// 
	public override int GetSize()
	{
		// 39 = count byte + 2 records of 19 bytes, matching the default count of 2.
		return 39;
	}
}
