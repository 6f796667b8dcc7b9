/*
 * Match progress as a 4-byte int followed by a one-byte pause flag, packed and unpacked in that
 * order.
 */
using System.ComponentModel;

///
/// /比赛当前进程-CurrentProgress
/// 
[Description("比赛当前进程-CurrentProgress")]
public class S1BattleProto2022ClientCurrentProgress : S1ProtoBase
{
	///
	/// 当前进程
	/// 
	public int CurProgress;
	///
	/// 当前是否暂停
	/// 
	public byte IsPaused;
	
	///
	/// 序列化到缓冲区
	/// 
	public override void Pack(ByteBuffer buffer)
	{
		buffer.WriteInt(CurProgress);
		buffer.WriteByte(IsPaused);
	}
	
	///
	/// 从缓冲区反序列化
	/// 
	public override S1ProtoBase UnPack(S1ProtoHeader header, ByteBuffer buffer)
	{
		CurProgress = buffer.ReadInt();
		IsPaused = buffer.ReadByte();
		return this;
	}

	///
	/// 大小
	/// 
	public override int GetSize()
	{
		// 5 = int 4 + byte 1.
		return 5;
	}
}
