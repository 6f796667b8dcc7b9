/*
 * Carries custom controller data for one robot: robot ID and DataLen as ints, then a one-byte list
 * count and that many raw bytes.
 */
using System.Collections.Generic;
using System.ComponentModel;

///
/// /自定义控制器-CustomControlData
/// 
[Description("自定义控制器-CustomControlData")]
public class S1BattleProto2022ClientCustomControlData : S1ProtoBase
{
	///
	/// 机器人ID
	/// 
	public int RobotId;
	///
	/// 数据长度
	/// 
	public int DataLen;
	public byte DataListLen = 30;
	public List<byte> DataList = new List<byte>();
	
	///
	/// 序列化到缓冲区
	/// 
	public override void Pack(ByteBuffer buffer)
	{
		buffer.WriteInt(RobotId);
		buffer.WriteInt(DataLen);
		// The byte loop is driven by DataListLen; DataLen is sent as its own int and is not used
		// to size the list.
		buffer.WriteByte(DataListLen);
		for (byte DataListIdx=0; DataListIdx<DataListLen; DataListIdx++)
		{
			buffer.WriteByte(DataList[DataListIdx]);
		}
	}
	
	///
	/// 从缓冲区反序列化
	/// 
	public override S1ProtoBase UnPack(S1ProtoHeader header, ByteBuffer buffer)
	{
		RobotId = buffer.ReadInt();
		DataLen = buffer.ReadInt();
		// UnPack likewise sizes the list from this byte, appending DataListLen bytes to DataList.
		DataListLen = buffer.ReadByte();
		for (byte DataListIdx = 0; DataListIdx < DataListLen; DataListIdx++)
		{
			DataList.Add(buffer.ReadByte());
		}
		return this;
	}

	///
	/// 大小
	/// 
	public override int GetSize()
	{
		// 39 = int 4 + int 4 + count byte 1 + 30 data bytes, matching the default DataListLen of
		// 30.
		return 39;
	}
}
