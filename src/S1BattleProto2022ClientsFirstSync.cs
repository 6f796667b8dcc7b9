/*
 * Bundles the first sync for the robot UI: game mode, the battle first data, a count-prefixed list
 * of robot status entries and a count-prefixed list of client status bytes. Pack writes exactly
 * RobotStatusLen and ClientsStatusLen entries, so the lists must hold at least 22 and 14 items
 * with the defaults. UnPack takes both counts from the body and appends to the lists, so each
 * decode needs a fresh instance.
 */
using System.Collections.Generic;

///
/// 第一批同步数据（机器人UI）
/// 
public class S1BattleProto2022ClientsFirstSync : S1ProtoBase
{
	///
	/// 比赛模式
	/// 
	public byte GameMode;
	///
	/// 比赛进程与暂停状态
	/// 
	public S1BattleProto2022ClientBattleFirstData BattleFirstData = new S1BattleProto2022ClientBattleFirstData();
	///
	/// 22个机器人的状态，按UserIDConvertor的序号
	/// 
	public byte RobotStatusLen = 22;
	public List<S1BattleProto2022ClientRobotStatusNotify> RobotStatus = new List<S1BattleProto2022ClientRobotStatusNotify>();
	///
	/// 客户端状态：红方1~7为0~6，蓝方101~107为7~13
	/// 
	public byte ClientsStatusLen = 14;
	public List<byte> ClientsStatus = new List<byte>();
	
	///
	/// 序列化到缓冲区
	/// 
	public override void Pack(ByteBuffer buffer)
	{
		buffer.WriteByte(GameMode);
		BattleFirstData.Pack(buffer);
		buffer.WriteByte(RobotStatusLen);
		for (int i = 0; i < RobotStatusLen; i++)
		{
			RobotStatus[i].Pack(buffer);
		}
		buffer.WriteByte(ClientsStatusLen);
		for (int i = 0; i < ClientsStatusLen; i++)
		{
			buffer.WriteByte(ClientsStatus[i]);
		}
	}
	
	///
	/// 从缓冲区反序列化
	/// 
	public override S1ProtoBase UnPack(S1ProtoHeader header, ByteBuffer buffer)
	{
		GameMode = buffer.ReadByte();
		BattleFirstData.UnPack(header, buffer);
		RobotStatusLen = buffer.ReadByte();
		for (int i = 0; i < RobotStatusLen; i++)
		{
			S1BattleProto2022ClientRobotStatusNotify unpackRobotStatus = new S1BattleProto2022ClientRobotStatusNotify();
			RobotStatus.Add((S1BattleProto2022ClientRobotStatusNotify)unpackRobotStatus.UnPack(header, buffer));
		}
		ClientsStatusLen = buffer.ReadByte();
		for (int i = 0; i < ClientsStatusLen; i++)
		{
			ClientsStatus.Add(buffer.ReadByte());
		}
		return this;
	}

	///
	/// 大小
	/// 
	public override int GetSize()
	{
		// Defaults give 5 + 22 × 10 + 14 = 239. The 5 is GameMode plus the two count bytes, which
		// leaves 2 bytes counted for BattleFirstData.
		return 5 + RobotStatusLen * 10 + ClientsStatusLen;
	}
}
