///
/// 【269-CMD_eco_notify】
/// 
public class S1BattleProto2022ClientEconomyNotify : S1ProtoBase
{
	///
	/// 收到通知的客户端ID
	/// 
	public byte clientid;
	///
	/// 金币增减类型：0-购买子弹 1-效果加成时间结束回退之前金币数 2-战胜金币节省奖励 3-复活奖励话费 4-联盟赛远程兑换子弹
	/// 
	public int type;
	///
	/// 增减的金币数目（相对值）
	/// 
	public int money;
	
	///
	/// 序列化到缓冲区
	/// 
	public override void Pack(ByteBuffer buffer)
	{
		// Wire order is clientid as one byte, then type and money as 4-byte ints.
		buffer.WriteByte(clientid);
		buffer.WriteInt(type);
		buffer.WriteInt(money);
	}
	
	///
	/// 从缓冲区反序列化
	/// 
	public override S1ProtoBase UnPack(S1ProtoHeader header, ByteBuffer buffer)
	{
		// Reads in the same order as Pack, without checking header.dataLen.
		clientid = buffer.ReadByte();
		type = buffer.ReadInt();
		money = buffer.ReadInt();
		return this;
	}

	///
	/// 大小
	/// 
	public override int GetSize()
	{
		// 9 = byte 1 + int 4 + int 4.
		return 9;
	}
}
