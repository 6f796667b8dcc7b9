/*
 * Carries one drone's status snapshot: ID, energy, firing flag, ammunition and cooldown values.
 * Pack writes the eleven fields in a fixed order and UnPack reads them back in exactly that order,
 * so both methods and GetSize must change together.
 */
using System.ComponentModel;

///
/// 【137-AirplaneStatusNotify】 无人机状态协议-客户端
/// 
[Description("无人机状态协议-客户端   137-AirplaneStatusNotify")]
public class S1BattleProto2022AirplaneStatusNotify : S1ProtoBase
{
	///
	/// 无人机id
	/// 
	public byte robotid;
	///
	/// 无人机能量值
	/// 
	public int energy;
	///
	/// 最近20ms是否开火1是0否
	/// 
	public byte isFire;
	///
	/// 当前子弹数
	/// 
	public short curbullet;
	///
	/// 最大子弹数
	/// 
	public short maxbullet;
	///
	/// 射击时间限制
	/// 
	public float curshoottime;
	///
	/// 射速限制
	/// 
	public float fixshoottime;
	///
	/// 射速冷却时间
	/// 
	public float cdleft;
	///
	/// 冷却次数还剩几次
	/// 
	public ushort countleft;
	///
	/// 再次刷新冷却花费
	/// 
	public int cdrefreshcost;
	///
	/// 是否处于冷却
	/// 
	public byte isincd;
	
	///
	/// 序列化到缓冲区
	/// 
	public override void Pack(ByteBuffer buffer)
	{
		// This order is the wire layout; moving or inserting a field shifts every later field for
		// the reader.
		buffer.WriteByte(robotid);
		buffer.WriteInt(energy);
		buffer.WriteByte(isFire);
		buffer.WriteShort(curbullet);
		buffer.WriteShort(maxbullet);
		buffer.WriteFloat(curshoottime);
		buffer.WriteFloat(fixshoottime);
		buffer.WriteFloat(cdleft);
		buffer.WriteUShort(countleft);
		buffer.WriteInt(cdrefreshcost);
		buffer.WriteByte(isincd);
	}
	
	///
	/// 从缓冲区反序列化
	/// 
	public override S1ProtoBase UnPack(S1ProtoHeader header, ByteBuffer buffer)
	{
		// Reads the full record unconditionally; header is not consulted.
		robotid = buffer.ReadByte();
		energy = buffer.ReadInt();
		isFire = buffer.ReadByte();
		curbullet = buffer.ReadShort();
		maxbullet = buffer.ReadShort();
		curshoottime = buffer.ReadFloat();
		fixshoottime = buffer.ReadFloat();
		cdleft = buffer.ReadFloat();
		countleft = buffer.ReadUShort();
		cdrefreshcost = buffer.ReadInt();
		isincd = buffer.ReadByte();
		return this;
	}

	///
	/// 大小
	/// 
	public override int GetSize()
	{
		// 29 = byte 1 + int 4 + byte 1 + two shorts 4 + three floats 12 + ushort 2 + int 4 + byte
		// 1.
		return 29;
	}
}
