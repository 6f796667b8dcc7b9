/*
 * Two-byte message with the match progress value and a pause flag, packed and unpacked in that
 * order.
 */
using System.ComponentModel;

///
/// 【266-F_ClientReception_BattleFirstData】 客户端协议-BattleFirstData
/// 
[Description("客户端协议-BattleFirstData")]
public class S1BattleProto2022ClientBattleFirstData : S1ProtoBase
{
	///
	/// 比赛内容
	/// 
	public byte progress;
	///
	/// 是否暂停
	/// 
	public byte isPaused;
	
	///
	/// 序列化到缓冲区
	/// 
	public override void Pack(ByteBuffer buffer)
	{
		buffer.WriteByte(progress);
		buffer.WriteByte(isPaused);
	}
	
	///
	/// 从缓冲区反序列化
	/// 
	public override S1ProtoBase UnPack(S1ProtoHeader header, ByteBuffer buffer)
	{
		progress = buffer.ReadByte();
		isPaused = buffer.ReadByte();
		return this;
	}

	///
	/// 大小
	/// 
	public override int GetSize()
	{
		// 2 = progress byte + isPaused byte.
		return 2;
	}
}
