///
/// 队伍同步数据
/// 
public class S1BattleProto2022ClientTeamSyncData : S1ProtoBase
{
	///
	/// 总血量
	/// 
	public float TotalHP;
	///
	/// 当前血量
	/// 
	public float CurrentHP;
	///
	/// 一级警告次数
	/// 
	public int Warning1Count;
	///
	/// 二级警告次数
	/// 
	public int Warning2Count;
	///
	/// 三级警告次数
	/// 
	public int Warning3Count;
	///
	/// 总伤害
	/// 
	public int TotalHurt;
	///
	/// 剩余血包数
	/// 
	public uint BloodPack;
	///
	/// 计量点能量
	/// 
	public float CenterPointEnergy;
	///
	/// 剩余可用硬币数
	/// 
	public int TeamAvaliableCoinsNum;
	
	///
	/// 序列化到缓冲区
	/// 
	public override void Pack(ByteBuffer buffer)
	{
		// Nine 4-byte fields in this order. The bytes carry no field tags, so UnPack must read
		// them in exactly the same sequence.
		buffer.WriteFloat(TotalHP);
		buffer.WriteFloat(CurrentHP);
		buffer.WriteInt(Warning1Count);
		buffer.WriteInt(Warning2Count);
		buffer.WriteInt(Warning3Count);
		buffer.WriteInt(TotalHurt);
		buffer.WriteUInt(BloodPack);
		buffer.WriteFloat(CenterPointEnergy);
		buffer.WriteInt(TeamAvaliableCoinsNum);
	}
	
	///
	/// 从缓冲区反序列化
	/// 
	public override S1ProtoBase UnPack(S1ProtoHeader header, ByteBuffer buffer)
	{
		// Reads back in Pack's order; swapping any two lines here puts every later value in the
		// wrong field.
		TotalHP = buffer.ReadFloat();
		CurrentHP = buffer.ReadFloat();
		Warning1Count = buffer.ReadInt();
		Warning2Count = buffer.ReadInt();
		Warning3Count = buffer.ReadInt();
		TotalHurt = buffer.ReadInt();
		BloodPack = buffer.ReadUInt();
		CenterPointEnergy = buffer.ReadFloat();
		TeamAvaliableCoinsNum = buffer.ReadInt();
		return this;
	}

	///
	/// 大小
	/// 
	public override int GetSize()
	{
		// 9 fields × 4 bytes = 36. S1BattleProto2022ClientsServerSync.GetSize also counts each
		// team entry as 36, so a new field here must change both.
		return 36;
	}
}
