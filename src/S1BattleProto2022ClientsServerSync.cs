/*
 * Carries the periodic match sync: three time floats, then a count-prefixed list of team records
 * and a count-prefixed list of robot records. Pack writes exactly TeamInfosLen (2) and
 * RobotsSyncDatasLen (22) entries, so both lists must be filled to those counts first. UnPack
 * reads each count from the body and appends to the lists, leaving any entries already held in
 * place.
 */
using System.Collections.Generic;

///
/// 机器人数据提供给客户端
/// 
public class S1BattleProto2022ClientsServerSync : S1ProtoBase
{
	///
	/// 比赛已进行时间
	/// 
	public float PassTime;
	///
	/// 比赛剩余时间
	/// 
	public float LeftTime;
	///
	/// 中心点刷新时间
	/// 
	public float CenterPointCoolTime;
	///
	/// [0]红方 [1]蓝方
	/// 
	public byte TeamInfosLen = 2;
	public List<S1BattleProto2022ClientTeamSyncData> TeamInfos = new List<S1BattleProto2022ClientTeamSyncData>();
	///
	/// 22个机器人，按UserIDConvertor的序号
	/// 
	public byte RobotsSyncDatasLen = 22;
	public List<S1BattleProto2022ClientRobotSyncData> RobotsSyncDatas = new List<S1BattleProto2022ClientRobotSyncData>();
	
	///
	/// 序列化到缓冲区
	/// 
	public override void Pack(ByteBuffer buffer)
	{
		buffer.WriteFloat(PassTime);
		buffer.WriteFloat(LeftTime);
		buffer.WriteFloat(CenterPointCoolTime);
		buffer.WriteByte(TeamInfosLen);
		for (int i = 0; i < TeamInfosLen; i++)
		{
			TeamInfos[i].Pack(buffer);
		}
		buffer.WriteByte(RobotsSyncDatasLen);
		for (int i = 0; i < RobotsSyncDatasLen; i++)
		{
			RobotsSyncDatas[i].Pack(buffer);
		}
	}
	
	///
	/// 从缓冲区反序列化
	/// 
	public override S1ProtoBase UnPack(S1ProtoHeader header, ByteBuffer buffer)
	{
		PassTime = buffer.ReadFloat();
		LeftTime = buffer.ReadFloat();
		CenterPointCoolTime = buffer.ReadFloat();
		TeamInfosLen = buffer.ReadByte();
		for (int i = 0; i < TeamInfosLen; i++)
		{
			S1BattleProto2022ClientTeamSyncData unpackTeamInfos = new S1BattleProto2022ClientTeamSyncData();
			TeamInfos.Add((S1BattleProto2022ClientTeamSyncData)unpackTeamInfos.UnPack(header, buffer));
		}
		RobotsSyncDatasLen = buffer.ReadByte();
		for (int i = 0; i < RobotsSyncDatasLen; i++)
		{
			S1BattleProto2022ClientRobotSyncData unpackRobotsSyncDatas = new S1BattleProto2022ClientRobotSyncData();
			RobotsSyncDatas.Add((S1BattleProto2022ClientRobotSyncData)unpackRobotsSyncDatas.UnPack(header, buffer));
		}
		return this;
	}

	///
	/// 大小
	/// 
	public override int GetSize()
	{
		// 14 is three 4-byte floats plus the two count bytes. The defaults give 14 + 2 × 36 + 22 ×
		// 126 = 2858, with 36 matching S1BattleProto2022ClientTeamSyncData.GetSize.
		return 14 + TeamInfosLen * 36 + RobotsSyncDatasLen * 126;
	}
}
