///
/// 扣血来源统计
/// 
public class S1BattleProto2022ClientRtsDmgData : S1ProtoBase
{
	/// <summary>
	/// The fields and their wire order match RTSHpChangeData field for field, from
	/// ByBullet/bybullet to All/all.
	/// </summary>
	public int ByBullet;
	public int ByGolf;
	public int ByMissile;
	public int ByOverSpeed;
	public int ByoverFreq;
	public int ByOverPower;
	public int ByOverHeat;
	public int ByModuleOffline;
	public int ByPunish;
	public int ByKill;
	public int ByCrash;
	public int ByWifiOffline;
	public int All;
	
	///
	/// 序列化到缓冲区
	/// 
	public override void Pack(ByteBuffer buffer)
	{
		// All is written last, after the twelve per-cause counts.
		buffer.WriteInt(ByBullet);
		buffer.WriteInt(ByGolf);
		buffer.WriteInt(ByMissile);
		buffer.WriteInt(ByOverSpeed);
		buffer.WriteInt(ByoverFreq);
		buffer.WriteInt(ByOverPower);
		buffer.WriteInt(ByOverHeat);
		buffer.WriteInt(ByModuleOffline);
		buffer.WriteInt(ByPunish);
		buffer.WriteInt(ByKill);
		buffer.WriteInt(ByCrash);
		buffer.WriteInt(ByWifiOffline);
		buffer.WriteInt(All);
	}
	
	///
	/// 从缓冲区反序列化
	/// 
	public override S1ProtoBase UnPack(S1ProtoHeader header, ByteBuffer buffer)
	{
		// The reads must follow Pack's order, because all 13 values are plain 4-byte ints with
		// nothing to tell them apart.
		ByBullet = buffer.ReadInt();
		ByGolf = buffer.ReadInt();
		ByMissile = buffer.ReadInt();
		ByOverSpeed = buffer.ReadInt();
		ByoverFreq = buffer.ReadInt();
		ByOverPower = buffer.ReadInt();
		ByOverHeat = buffer.ReadInt();
		ByModuleOffline = buffer.ReadInt();
		ByPunish = buffer.ReadInt();
		ByKill = buffer.ReadInt();
		ByCrash = buffer.ReadInt();
		ByWifiOffline = buffer.ReadInt();
		All = buffer.ReadInt();
		return this;
	}

	///
	/// 大小
	/// 
	public override int GetSize()
	{
		// 13 ints × 4 bytes = 52, the amount the enclosing sync message adds for this record.
		return 52;
	}
}
