///
/// 登录请求
/// 
public class S1ProtoLoginReq : S1ProtoBase
{
	///
	/// 账号
	/// 
	[Length("S1Common.Buff_Len_128")]
	public string account;
	///
	/// 密码
	/// 
	[Length("S1Common.Buff_Len_128")]
	public string password;
	///
	/// 版本号
	/// 
	public float version;
	///
	/// 客户端类型
	/// 
	public uint tid;
	///
	/// 队伍ID
	/// 
	public uint teamid;
	
	///
	/// 序列化到缓冲区
	/// 
	public override void Pack(ByteBuffer buffer)
	{
		// account and password each take a 128-byte field, ahead of the three 4-byte numbers.
		buffer.WriteString(account, 128);
		buffer.WriteString(password, 128);
		buffer.WriteFloat(version);
		buffer.WriteUInt(tid);
		buffer.WriteUInt(teamid);
	}
	
	///
	/// 从缓冲区反序列化
	/// 
	public override S1ProtoBase UnPack(S1ProtoHeader header, ByteBuffer buffer)
	{
		account = buffer.ReadString(128);
		password = buffer.ReadString(128);
		version = buffer.ReadFloat();
		tid = buffer.ReadUInt();
		teamid = buffer.ReadUInt();
		return this;
	}

	///
	/// 大小
	/// 
	public override int GetSize()
	{
		// 128 + 128 + 4 + 4 + 4 = 268. Changing either string width means changing Pack, UnPack
		// and this total together.
		return 268;
	}
}
