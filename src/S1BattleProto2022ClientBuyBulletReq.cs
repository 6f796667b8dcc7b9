///
/// 【286-CMD_SbuyBulletReq】
/// 
public class S1BattleProto2022ClientBuyBulletReq : S1ProtoBase
{
	///
	/// 购买类型：0平衡步兵17mm发弹丸，1常规步兵17mm发弹丸，2常规步兵42mm发弹丸，3:无人机机载机枪17mm 
	/// 
	public byte type;
	///
	/// 购买子弹发数：50
	/// 
	public byte count;
	
	///
	/// 序列化到缓冲区
	/// 
	public override void Pack(ByteBuffer buffer)
	{
		buffer.WriteByte(type);
		buffer.WriteByte(count);
	}
	
	///
	/// 从缓冲区反序列化
	/// 
	public override S1ProtoBase UnPack(S1ProtoHeader header, ByteBuffer buffer)
	{
		///
		/// 向前兼容代码
		/// 不可修改和删除
		/// 
		uint unpackSize = 0;
		// unpackSize is the total byte count a field needs; type is read only once dataLen reaches
		// 1.
		unpackSize += 1;
		if (header.dataLen >= unpackSize) { type = buffer.ReadByte(); }
		///
		/// 向前兼容代码
		/// 根据增减的协议字段进行修改
		/// 
		unpackSize += 1;
		// Example: a payload with dataLen 1 sets type and leaves count at its default 0 without
		// reading any further byte.
		if (header.dataLen >= unpackSize) { count = buffer.ReadByte(); }
		return this;
	}

	///
	/// 大小
	/// 
	public override int GetSize()
	{
		// 2 = type byte + count byte, which is also the dataLen needed to fill both fields.
		return 2;
	}
}
