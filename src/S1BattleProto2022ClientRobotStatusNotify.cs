///
/// 机器人阵亡、复活通知
/// 
public class S1BattleProto2022ClientRobotStatusNotify : S1ProtoBase
{
	///
	/// 机器人ID
	/// 
	public byte RobotUserId;
	///
	/// 是否连接 1:是
	/// 
	public byte ConnState;
	///
	/// 是否加入 1:是
	/// 
	public byte JoinState;
	///
	/// 是否存活 1:是
	/// 
	public byte SurvivalState;
	///
	/// 是否可由客户端复活 1:是
	/// 
	public byte IsCanReliveByClient;
	///
	/// 阵亡原因
	/// 
	public byte DeathSubState;
	///
	/// 模块是否在线 1:是
	/// 
	public byte ModuleOnline;
	///
	/// 电量低 1:是
	/// 
	public byte BatteryLow;
	///
	/// WIFI信号弱 1:是
	/// 
	public byte WifiWeak;
	///
	/// ID冲突 1:是
	/// 
	public byte IdConflict;
	
	///
	/// 序列化到缓冲区
	/// 
	public override void Pack(ByteBuffer buffer)
	{
		// Each of the ten fields is one raw byte, in this order. DeathSubState sits on the wire
		// between IsCanReliveByClient and ModuleOnline. The flags stay the 0/1 bytes the server
		// sent; this class does not turn them into bools.
		buffer.WriteByte(RobotUserId);
		buffer.WriteByte(ConnState);
		buffer.WriteByte(JoinState);
		buffer.WriteByte(SurvivalState);
		buffer.WriteByte(IsCanReliveByClient);
		buffer.WriteByte(DeathSubState);
		buffer.WriteByte(ModuleOnline);
		buffer.WriteByte(BatteryLow);
		buffer.WriteByte(WifiWeak);
		buffer.WriteByte(IdConflict);
	}
	
	///
	/// 从缓冲区反序列化
	/// 
	public override S1ProtoBase UnPack(S1ProtoHeader header, ByteBuffer buffer)
	{
		// The read order must match Pack byte for byte, because the fields have no tags.
		RobotUserId = buffer.ReadByte();
		ConnState = buffer.ReadByte();
		JoinState = buffer.ReadByte();
		SurvivalState = buffer.ReadByte();
		IsCanReliveByClient = buffer.ReadByte();
		DeathSubState = buffer.ReadByte();
		ModuleOnline = buffer.ReadByte();
		BatteryLow = buffer.ReadByte();
		WifiWeak = buffer.ReadByte();
		IdConflict = buffer.ReadByte();
		return this;
	}

	///
	/// 大小
	/// 
	public override int GetSize()
	{
		// Ten single-byte fields, so 10.
		return 10;
	}
}
