///
/// 单个机器人同步数据
/// 
public class S1BattleProto2022ClientRobotSyncData : S1ProtoBase
{
	///
	/// 当前血量
	/// 
	public ushort CurHp;
	///
	/// 当前底盘功率
	/// 
	public float CurPower;
	///
	/// 当前经验
	/// 
	public int CurExp;
	///
	/// 小发射机构1热量
	/// 
	public float CurSmallHeatEnergy1;
	///
	/// 小发射机构2热量
	/// 
	public float CurSmallHeatEnergy2;
	///
	/// 大发射机构热量
	/// 
	public float CurBigHeatEnergy;
	/// <summary>
	/// The three cool-rate floats have no doc comments, but their place in the layout is fixed:
	/// after the three heat values and before the three speeds.
	/// </summary>
	public float CurSmallHeatEnergyCoolRate1;
	public float CurSmallHeatEnergyCoolRate2;
	public float CurBigHeatEnergyCoolRate;
	///
	/// 小发射机构1射速
	/// 
	public float CurSmallSpeed1;
	///
	/// 小发射机构2射速
	/// 
	public float CurSmallSpeed2;
	///
	/// 大发射机构射速
	/// 
	public float CurBigSpeed;
	///
	/// 小发射机构1已发弹数
	/// 
	public int SmallShootNum1;
	///
	/// 小发射机构2已发弹数
	/// 
	public int SmallShootNum2;
	///
	/// 小发射机构1剩余弹数
	/// 
	public int SmallLeftBulletsNum1;
	///
	/// 小发射机构2剩余弹数
	/// 
	public int SmallLeftBulletsNum2;
	///
	/// 大发射机构已发弹数
	/// 
	public int BigBulletsShootCnt;
	///
	/// 大发射机构剩余弹数
	/// 
	public int BigLeftBulletCnt;
	///
	/// 黄牌警告次数
	/// 
	public int YellowWarningCount;
	///
	/// 扣血来源统计
	/// 
	public S1BattleProto2022ClientRtsDmgData RtsDmgData = new S1BattleProto2022ClientRtsDmgData();
	
	///
	/// 序列化到缓冲区
	/// 
	public override void Pack(ByteBuffer buffer)
	{
		// CurExp, an int, sits between CurPower and the heat floats on the wire, so the order here
		// does not group fields by type. The nested damage record is packed last, directly after
		// YellowWarningCount.
		buffer.WriteUShort(CurHp);
		buffer.WriteFloat(CurPower);
		buffer.WriteInt(CurExp);
		buffer.WriteFloat(CurSmallHeatEnergy1);
		buffer.WriteFloat(CurSmallHeatEnergy2);
		buffer.WriteFloat(CurBigHeatEnergy);
		buffer.WriteFloat(CurSmallHeatEnergyCoolRate1);
		buffer.WriteFloat(CurSmallHeatEnergyCoolRate2);
		buffer.WriteFloat(CurBigHeatEnergyCoolRate);
		buffer.WriteFloat(CurSmallSpeed1);
		buffer.WriteFloat(CurSmallSpeed2);
		buffer.WriteFloat(CurBigSpeed);
		buffer.WriteInt(SmallShootNum1);
		buffer.WriteInt(SmallShootNum2);
		buffer.WriteInt(SmallLeftBulletsNum1);
		buffer.WriteInt(SmallLeftBulletsNum2);
		buffer.WriteInt(BigBulletsShootCnt);
		buffer.WriteInt(BigLeftBulletCnt);
		buffer.WriteInt(YellowWarningCount);
		// The nested record writes its own 13 ints here, with no length prefix.
		RtsDmgData.Pack(buffer);
	}
	
	///
	/// 从缓冲区反序列化
	/// 
	public override S1ProtoBase UnPack(S1ProtoHeader header, ByteBuffer buffer)
	{
		// The reads mirror Pack exactly.
		CurHp = buffer.ReadUShort();
		CurPower = buffer.ReadFloat();
		CurExp = buffer.ReadInt();
		CurSmallHeatEnergy1 = buffer.ReadFloat();
		CurSmallHeatEnergy2 = buffer.ReadFloat();
		CurBigHeatEnergy = buffer.ReadFloat();
		CurSmallHeatEnergyCoolRate1 = buffer.ReadFloat();
		CurSmallHeatEnergyCoolRate2 = buffer.ReadFloat();
		CurBigHeatEnergyCoolRate = buffer.ReadFloat();
		CurSmallSpeed1 = buffer.ReadFloat();
		CurSmallSpeed2 = buffer.ReadFloat();
		CurBigSpeed = buffer.ReadFloat();
		SmallShootNum1 = buffer.ReadInt();
		SmallShootNum2 = buffer.ReadInt();
		SmallLeftBulletsNum1 = buffer.ReadInt();
		SmallLeftBulletsNum2 = buffer.ReadInt();
		BigBulletsShootCnt = buffer.ReadInt();
		BigLeftBulletCnt = buffer.ReadInt();
		YellowWarningCount = buffer.ReadInt();
		// UnPack reuses the RtsDmgData instance created at construction and overwrites it in
		// place, which is why that field is initialized where it is declared. The header is passed
		// through unchanged.
		RtsDmgData.UnPack(header, buffer);
		return this;
	}

	///
	/// 大小
	/// 
	public override int GetSize()
	{
		// 2 (ushort CurHp) + 10 floats × 4 = 40 + 8 ints × 4 = 32 + 52 for RtsDmgData = 126.
		return 126;
	}
}
