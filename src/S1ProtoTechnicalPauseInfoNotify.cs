///
/// 技术暂停信息通知
/// 
public class S1ProtoTechnicalPauseInfoNotify : S1ProtoBase
{
	///
	/// 暂停类型 0:无 1:官方技术暂停 2:2分钟队伍暂停 3:3分钟队伍暂停
	/// 
	public byte PauseTimeType;
	///
	/// 暂停方 0:红 1:蓝
	/// 
	public int PauseSide;
	///
	/// 已暂停时长
	/// 
	public float PausedDuration;
	///
	/// 红方剩余短暂停次数
	/// 
	public byte RedShortPauseLeftCount;
	///
	/// 红方剩余长暂停次数
	/// 
	public byte RedLongPauseLeftCount;
	///
	/// 蓝方剩余短暂停次数
	/// 
	public byte BlueShortPauseLeftCount;
	///
	/// 蓝方剩余长暂停次数
	/// 
	public byte BlueLongPauseLeftCount;
	
	///
	/// 序列化到缓冲区
	/// 
	public override void Pack(ByteBuffer buffer)
	{
		buffer.WriteByte(PauseTimeType);
		// PauseSide is written as a 4-byte int between the byte PauseTimeType and the float, so
		// the reader must take the same width.
		buffer.WriteInt(PauseSide);
		buffer.WriteFloat(PausedDuration);
		// The four remaining counts are single bytes, red before blue and short before long.
		buffer.WriteByte(RedShortPauseLeftCount);
		buffer.WriteByte(RedLongPauseLeftCount);
		buffer.WriteByte(BlueShortPauseLeftCount);
		buffer.WriteByte(BlueLongPauseLeftCount);
	}
	
	///
	/// 从缓冲区反序列化
	/// 
	public override S1ProtoBase UnPack(S1ProtoHeader header, ByteBuffer buffer)
	{
		// Reads in the same order as Pack; a swap here shifts every later field.
		PauseTimeType = buffer.ReadByte();
		PauseSide = buffer.ReadInt();
		PausedDuration = buffer.ReadFloat();
		RedShortPauseLeftCount = buffer.ReadByte();
		RedLongPauseLeftCount = buffer.ReadByte();
		BlueShortPauseLeftCount = buffer.ReadByte();
		BlueLongPauseLeftCount = buffer.ReadByte();
		return this;
	}

	///
	/// 大小
	/// 
	public override int GetSize()
	{
		// 1 + 4 + 4 + 4 × 1 = 13 bytes.
		return 13;
	}
}
