///
/// 【261-CMD_SbuyBulletAck】
/// 
public class S1BattleProto2022ClientBuyBulletAck : S1ProtoBase
{
	///
	/// 【0正常购买， -1金币不足，-2不在补给区，-3剩余子弹数高于要求值，其余：未知原因购买失败】
	/// 
	public int result;
	
	///
	/// 序列化到缓冲区
	/// 
	public override void Pack(ByteBuffer buffer)
	{
		// The whole payload is this single int result code.
		buffer.WriteInt(result);
	}
	
	///
	/// 从缓冲区反序列化
	/// 
	public override S1ProtoBase UnPack(S1ProtoHeader header, ByteBuffer buffer)
	{
		// Read unconditionally; header.dataLen is not checked here.
		result = buffer.ReadInt();
		return this;
	}

	///
	/// 大小
	/// 
	public override int GetSize()
	{
		// 4 = one int.
		return 4;
	}
}
