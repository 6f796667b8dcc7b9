/*
 * Sends every robot's base sync record as a count byte followed by that many entries. Pack writes
 * RobotsBaseSyncDataLen entries (22 by default) from the list, which must already hold that many.
 * UnPack reads the count from the body and appends entries to the list.
 */
using System.Collections.Generic;

///
/// 基地数据提供给客户端
/// 
public class S1BattleProto2022ClientsServerBaseSync : S1ProtoBase
{
	///
	/// 22个机器人，按UserIDConvertor的序号
	/// 
	public byte RobotsBaseSyncDataLen = 22;
	public List<S1BattleProto2022ClientRobotBaseDataSync> RobotsBaseSyncData = new List<S1BattleProto2022ClientRobotBaseDataSync>();
	
	///
	/// 序列化到缓冲区
	/// 
	public override void Pack(ByteBuffer buffer)
	{
		buffer.WriteByte(RobotsBaseSyncDataLen);
		for (int i = 0; i < RobotsBaseSyncDataLen; i++)
		{
			RobotsBaseSyncData[i].Pack(buffer);
		}
	}
	
	///
	/// 从缓冲区反序列化
	/// 
	public override S1ProtoBase UnPack(S1ProtoHeader header, ByteBuffer buffer)
	{
		RobotsBaseSyncDataLen = buffer.ReadByte();
		for (int i = 0; i < RobotsBaseSyncDataLen; i++)
		{
			S1BattleProto2022ClientRobotBaseDataSync unpackRobotsBaseSyncData = new S1BattleProto2022ClientRobotBaseDataSync();
			RobotsBaseSyncData.Add((S1BattleProto2022ClientRobotBaseDataSync)unpackRobotsBaseSyncData.UnPack(header, buffer));
		}
		return this;
	}

	///
	/// 大小
	/// 
	public override int GetSize()
	{
		// One count byte plus 35 bytes per robot; the default count gives 1 + 22 × 35 = 771.
		return 1 + RobotsBaseSyncDataLen * 35;
	}
}
