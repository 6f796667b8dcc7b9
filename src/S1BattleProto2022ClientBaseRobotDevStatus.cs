/*
 * Holds one base device status record: shell and online state, dart-target position, and sensor,
 * motor and self-check flags. Pack and UnPack walk the same eighteen fields in declaration order.
 * S1BattleProto2022ClientBaseRobotDevStatusSyncData unpacks several of these records back to back
 * from one buffer, so this record's field widths decide where each following record starts.
 */
using System.ComponentModel;

///
/// /基地信息同步客户端-BaseRobotDevStatus
/// 
[Description("基地信息同步客户端-BaseRobotDevStatus")]
public class S1BattleProto2022ClientBaseRobotDevStatus : S1ProtoBase
{
	///
	/// 基地设备外壳当前状态
	/// 
	[Description("基地设备外壳当前状态")]
	public byte ShellStatus;
	///
	/// 基地设备是否在线  1：在线  2.离线 
	/// 
	[Description("基地设备是否在线  1：在线  2.离线 ")]
	public byte Online;
	///
	/// 飞镖靶实时位置
	/// 
	[Description("飞镖靶实时位置")]
	public short DartTargetPosition;
	///
	/// 飞镖靶是否到达点位
	/// 
	[Description("飞镖靶是否到达点位")]
	public byte DartTargetIsInplace;
	///
	/// 基地护甲一号传感器 0 正常 1 异常
	/// 
	[Description("基地护甲一号传感器 0 正常 1 异常")]
	public byte BaseShellOneSensorStatus;
	///
	/// 基地护甲2号传感器
	/// 
	[Description("基地护甲2号传感器")]
	public byte BaseShellTwoSensorStatus;
	///
	/// 基地护甲3号传感器
	/// 
	[Description("基地护甲3号传感器")]
	public byte BaseShellThreeSensorStatus;
	///
	/// 飞镖靶传感器
	/// 
	[Description("飞镖靶传感器")]
	public byte BaseDartboardSensorStatus;
	///
	/// 基地护甲1号电机堵转状态 0 正常 1 异常
	/// 
	[Description("基地护甲1号电机堵转状态 0 正常 1 异常")]
	public byte BaseShellMotoOneBlockStatus;
	///
	/// 基地护甲1号电机在线状态 0 在线 1 离线
	/// 
	[Description("基地护甲1号电机在线状态 0 在线 1 离线")]
	public byte BaseShellMotoOneOnlineStatus;
	///
	/// 基地护甲2号电机堵转状态  0 正常 1 堵转
	/// 
	[Description("基地护甲2号电机堵转状态  0 正常 1 堵转")]
	public byte BaseShellMotoTwoBlockStatus;
	///
	/// 基地护甲2号电机在线状态 0 在线 1 离线
	/// 
	[Description("基地护甲2号电机在线状态 0 在线 1 离线")]
	public byte BaseShellMotoTwoOnlineStatus;
	///
	/// 基地护甲3号电机堵转状态
	/// 
	[Description("基地护甲3号电机堵转状态")]
	public byte BaseShellMotoThreeBlockStatus;
	///
	/// 基地护甲3号电机在线状态
	/// 
	[Description("基地护甲3号电机在线状态")]
	public byte BaseShellMotoThreeOnlineStatus;
	///
	/// 飞镖靶电机堵转状态
	/// 
	[Description("飞镖靶电机堵转状态")]
	public byte BaseDartboardMotoBlockStatus;
	///
	/// 飞镖靶电机在线状态
	/// 
	[Description("飞镖靶电机在线状态")]
	public byte BaseDartboardMotoOnlineStatus;
	///
	/// 基地护甲自检结果状态 0 正常 1 失败
	/// 
	[Description("基地护甲自检结果状态 0 正常 1 失败")]
	public byte BaseShellSelfcheckStatus;
	///
	/// 飞镖靶自检结果状态 0 正常 1 失败
	/// 
	[Description("飞镖靶自检结果状态 0 正常 1 失败")]
	public byte BaseDartboardSelfcheckStatus;
	
	///
	/// 序列化到缓冲区
	/// 
	public override void Pack(ByteBuffer buffer)
	{
		// Byte offsets in the record: ShellStatus 0, Online 1, DartTargetPosition 2-3,
		// DartTargetIsInplace 4, the four sensor flags 5-8.
		buffer.WriteByte(ShellStatus);
		buffer.WriteByte(Online);
		buffer.WriteShort(DartTargetPosition);
		buffer.WriteByte(DartTargetIsInplace);
		buffer.WriteByte(BaseShellOneSensorStatus);
		buffer.WriteByte(BaseShellTwoSensorStatus);
		buffer.WriteByte(BaseShellThreeSensorStatus);
		buffer.WriteByte(BaseDartboardSensorStatus);
		// Motor flags alternate block then online per motor: shell motor one at 9-10, two at
		// 11-12, three at 13-14, dart-target motor at 15-16; the two self-check results follow at
		// 17 and 18.
		buffer.WriteByte(BaseShellMotoOneBlockStatus);
		buffer.WriteByte(BaseShellMotoOneOnlineStatus);
		buffer.WriteByte(BaseShellMotoTwoBlockStatus);
		buffer.WriteByte(BaseShellMotoTwoOnlineStatus);
		buffer.WriteByte(BaseShellMotoThreeBlockStatus);
		buffer.WriteByte(BaseShellMotoThreeOnlineStatus);
		buffer.WriteByte(BaseDartboardMotoBlockStatus);
		buffer.WriteByte(BaseDartboardMotoOnlineStatus);
		buffer.WriteByte(BaseShellSelfcheckStatus);
		buffer.WriteByte(BaseDartboardSelfcheckStatus);
	}
	
	///
	/// 从缓冲区反序列化
	/// 
	public override S1ProtoBase UnPack(S1ProtoHeader header, ByteBuffer buffer)
	{
		// Must consume fields in the same order and widths as Pack; header is unused, so a nested
		// call from the sync list just takes the next 19 bytes.
		ShellStatus = buffer.ReadByte();
		Online = buffer.ReadByte();
		// The only two-byte field; reading it with a different width would misalign all fifteen
		// fields after it.
		DartTargetPosition = buffer.ReadShort();
		DartTargetIsInplace = buffer.ReadByte();
		BaseShellOneSensorStatus = buffer.ReadByte();
		BaseShellTwoSensorStatus = buffer.ReadByte();
		BaseShellThreeSensorStatus = buffer.ReadByte();
		BaseDartboardSensorStatus = buffer.ReadByte();
		BaseShellMotoOneBlockStatus = buffer.ReadByte();
		BaseShellMotoOneOnlineStatus = buffer.ReadByte();
		BaseShellMotoTwoBlockStatus = buffer.ReadByte();
		BaseShellMotoTwoOnlineStatus = buffer.ReadByte();
		BaseShellMotoThreeBlockStatus = buffer.ReadByte();
		BaseShellMotoThreeOnlineStatus = buffer.ReadByte();
		BaseDartboardMotoBlockStatus = buffer.ReadByte();
		BaseDartboardMotoOnlineStatus = buffer.ReadByte();
		BaseShellSelfcheckStatus = buffer.ReadByte();
		BaseDartboardSelfcheckStatus = buffer.ReadByte();
		return this;
	}

	///
	/// 大小
	/// 
	public override int GetSize()
	{
		// 19 = seventeen byte fields + one 2-byte short.
		return 19;
	}
}
