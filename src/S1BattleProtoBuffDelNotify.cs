///
/// 角色删除Buff通知
/// 
public class S1BattleProtoBuffDelNotify : S1ProtoBase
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
	/// 序列化到缓冲区
	/// 
	public override void Pack(ByteBuffer buffer)
	{
		// Only the two 8-byte ids are sent, player_uid first, for the 16 bytes GetSize reports.
		buffer.WriteULong(player_uid);
		buffer.WriteULong(buff_uid);
	}
	
	///
	/// 从缓冲区反序列化
	/// 
	public override S1ProtoBase UnPack(S1ProtoHeader header, ByteBuffer buffer)
	{
		// Reads in the same order as Pack, so swapping either side swaps the two ids.
		player_uid = buffer.ReadULong();
		buff_uid = buffer.ReadULong();
		return this;
	}

	///
	/// 大小
	/// 
	public override int GetSize()
	{
		return 16;
	}
}
