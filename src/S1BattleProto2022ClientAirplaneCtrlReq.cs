/// <summary>
/// Carries a drone ID and an operation code as two bytes. UnPack reads each byte only while
/// header.dataLen covers the running byte count, so a shorter payload leaves later fields at their
/// default of 0; GetSize is 2.
/// </summary>
public class S1BattleProto2022ClientAirplaneCtrlReq : S1ProtoBase
{
	///
	/// 无人机ID
	/// 
	public byte robotid;
	///
	/// 无人机操作码1-请求驾驶无人机 2-请求第一视角
	/// 
	public byte controlCode;
	
	///
	/// 序列化到缓冲区
	/// 
	public override void Pack(ByteBuffer buffer)
	{
		buffer.WriteByte(robotid);
		buffer.WriteByte(controlCode);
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
		unpackSize += 1;
		if (header.dataLen >= unpackSize) { robotid = buffer.ReadByte(); }
		///
		/// 向前兼容代码
		/// 根据增减的协议字段进行修改
		/// 
		unpackSize += 1;
		if (header.dataLen >= unpackSize) { controlCode = buffer.ReadByte(); }
		return this;
	}

	///
	/// 大小
	/// 
	public override int GetSize()
	{
		return 2;
	}
}
