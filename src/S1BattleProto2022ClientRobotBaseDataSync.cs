///
/// 单个机器人基础数据
/// 
public class S1BattleProto2022ClientRobotBaseDataSync : S1ProtoBase
{
	///
	/// 血量上限
	/// 
	public ushort FixHp;
	///
	/// 底盘功率上限
	/// 
	public float FixPower;
	///
	/// 小发射机构1热量上限
	/// 
	public float FixSmallHeatEnergy;
	///
	/// 小发射机构2热量上限
	/// 
	public float FixSmallHeatEnergy2;
	///
	/// 大发射机构热量上限
	/// 
	public float FixBigHeatEnergy;
	///
	/// 小发射机构1射速上限
	/// 
	public float FixSmallSpeed;
	///
	/// 小发射机构2射速上限
	/// 
	public float FixSmallSpeed2;
	///
	/// 大发射机构射速上限
	/// 
	public float FixBigSpeed;
	///
	/// 升级所需经验
	/// 
	public int FixExpUpgradeNeed;
	///
	/// 等级
	/// 
	public byte Level;
	
	///
	/// 序列化到缓冲区
	/// 
	public override void Pack(ByteBuffer buffer)
	{
		// The write order here is the wire layout. UnPack must read the fields in the same order,
		// so any field that is added, moved or retyped has to change in both methods and in
		// GetSize.
		buffer.WriteUShort(FixHp);
		buffer.WriteFloat(FixPower);
		buffer.WriteFloat(FixSmallHeatEnergy);
		buffer.WriteFloat(FixSmallHeatEnergy2);
		buffer.WriteFloat(FixBigHeatEnergy);
		buffer.WriteFloat(FixSmallSpeed);
		buffer.WriteFloat(FixSmallSpeed2);
		buffer.WriteFloat(FixBigSpeed);
		buffer.WriteInt(FixExpUpgradeNeed);
		buffer.WriteByte(Level);
	}
	
	///
	/// 从缓冲区反序列化
	/// 
	public override S1ProtoBase UnPack(S1ProtoHeader header, ByteBuffer buffer)
	{
		// The reads follow the same order as Pack; a mismatch would shift every later field.
		FixHp = buffer.ReadUShort();
		FixPower = buffer.ReadFloat();
		FixSmallHeatEnergy = buffer.ReadFloat();
		FixSmallHeatEnergy2 = buffer.ReadFloat();
		FixBigHeatEnergy = buffer.ReadFloat();
		FixSmallSpeed = buffer.ReadFloat();
		FixSmallSpeed2 = buffer.ReadFloat();
		FixBigSpeed = buffer.ReadFloat();
		FixExpUpgradeNeed = buffer.ReadInt();
		Level = buffer.ReadByte();
		return this;
	}

	///
	/// 大小
	/// 
	public override int GetSize()
	{
		// 2 (ushort FixHp) + 7 floats × 4 = 28 + 4 (int FixExpUpgradeNeed) + 1 (byte Level) = 35.
		return 35;
	}
}
