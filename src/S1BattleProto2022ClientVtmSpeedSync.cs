///
/// 机器人速度比例通知
/// 
public class S1BattleProto2022ClientVtmSpeedSync : S1ProtoBase
{
	///
	/// 机器人ID
	/// 
	public byte clientid;
	///
	/// 当前频点
	/// 
	public int current_freq;
	///
	/// 图传是否连接
	/// 
	public int tx_connect;
	///
	/// 当前速率
	/// 
	public int current_speed_rate;
	///
	/// 当前发射端温度
	/// 
	public int current_tx_temperature;
	
	///
	/// 序列化到缓冲区
	/// 
	public override void Pack(ByteBuffer buffer)
	{
		// clientid takes one byte and the four ints follow it directly, giving 1 + 4 × 4 = 17, the
		// value GetSize returns.
		buffer.WriteByte(clientid);
		buffer.WriteInt(current_freq);
		buffer.WriteInt(tx_connect);
		buffer.WriteInt(current_speed_rate);
		buffer.WriteInt(current_tx_temperature);
	}
	
	///
	/// 从缓冲区反序列化
	/// 
	public override S1ProtoBase UnPack(S1ProtoHeader header, ByteBuffer buffer)
	{
		// Reads in the order Pack writes; reordering either side shifts every later int by the
		// width of the moved field.
		clientid = buffer.ReadByte();
		current_freq = buffer.ReadInt();
		tx_connect = buffer.ReadInt();
		current_speed_rate = buffer.ReadInt();
		current_tx_temperature = buffer.ReadInt();
		return this;
	}

	///
	/// 大小
	/// 
	public override int GetSize()
	{
		return 17;
	}
}
