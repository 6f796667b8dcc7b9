///
/// 角色增加Buff通知
/// 
public class S1BattleProtoBuffAddNotify : S1ProtoBase
{
	///
	/// 角色ID
	/// 
	public ulong player_uid;
	///
	/// Buff实例ID
	/// 
	public ulong buff_uid;
	///
	/// Buff模板ID
	/// 
	public uint buff_tid;
	///
	/// Buff等级
	/// 
	public uint buff_level;
	///
	/// 是否显示 1:显示
	/// 
	public byte buff_visible;
	///
	/// 总时长，-1为无时限
	/// 
	public float buff_max_time;
	///
	/// 剩余时长
	/// 
	public float buff_left_time;
	///
	/// 参数，逗号分隔
	/// 
	[Length("S1Common.Buff_Len_128")]
	public string msg_params;
	
	///
	/// 序列化到缓冲区
	/// 
	public override void Pack(ByteBuffer buffer)
	{
		// Body layout is two 8-byte ulongs, two 4-byte uints, one byte, two floats and a 128-byte
		// string: 8 + 8 + 4 + 4 + 1 + 4 + 4 + 128 = 161, the value GetSize returns.
		buffer.WriteULong(player_uid);
		buffer.WriteULong(buff_uid);
		buffer.WriteUInt(buff_tid);
		buffer.WriteUInt(buff_level);
		buffer.WriteByte(buff_visible);
		buffer.WriteFloat(buff_max_time);
		buffer.WriteFloat(buff_left_time);
		// S1BattleProtoBuffModifyNotify inherits this Pack, UnPack and GetSize, so any change to
		// this layout changes the modify message too.
		buffer.WriteString(msg_params, 128);
	}
	
	///
	/// 从缓冲区反序列化
	/// 
	public override S1ProtoBase UnPack(S1ProtoHeader header, ByteBuffer buffer)
	{
		// Fields come back in the order Pack wrote them.
		player_uid = buffer.ReadULong();
		buff_uid = buffer.ReadULong();
		buff_tid = buffer.ReadUInt();
		buff_level = buffer.ReadUInt();
		buff_visible = buffer.ReadByte();
		buff_max_time = buffer.ReadFloat();
		buff_left_time = buffer.ReadFloat();
		msg_params = buffer.ReadString(128);
		return this;
	}

	///
	/// 大小
	/// 
	public override int GetSize()
	{
		return 161;
	}
}
