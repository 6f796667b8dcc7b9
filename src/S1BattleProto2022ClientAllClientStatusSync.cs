/*
 * Sends a status byte list: a one-byte count followed by that many bytes. Pack trusts listlength,
 * so status must already hold at least that many entries or indexing throws; UnPack appends the
 * read bytes to status.
 */
using System.Collections.Generic;
using System.ComponentModel;

///
/// 【134-ClientStatusSyncReq】 ServerUI登陆时，同步所有客户端的状态 AllClientStatusSync
/// 
[Description("/ServerUI登陆时，同步所有客户端的状态 AllClientStatusSync")]
public class S1BattleProto2022ClientAllClientStatusSync : S1ProtoBase
{
	///
	/// 列表长度
	/// 
	public byte listlength = 14;
	///
	/// 14个工兵1个无人机
	/// 
	public List<byte> status = new List<byte>();
	
	///
	/// 序列化到缓冲区
	/// 
	public override void Pack(ByteBuffer buffer)
	{
		buffer.WriteByte(listlength);
		for (int j=0; j<listlength; j++)
		{
			buffer.WriteByte(status[j]);
		}
	}
	
	///
	/// 从缓冲区反序列化
	/// 
	public override S1ProtoBase UnPack(S1ProtoHeader header, ByteBuffer buffer)
	{
		listlength = buffer.ReadByte();
		for (int i = 0; i < listlength; i++)
		{
			status.Add(buffer.ReadByte());
		}
		return this;
	}

	///
	/// 大小
	/// 
	public override int GetSize()
	{
		// 15 = count byte + 14 status bytes, matching the default listlength; it does not follow a
		// different count.
		return 15;
	}
}
