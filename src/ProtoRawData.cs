/*
 * Binary messages for the battle protocol. Each class derives from S1ProtoBase and overrides three
 * methods: Pack writes its fields into a ByteBuffer, UnPack reads the same fields back into the
 * instance and returns it, and GetSize reports the encoded length in bytes. Pack and UnPack walk
 * the fields in the same order with the same widths, because the stream carries no field tags and
 * both sides must agree on the layout. Variable-length parts are preceded by a count field, which
 * is written or read before the loop over the elements. Container messages delegate to nested
 * message classes and create a fresh nested instance per element in UnPack, passing the header
 * through. Several GetSize overrides return literal totals worked out for the default counts
 * instead of summing live values.
 */
using System.ComponentModel;
using System.Collections.Generic;


	#region
		/// <summary>
		/// Fixed 10-byte message made of two single-byte fields followed by two floats.
		/// </summary>
		[Description("子弹发射-WeaponFireNotify")]
		public class S1BattleProto2022ClientWeaponFireNotify : S1ProtoBase
		{
			public byte robotid; // 机器人ID
			public byte bullet_type; // 子弹类型 0: 17mm子弹 1: 42mm子弹
			public float speed; // 弹丸射速
			public float angle; // 弹丸射角
		
			/// <summary>
			/// 打包
			/// </summary>
			/// <param name="buffer"></param>
			public override void Pack(ByteBuffer buffer)
			{
				// This write order is the wire layout. UnPack reads the same four fields in the
				// same order, so inserting or reordering a field must be done here, in UnPack and
				// in GetSize together.
				buffer.WriteByte(robotid);
				buffer.WriteByte(bullet_type);
				buffer.WriteFloat(speed);
				buffer.WriteFloat(angle);
			}

			/// <summary>
			/// 解包
			/// </summary>
			/// <param name="header"></param>
			/// <param name="buffer"></param>
			/// <returns></returns>
			public override S1ProtoBase UnPack(S1ProtoHeader header, ByteBuffer buffer)
			{
				// Reads overwrite the fields of this instance, and the same object is returned, so
				// the caller gets back the receiver itself.
				robotid = buffer.ReadByte();
				bullet_type = buffer.ReadByte();
				speed = buffer.ReadFloat();
				angle = buffer.ReadFloat();
				return this;
			}
			/// <summary>
			/// 获取字节大小
			/// </summary>
			/// <returns></returns>
			public override int GetSize()
			{
				// 1 + 1 + 4 + 4 = 10 bytes, matching the four writes in Pack.
				return sizeof(byte) + sizeof(byte) + sizeof(float) + sizeof(float);
			}
		}
	#endregion
	#region
		/// <summary>
		/// Two-byte message carrying a rune identifier and its state code.
		/// </summary>
		[Description("能量机关状态切换通知-RuneNotify")]
		public class S1BattleProto2022EnergyStateChangeNotify : S1ProtoBase
		{
			public byte runeId; // 能量机关ID 
			public byte state; // 0: BREAKING 1: READY 
		
			/// <summary>
			/// 打包
			/// </summary>
			/// <param name="buffer"></param>
			public override void Pack(ByteBuffer buffer)
			{
				// The identifier goes before the state, and UnPack relies on this order.
				buffer.WriteByte(runeId);
				buffer.WriteByte(state);
			}

			/// <summary>
			/// 解包
			/// </summary>
			/// <param name="header"></param>
			/// <param name="buffer"></param>
			/// <returns></returns>
			public override S1ProtoBase UnPack(S1ProtoHeader header, ByteBuffer buffer)
			{
				runeId = buffer.ReadByte();
				state = buffer.ReadByte();
				return this;
			}
			/// <summary>
			/// 获取字节大小
			/// </summary>
			/// <returns></returns>
			public override int GetSize()
			{
				// 2 bytes in total, one per field.
				return sizeof(byte) + sizeof(byte);
			}
		}
	#endregion
	#region
		/// <summary>
		/// Fourteen single-byte fields with no count prefix, so the whole message is a flat 14-byte
		/// record.
		/// </summary>
		[Description("能量机关状态同步-RuneSync")]
		public class S1BattleProto2022EnergyStateSync : S1ProtoBase
		{
			public byte runeId; // 能量机关ID 
			public byte connect; // 能量机关是否在线
			public byte state; // 状态
			public byte round; // 小能量机关已经击打轮数
			public byte time; // 能量机关状态倒计时 
			public byte error; // 0：设备正常，非0表示有设备异常 
			/// <summary>
			/// armor0 through armor5 are six separate bytes written one after another instead of a
			/// list, so no length prefix precedes them.
			/// </summary>
			public byte armor0;
			public byte armor1;
			public byte armor2;
			public byte armor3;
			public byte armor4;
			public byte armor5;
			public byte motor;
			public byte availble_countdown;
		
			/// <summary>
			/// 打包
			/// </summary>
			/// <param name="buffer"></param>
			public override void Pack(ByteBuffer buffer)
			{
				// The order of these writes fixes the byte offsets: runeId is at offset 0, connect
				// at 1, and so on up to availble_countdown at 13.
				buffer.WriteByte(runeId);
				buffer.WriteByte(connect);
				buffer.WriteByte(state);
				buffer.WriteByte(round);
				buffer.WriteByte(time);
				buffer.WriteByte(error);
				buffer.WriteByte(armor0);
				buffer.WriteByte(armor1);
				buffer.WriteByte(armor2);
				buffer.WriteByte(armor3);
				buffer.WriteByte(armor4);
				buffer.WriteByte(armor5);
				buffer.WriteByte(motor);
				buffer.WriteByte(availble_countdown);
			}

			/// <summary>
			/// 解包
			/// </summary>
			/// <param name="header"></param>
			/// <param name="buffer"></param>
			/// <returns></returns>
			public override S1ProtoBase UnPack(S1ProtoHeader header, ByteBuffer buffer)
			{
				// Mirrors Pack field for field. A missing or extra read here would shift every
				// later field by one byte.
				runeId = buffer.ReadByte();
				connect = buffer.ReadByte();
				state = buffer.ReadByte();
				round = buffer.ReadByte();
				time = buffer.ReadByte();
				error = buffer.ReadByte();
				armor0 = buffer.ReadByte();
				armor1 = buffer.ReadByte();
				armor2 = buffer.ReadByte();
				armor3 = buffer.ReadByte();
				armor4 = buffer.ReadByte();
				armor5 = buffer.ReadByte();
				motor = buffer.ReadByte();
				availble_countdown = buffer.ReadByte();
				return this;
			}
			/// <summary>
			/// 获取字节大小
			/// </summary>
			/// <returns></returns>
			public override int GetSize()
			{
				// Fourteen sizeof(byte) terms, summing to 14.
				return sizeof(byte) + sizeof(byte) + sizeof(byte) + sizeof(byte) + sizeof(byte) + sizeof(byte) + sizeof(byte) + sizeof(byte) + sizeof(byte) + sizeof(byte) + sizeof(byte) + sizeof(byte) + sizeof(byte) + sizeof(byte);
			}
		}
	#endregion
	#region
		/// <summary>
		/// Message with one leading byte and three byte lists, each list preceded by its own
		/// one-byte count.
		/// </summary>
		[Description("机械爪矿石信息-GripperStateNotify")]
		public class S1BattleProto2022GripperStateNotify : S1ProtoBase
		{
			public byte IsConnect; // 设备是否在线
			/// <summary>
			/// Count written before the IsHasMineralsList entries, defaulting to 5. Pack indexes
			/// the list up to this count, so the list must hold at least that many items or the
			/// List indexer throws ArgumentOutOfRangeException.
			/// </summary>
			public byte IsHasMineralsListLen = 5; 
			public List<byte> IsHasMineralsList = new List<byte>(); // 是否有矿石 
			/// <summary>
			/// The same rule applies to ErrorsList: it needs at least ErrorsListLen entries before
			/// Pack runs.
			/// </summary>
			public byte ErrorsListLen = 5; 
			public List<byte> ErrorsList = new List<byte>(); // 爪子状态
			/// <summary>
			/// Count paired with the GripperStates list. The two names differ, so they are tied
			/// together only by their position in Pack and UnPack.
			/// </summary>
			public byte GrippersStatesListLen = 5; 
			public List<byte> GripperStates = new List<byte>(); // 各个夹爪状态 
		
			/// <summary>
			/// 打包
			/// </summary>
			/// <param name="buffer"></param>
			public override void Pack(ByteBuffer buffer)
			{
				// Only the first Len entries of each list are sent, and any extra entries are left
				// out.
				buffer.WriteByte(IsConnect);
				buffer.WriteByte(IsHasMineralsListLen);
				for (int i = 0; i < IsHasMineralsListLen; ++i)
				{
					buffer.WriteByte(IsHasMineralsList[i]);
				}
				buffer.WriteByte(ErrorsListLen);
				for (int i = 0; i < ErrorsListLen; ++i)
				{
					buffer.WriteByte(ErrorsList[i]);
				}
				buffer.WriteByte(GrippersStatesListLen);
				for (int i = 0; i < GrippersStatesListLen; ++i)
				{
					buffer.WriteByte(GripperStates[i]);
				}
			}

			/// <summary>
			/// 解包
			/// </summary>
			/// <param name="header"></param>
			/// <param name="buffer"></param>
			/// <returns></returns>
			public override S1ProtoBase UnPack(S1ProtoHeader header, ByteBuffer buffer)
			{
				// Each count is read from the stream and replaces the default before its loop, so
				// any count from 0 to 255 is accepted. A count of 0 means no reads for that list.
				IsConnect = buffer.ReadByte();
				IsHasMineralsListLen = buffer.ReadByte();
				for (int i = 0; i < IsHasMineralsListLen; ++i)
				{
					// Decoded bytes are appended with Add, so any entries already in the list stay
					// ahead of them.
					IsHasMineralsList.Add(buffer.ReadByte());
				}
				ErrorsListLen = buffer.ReadByte();
				for (int i = 0; i < ErrorsListLen; ++i)
				{
					ErrorsList.Add(buffer.ReadByte());
				}
				GrippersStatesListLen = buffer.ReadByte();
				for (int i = 0; i < GrippersStatesListLen; ++i)
				{
					GripperStates.Add(buffer.ReadByte());
				}
				return this;
			}
			/// <summary>
			/// 获取字节大小
			/// </summary>
			/// <returns></returns>
			public override int GetSize()
			{
				// Literal size for the default counts: 1 for IsConnect plus three times (1 count
				// byte + 5 entries), which is 1 + 18 = 19.
				return 19;
			}
		}
	#endregion
	#region
		/// <summary>
		/// Map-marker message with a one-byte, count-prefixed list of robot ids inside an otherwise
		/// fixed layout.
		/// </summary>
		[Description("客户端小地图标点-MapClickInfoNotify")]
		public class S1BattleProto2022MapClickInfoNotify : S1ProtoBase
		{
			[Description("发送消息的队伍ID")]          public byte TeamId;
			[Description("1.发送给所有客户端  0：发送给指定客户端")]          public byte isSendAll;
			/// <summary>
			/// The Description is attached to the count field, and the ids themselves are in
			/// robotidList. Pack indexes that list up to this count, default 6, so it must hold at
			/// least that many ids.
			/// </summary>
			[Description("发送给制定客户端的机器人ID")] public byte robotidListLen = 6; 
			public List<byte> robotidList = new List<byte>();
			[Description("标记类型 1：攻击  2:防御  3：警戒  4.自定义")]          public byte mode;
			[Description("标定的敌人ID")]          public byte enemy_id;
			[Description("自定义图标的ASCII 码")]          public byte ascii;
			[Description("标记模式 1：地图  2:敌方机器人")]          public byte type;
			[Description("屏幕坐标x")]          public ushort screen_x;
			public ushort screen_y;
			[Description("地图坐标x")]          public float map_x;
			public float map_y;
		
			/// <summary>
			/// 打包
			/// </summary>
			/// <param name="buffer"></param>
			public override void Pack(ByteBuffer buffer)
			{
				buffer.WriteByte(TeamId);
				buffer.WriteByte(isSendAll);
				// The count goes out before the ids, so the reader knows how many bytes belong to
				// the list before mode and the later fields begin.
				buffer.WriteByte(robotidListLen);
				for (int i = 0; i < robotidListLen; ++i)
				{
					buffer.WriteByte(robotidList[i]);
				}
				buffer.WriteByte(mode);
				buffer.WriteByte(enemy_id);
				buffer.WriteByte(ascii);
				buffer.WriteByte(type);
				// Screen coordinates take two bytes each and map coordinates four bytes each,
				// matching the ushort and float field types.
				buffer.WriteUShort(screen_x);
				buffer.WriteUShort(screen_y);
				buffer.WriteFloat(map_x);
				buffer.WriteFloat(map_y);
			}

			/// <summary>
			/// 解包
			/// </summary>
			/// <param name="header"></param>
			/// <param name="buffer"></param>
			/// <returns></returns>
			public override S1ProtoBase UnPack(S1ProtoHeader header, ByteBuffer buffer)
			{
				TeamId = buffer.ReadByte();
				isSendAll = buffer.ReadByte();
				// A received count other than 6 moves every later field to a different offset.
				// UnPack follows that shift because it reads the count before the ids.
				robotidListLen = buffer.ReadByte();
				for (int i = 0; i < robotidListLen; ++i)
				{
					robotidList.Add(buffer.ReadByte());
				}
				mode = buffer.ReadByte();
				enemy_id = buffer.ReadByte();
				ascii = buffer.ReadByte();
				type = buffer.ReadByte();
				screen_x = buffer.ReadUShort();
				screen_y = buffer.ReadUShort();
				map_x = buffer.ReadFloat();
				map_y = buffer.ReadFloat();
				return this;
			}
			/// <summary>
			/// 获取字节大小
			/// </summary>
			/// <returns></returns>
			public override int GetSize()
			{
				// Literal size for the default count of 6: 1 + 1 + 1 + 6 + 4 single bytes + 2 + 2
				// + 4 + 4 = 25.
				return 25;
			}
		}
	#endregion
	#region
		/// <summary>
		/// Relogin snapshot: an 8-byte role_s0id followed by buff_count records, each record built
		/// from the same index across six parallel lists.
		/// </summary>
		public class S1BattleProto2022ReLoginDataSync : S1ProtoBase
		{
			public ulong             role_s0id;
			/// <summary>
			/// One byte, so at most 255 records. The byte loop counters in Pack and UnPack stay in
			/// range because they only count up to this value.
			/// </summary>
			public byte              buff_count;
			/// <summary>
			/// buff_uids, buff_tids, buff_levels, buff_visibles, buff_max_time and buff_left_time
			/// are parallel: entry i of each belongs to the same record. Every list needs at least
			/// buff_count entries before Pack runs.
			/// </summary>
			public List<ulong>       buff_uids	   = new List<ulong>();
			public List<uint>        buff_tids	   = new List<uint>();
			public List<uint>        buff_levels	   = new List<uint>();
			public List<byte>        buff_visibles = new List<byte>();
			public List<float>       buff_max_time = new List<float>();
			public List<float>       buff_left_time = new List<float>();

			/// <summary>
			/// 打包
			/// </summary>
			/// <param name="buffer"></param>
			public override void Pack(ByteBuffer buffer)
			{
				buffer.WriteULong(              role_s0id             );
				buffer.WriteByte(               buff_count            );
				// Records are interleaved, not grouped by list. For each i, all six values (8 + 4
				// + 4 + 1 + 4 + 4 = 25 bytes) are written before moving to i + 1.
				for (byte i = 0; i < buff_count; ++i)
				{
					buffer.WriteULong(	   buff_uids[i]);
					buffer.WriteUInt(	   buff_tids[i]);
					buffer.WriteUInt(	   buff_levels[i]);
					buffer.WriteByte(buff_visibles[i]);
					buffer.WriteFloat(	   buff_max_time[i]);
					buffer.WriteFloat(	   buff_left_time[i]);
				}
			}

			/// <summary>
			/// 解包
			/// </summary>
			/// <param name="header"></param>
			/// <param name="buffer"></param>
			/// <returns></returns>
			public override S1ProtoBase UnPack(S1ProtoHeader header, ByteBuffer buffer)
			{
				role_s0id           = buffer.ReadULong();
				buff_count          = buffer.ReadByte();
				// Reads one interleaved record per iteration and appends each value to its own
				// list, so lists that start at equal length end at equal length.
				for (byte ixx = 0; ixx < buff_count; ++ixx)
				{
					buff_uids.Add(	   buffer.ReadULong());
					buff_tids.Add(	   buffer.ReadUInt());
					buff_levels.Add(	   buffer.ReadUInt());
					buff_visibles.Add(buffer.ReadByte());
					buff_max_time.Add(	   buffer.ReadFloat());
					buff_left_time.Add(	   buffer.ReadFloat());
				}
				return this;
			}
			/// <summary>
			/// 获取字节大小
			/// </summary>
			/// <returns></returns>
			public override int GetSize()
			{
				// Size is 8 + 1 + 25 * buff_count. For example, buff_count 2 gives 9 + 50 = 59
				// bytes.
				return sizeof(ulong) + sizeof(byte) + (sizeof(ulong) + sizeof(uint) + sizeof(uint) + sizeof(byte) + sizeof(float) + sizeof(float))*buff_count;
			}
		}
	#endregion
	#region
		/// <summary>
		/// One-byte message carrying only a robot id.
		/// </summary>
		[Description("客户端下发信息 135-RobotResurgenceNotify")]
		public class S1BattleProto2022RobotResurgenceNotify : S1ProtoBase
		{
			public byte robotId;
			
			/// <summary>
			/// 打包
			/// </summary>
			/// <param name="buffer"></param>
			public override void Pack(ByteBuffer buffer)
			{
				buffer.WriteByte(robotId);
			}

			/// <summary>
			/// 解包
			/// </summary>
			/// <param name="header"></param>
			/// <param name="buffer"></param>
			/// <returns></returns>
			public override S1ProtoBase UnPack(S1ProtoHeader header, ByteBuffer buffer)
			{
				robotId = buffer.ReadByte();
				return this;
			}
			/// <summary>
			/// 获取字节大小
			/// </summary>
			/// <returns></returns>
			public override int GetSize()
			{
				return sizeof(byte);
			}
		}
	#endregion
	#region
		/// <summary>
		/// Power state notice: a one-byte client id followed by three four-byte int states, 13
		/// bytes in total.
		/// </summary>
		[Description("客户端协议-S2C_设备上电状态_Notify")]
		public class S1BattleProto2022S2C_PowerStateNotify : S1ProtoBase
		{
			public byte ClientId;
			public int ChassisPowerState;
			public int GimbalPowerState;
			public int ShooterPowerState;
		
			/// <summary>
			/// 打包
			/// </summary>
			/// <param name="buffer"></param>
			public override void Pack(ByteBuffer buffer)
			{
				buffer.WriteByte(ClientId);
				// The three states are written as full ints, so each takes four bytes, while
				// ClientId takes one.
				buffer.WriteInt(ChassisPowerState);
				buffer.WriteInt(GimbalPowerState);
				buffer.WriteInt(ShooterPowerState);
			}

			/// <summary>
			/// 解包
			/// </summary>
			/// <param name="header"></param>
			/// <param name="buffer"></param>
			/// <returns></returns>
			public override S1ProtoBase UnPack(S1ProtoHeader header, ByteBuffer buffer)
			{
				ClientId = buffer.ReadByte();
				ChassisPowerState = buffer.ReadInt();
				GimbalPowerState = buffer.ReadInt();
				ShooterPowerState = buffer.ReadInt();
				return this;
			}
			/// <summary>
			/// 获取字节大小
			/// </summary>
			/// <returns></returns>
			public override int GetSize()
			{
				// 1 + 4 + 4 + 4 = 13.
				return sizeof(byte) + sizeof(int) + sizeof(int) + sizeof(int);
			}
		}
	#endregion
	#region
		/// <summary>
		/// Fixed 32-byte status record for one silo device. It is used on its own or as an element
		/// of S1BattleProto2022SiloDevStatusSyncData.
		/// </summary>
		public class S1BattleProto2022SiloDevStatus : S1ProtoBase
		{
			[Description("是否在线  1：在线  2.离线 ")]          public byte Online;
			[Description("门的状态  0:打开  1：关闭 2:运行中")]          public byte DoorStatus;
			[Description("地板状态  0:被拉出或者划出   1.推回状态")]          public byte FloorStatus;
			/// <summary>
			/// Stored as a ushort with the scaling by 10 given in the Description, so a speed of
			/// 12.5 m/s travels as 125.
			/// </summary>
			[Description("飞镖的速度 * 10   单位m/s")]          public ushort Speed;
			[Description("飞镖发射的角度")]          public ushort Angle;
			[Description("飞镖发射的瞄准目标")]          public byte Target;
			[Description("发射井关闭倒计时")]          public float CountdownTime;
			[Description("检测导弹窗口了倒计时")]          public float ShootCheckCountdownTime;
			/// <summary>
			/// Four-byte int on the wire, although the Description speaks of at most two openings
			/// per match.
			/// </summary>
			[Description("每局比赛只能打开两次")]          public int OpenedTimeCount;
			[Description("是否在导弹检测窗口期，导弹发出去5s后，不计算伤害")]          public byte IsDetectionWindows;
			[Description("发射的飞镖数量")]          public int MissileCount;
			[Description("发射井是否可以开启")]          public byte IsCanOpen;
			[Description("发射井冷却倒计时")]          public float SiloCooldown;
			[Description("发射井错误码 0:OK 1:error")]          public byte SiloErrorCode;
			[Description("飞镖命中数")]          public byte MissileHitCount;
		
			/// <summary>
			/// 打包
			/// </summary>
			/// <param name="buffer"></param>
			public override void Pack(ByteBuffer buffer)
			{
				buffer.WriteByte(Online);
				buffer.WriteByte(DoorStatus);
				buffer.WriteByte(FloorStatus);
				// Speed and Angle are two bytes each. Because byte, ushort, float and int widths
				// are mixed, offsets must be counted field by field, and GetSize counts no padding
				// between them.
				buffer.WriteUShort(Speed);
				buffer.WriteUShort(Angle);
				buffer.WriteByte(Target);
				buffer.WriteFloat(CountdownTime);
				buffer.WriteFloat(ShootCheckCountdownTime);
				buffer.WriteInt(OpenedTimeCount);
				buffer.WriteByte(IsDetectionWindows);
				buffer.WriteInt(MissileCount);
				buffer.WriteByte(IsCanOpen);
				buffer.WriteFloat(SiloCooldown);
				buffer.WriteByte(SiloErrorCode);
				buffer.WriteByte(MissileHitCount);
			}

			/// <summary>
			/// 解包
			/// </summary>
			/// <param name="header"></param>
			/// <param name="buffer"></param>
			/// <returns></returns>
			public override S1ProtoBase UnPack(S1ProtoHeader header, ByteBuffer buffer)
			{
				// Reads in the same mixed widths as Pack. Swapping, for example, the ReadInt of
				// OpenedTimeCount and the ReadByte of IsDetectionWindows would misalign every
				// field after them.
				Online = buffer.ReadByte();
				DoorStatus = buffer.ReadByte();
				FloorStatus = buffer.ReadByte();
				Speed = buffer.ReadUShort();
				Angle = buffer.ReadUShort();
				Target = buffer.ReadByte();
				CountdownTime = buffer.ReadFloat();
				ShootCheckCountdownTime = buffer.ReadFloat();
				OpenedTimeCount = buffer.ReadInt();
				IsDetectionWindows = buffer.ReadByte();
				MissileCount = buffer.ReadInt();
				IsCanOpen = buffer.ReadByte();
				SiloCooldown = buffer.ReadFloat();
				SiloErrorCode = buffer.ReadByte();
				MissileHitCount = buffer.ReadByte();
				return this;
			}
			/// <summary>
			/// 获取字节大小
			/// </summary>
			/// <returns></returns>
			public override int GetSize()
			{
				// 3 + 2 + 2 + 1 + 4 + 4 + 4 + 1 + 4 + 1 + 4 + 1 + 1 = 32 bytes.
				return sizeof(byte) + sizeof(byte) + sizeof(byte) + sizeof(ushort) + sizeof(ushort) + sizeof(byte) + sizeof(float) + sizeof(float) + sizeof(int) + sizeof(byte) + sizeof(int) + sizeof(byte) + sizeof(float) + sizeof(byte) + sizeof(byte);
			}
		}
	#endregion
	#region
		/// <summary>
		/// Wraps a count-prefixed list of silo status records. Unlike the one-byte counts elsewhere
		/// in these messages, this count is a four-byte int.
		/// </summary>
		public class S1BattleProto2022SiloDevStatusSyncData : S1ProtoBase
		{
			/// <summary>
			/// Defaults to 2. Pack indexes SiloDevStatusDataList up to this count, so the list
			/// needs at least that many records.
			/// </summary>
			public int SiloDevStatusSyncDataListLen = 2; 
			[Description("连接状态")]          public List<S1BattleProto2022SiloDevStatus> SiloDevStatusDataList = new List<S1BattleProto2022SiloDevStatus>();
		
			/// <summary>
			/// 打包
			/// </summary>
			/// <param name="buffer"></param>
			public override void Pack(ByteBuffer buffer)
			{
				buffer.WriteInt(SiloDevStatusSyncDataListLen);
				for (int i = 0; i < SiloDevStatusSyncDataListLen; ++i)
				{
					// Each element writes itself, so after the count the stream holds the 32-byte
					// records back to back.
					SiloDevStatusDataList[i].Pack(buffer);
				}
			}

			/// <summary>
			/// 解包
			/// </summary>
			/// <param name="header"></param>
			/// <param name="buffer"></param>
			/// <returns></returns>
			public override S1ProtoBase UnPack(S1ProtoHeader header, ByteBuffer buffer)
			{
				// A negative count read here makes the loop run zero times.
				SiloDevStatusSyncDataListLen = buffer.ReadInt();
				for (int i = 0; i < SiloDevStatusSyncDataListLen; ++i)
				{
					// A new record is created per element, so decoded entries share no state. The
					// header is passed through unchanged.
					var readData = new S1BattleProto2022SiloDevStatus(); 
					SiloDevStatusDataList.Add((S1BattleProto2022SiloDevStatus)readData.UnPack(header, buffer));
				}
				return this;
			}
			/// <summary>
			/// 获取字节大小
			/// </summary>
			/// <returns></returns>
			public override int GetSize()
			{
				// Literal size for the default count: 4 + 2 * 32 = 68.
				return 68;
			}
		}
	#endregion
	#region
		/// <summary>
		/// Eight-byte patrol-area status: three flag bytes, a float countdown and a final flag
		/// byte.
		/// </summary>
		[Description("哨兵巡逻区信息同步")]
		public class S1BattleProto2023ClientGuardInPatrolInfoSync : S1ProtoBase
		{
			[Description("机器人ID")]          public byte RobotId;
			[Description("当前是否在巡逻区")]          public byte IsCurrentInPatrolArea;
			[Description("是否离开巡逻区超时")]          public byte IsLeavePatrolAreaTimeout;
			[Description("离开巡逻区倒计时")]          public float LeavePatrolAreaLeftTime;
			[Description("倒计时是否生效")]          public byte IsCountDownActive;
		
			/// <summary>
			/// 打包
			/// </summary>
			/// <param name="buffer"></param>
			public override void Pack(ByteBuffer buffer)
			{
				buffer.WriteByte(RobotId);
				buffer.WriteByte(IsCurrentInPatrolArea);
				buffer.WriteByte(IsLeavePatrolAreaTimeout);
				// The float sits between byte fields, at offset 3.
				buffer.WriteFloat(LeavePatrolAreaLeftTime);
				buffer.WriteByte(IsCountDownActive);
			}

			/// <summary>
			/// 解包
			/// </summary>
			/// <param name="header"></param>
			/// <param name="buffer"></param>
			/// <returns></returns>
			public override S1ProtoBase UnPack(S1ProtoHeader header, ByteBuffer buffer)
			{
				RobotId = buffer.ReadByte();
				IsCurrentInPatrolArea = buffer.ReadByte();
				IsLeavePatrolAreaTimeout = buffer.ReadByte();
				LeavePatrolAreaLeftTime = buffer.ReadFloat();
				IsCountDownActive = buffer.ReadByte();
				return this;
			}
			/// <summary>
			/// 获取字节大小
			/// </summary>
			/// <returns></returns>
			public override int GetSize()
			{
				// 3 + 4 + 1 = 8.
				return sizeof(byte) + sizeof(byte) + sizeof(byte) + sizeof(float) + sizeof(byte);
			}
		}
	#endregion
	#region
		/// <summary>
		/// One penalty entry: two bytes, then a reason string written with a length argument of
		/// 128, so GetSize counts the entry as 130 bytes.
		/// </summary>
		public class S1BattleProto2023ClientPenaltyInfo : S1ProtoBase
		{
			[Description("被罚机器人id")]          public byte robotId;
			[Description("判罚类型")]          public byte penaltyType;
			[Description("被罚原因")]           [Length("S1Common.Buff_Len_128")]public string penaltyReason; 
		
			/// <summary>
			/// 打包
			/// </summary>
			/// <param name="buffer"></param>
			public override void Pack(ByteBuffer buffer)
			{
				buffer.WriteByte(robotId);
				buffer.WriteByte(penaltyType);
				// The 128 here, the 128 in ReadString and the 128 in GetSize must stay equal. The
				// literal size of the penalty table message is also worked out from it.
				buffer.WriteString(penaltyReason, 128);
			}

			/// <summary>
			/// 解包
			/// </summary>
			/// <param name="header"></param>
			/// <param name="buffer"></param>
			/// <returns></returns>
			public override S1ProtoBase UnPack(S1ProtoHeader header, ByteBuffer buffer)
			{
				robotId = buffer.ReadByte();
				penaltyType = buffer.ReadByte();
				// Uses the same 128 argument as Pack, so both sides agree on the string field.
				penaltyReason = buffer.ReadString(128);
				return this;
			}
			/// <summary>
			/// 获取字节大小
			/// </summary>
			/// <returns></returns>
			public override int GetSize()
			{
				// 1 + 1 + 128 = 130 bytes.
				return sizeof(byte) + sizeof(byte) + 128;
			}
		}
	#endregion
	#region
		/// <summary>
		/// Table of penalty entries: an upload-type byte, a one-byte count, then each entry packed
		/// in turn.
		/// </summary>
		public class S1BattleProto2023ClientPenaltyTableInfos : S1ProtoBase
		{
			[Description("判罚上传类型 0 自动，1手动")]          public byte uploadType;
			/// <summary>
			/// Defaults to 56. Pack reads infos[0] through infos[infosLen - 1], so infos needs at
			/// least this many entries.
			/// </summary>
			public byte infosLen = 56; 
			[Description("判罚信息表")]          public List<S1BattleProto2023ClientPenaltyInfo> infos = new List<S1BattleProto2023ClientPenaltyInfo>();
		
			/// <summary>
			/// 打包
			/// </summary>
			/// <param name="buffer"></param>
			public override void Pack(ByteBuffer buffer)
			{
				buffer.WriteByte(uploadType);
				buffer.WriteByte(infosLen);
				for (int i = 0; i < infosLen; ++i)
				{
					// Delegates to each entry's Pack, so the entry layout is defined only in
					// S1BattleProto2023ClientPenaltyInfo.
					infos[i].Pack(buffer);
				}
			}

			/// <summary>
			/// 解包
			/// </summary>
			/// <param name="header"></param>
			/// <param name="buffer"></param>
			/// <returns></returns>
			public override S1ProtoBase UnPack(S1ProtoHeader header, ByteBuffer buffer)
			{
				uploadType = buffer.ReadByte();
				infosLen = buffer.ReadByte();
				for (int i = 0; i < infosLen; ++i)
				{
					// Creates one entry per count and appends the object UnPack returns, which is
					// that same new entry.
					var readData = new S1BattleProto2023ClientPenaltyInfo(); 
					infos.Add((S1BattleProto2023ClientPenaltyInfo)readData.UnPack(header, buffer));
				}
				return this;
			}
			/// <summary>
			/// 获取字节大小
			/// </summary>
			/// <returns></returns>
			public override int GetSize()
			{
				// Literal size for the default 56 entries: 1 + 1 + 56 * 130 = 7282.
				return 7282;
			}
		}
	#endregion
	#region
		/// <summary>
		/// Two-byte message: a reception state byte followed by an upload type coded the same way
		/// as in the penalty table message.
		/// </summary>
		public class S1BattleProto2023ClientPenaltyTableInfosAck : S1ProtoBase
		{
			[Description("判罚信息表接收状态")]          public byte state;
			[Description("判罚上传类型 0 自动，1手动")]          public byte uploadType;
		
			/// <summary>
			/// 打包
			/// </summary>
			/// <param name="buffer"></param>
			public override void Pack(ByteBuffer buffer)
			{
				buffer.WriteByte(state);
				buffer.WriteByte(uploadType);
			}

			/// <summary>
			/// 解包
			/// </summary>
			/// <param name="header"></param>
			/// <param name="buffer"></param>
			/// <returns></returns>
			public override S1ProtoBase UnPack(S1ProtoHeader header, ByteBuffer buffer)
			{
				state = buffer.ReadByte();
				uploadType = buffer.ReadByte();
				return this;
			}
			/// <summary>
			/// 获取字节大小
			/// </summary>
			/// <returns></returns>
			public override int GetSize()
			{
				// 2 bytes.
				return sizeof(byte) + sizeof(byte);
			}
		}
	#endregion
	#region
		/// <summary>
		/// Per-robot battle record of six bytes, a four-byte int price and a four-byte float
		/// countdown, 14 bytes in all. It is the element type of
		/// S1BattleProto2023ClientServerRobotsBattleInfoSync.
		/// </summary>
		[Description("单个机器人战斗信息-RobotBattleInfo")]
		public class S1BattleProto2023ClientRobotBattleInfo : S1ProtoBase
		{
			[Description("机器人s0id号")]          public byte Robots0id;
			[Description("是否脱战")]          public byte BattleState;
			[Description("是否能远程补血")]          public byte CanRemoteHeal;
			[Description("是否能远程兑换小弹丸")]          public byte CanRemoteExchangeSmallBullet;
			[Description("是否能远程兑换大弹丸")]          public byte CanRemoteExchangeBigBullet;
			[Description("剩余买活次数")]          public byte RemaindBuyRevivalCount;
			[Description("当前买活所需花费")]          public int BuyRevivalPrice;
			[Description("脱战倒计时")]          public float BattleStateCountDown;
		
			/// <summary>
			/// 打包
			/// </summary>
			/// <param name="buffer"></param>
			public override void Pack(ByteBuffer buffer)
			{
				buffer.WriteByte(Robots0id);
				buffer.WriteByte(BattleState);
				buffer.WriteByte(CanRemoteHeal);
				buffer.WriteByte(CanRemoteExchangeSmallBullet);
				buffer.WriteByte(CanRemoteExchangeBigBullet);
				buffer.WriteByte(RemaindBuyRevivalCount);
				// The int and the float follow the six single-byte fields directly, at offsets 6
				// and 10.
				buffer.WriteInt(BuyRevivalPrice);
				buffer.WriteFloat(BattleStateCountDown);
			}

			/// <summary>
			/// 解包
			/// </summary>
			/// <param name="header"></param>
			/// <param name="buffer"></param>
			/// <returns></returns>
			public override S1ProtoBase UnPack(S1ProtoHeader header, ByteBuffer buffer)
			{
				Robots0id = buffer.ReadByte();
				BattleState = buffer.ReadByte();
				CanRemoteHeal = buffer.ReadByte();
				CanRemoteExchangeSmallBullet = buffer.ReadByte();
				CanRemoteExchangeBigBullet = buffer.ReadByte();
				RemaindBuyRevivalCount = buffer.ReadByte();
				BuyRevivalPrice = buffer.ReadInt();
				BattleStateCountDown = buffer.ReadFloat();
				return this;
			}
			/// <summary>
			/// 获取字节大小
			/// </summary>
			/// <returns></returns>
			public override int GetSize()
			{
				// 6 + 4 + 4 = 14.
				return sizeof(byte) + sizeof(byte) + sizeof(byte) + sizeof(byte) + sizeof(byte) + sizeof(byte) + sizeof(int) + sizeof(float);
			}
		}
	#endregion
	#region
		/// <summary>
		/// Count-prefixed list of per-robot battle records.
		/// </summary>
		[Description("机器人战斗相关信息同步客户端-RobotsBattleInfoSync")]
		public class S1BattleProto2023ClientServerRobotsBattleInfoSync : S1ProtoBase
		{
			/// <summary>
			/// Defaults to 22. Pack indexes RobotsBattleInfoSyncDatas up to this count, so the list
			/// must hold at least 22 records unless the count is lowered first.
			/// </summary>
			public byte RobotsNum = 22; 
			[Description("每个机器人的战斗信息")]          public List<S1BattleProto2023ClientRobotBattleInfo> RobotsBattleInfoSyncDatas = new List<S1BattleProto2023ClientRobotBattleInfo>();
		
			/// <summary>
			/// 打包
			/// </summary>
			/// <param name="buffer"></param>
			public override void Pack(ByteBuffer buffer)
			{
				buffer.WriteByte(RobotsNum);
				for (int i = 0; i < RobotsNum; ++i)
				{
					RobotsBattleInfoSyncDatas[i].Pack(buffer);
				}
			}

			/// <summary>
			/// 解包
			/// </summary>
			/// <param name="header"></param>
			/// <param name="buffer"></param>
			/// <returns></returns>
			public override S1ProtoBase UnPack(S1ProtoHeader header, ByteBuffer buffer)
			{
				RobotsNum = buffer.ReadByte();
				for (int i = 0; i < RobotsNum; ++i)
				{
					// Each record is decoded into a fresh instance and appended to the list.
					var readData = new S1BattleProto2023ClientRobotBattleInfo(); 
					RobotsBattleInfoSyncDatas.Add((S1BattleProto2023ClientRobotBattleInfo)readData.UnPack(header, buffer));
				}
				return this;
			}
			/// <summary>
			/// 获取字节大小
			/// </summary>
			/// <returns></returns>
			public override int GetSize()
			{
				// Literal size for the default count: 1 + 22 * 14 = 309.
				return 309;
			}
		}
	#endregion
	#region
		/// <summary>
		/// Team supply snapshot: five count bytes, then six float prices, 5 + 24 = 29 bytes.
		/// </summary>
		[Description("队伍补给信息同步-TeamSupplyInfoSync")]
		public class S1BattleProto2023ClientTeamSupplyInfoSync : S1ProtoBase
		{
			[Description("队伍ID,0:红 1:蓝")]          public byte Teamid;
			[Description("远程兑换小弹丸兑换剩余次数")]          public byte ExchangeSmallBulletPackageCount;
			[Description("远程兑换大弹丸兑换剩余次数")]          public byte ExchangeBigBulletPackageCount;
			[Description("远程兑换回血剩余次数")]          public byte ExchangeRemoteHealCount;
			[Description("哨兵复活剩余次数")]          public byte SentryRemainRevivalCount;
			[Description("远程兑换小弹丸单枚价格")]          public float SmallBulletPackageUnitPrice;
			[Description("远程兑换大弹丸单枚价格")]          public float BigBulletPackageUnitPrice;
			[Description("补血点兑换大弹丸单枚价格")]          public float BigBulletUnitPrice;
			[Description("补血点兑换小弹丸单枚价格")]          public float SmallBulletUnitPrice;
			[Description("当前远程补血价格")]          public float CurrentRemoteHealPrice;
			[Description("云台手控制哨兵基础花费")]          public float SentryControlPrice;
		
			/// <summary>
			/// 打包
			/// </summary>
			/// <param name="buffer"></param>
			public override void Pack(ByteBuffer buffer)
			{
				buffer.WriteByte(Teamid);
				buffer.WriteByte(ExchangeSmallBulletPackageCount);
				buffer.WriteByte(ExchangeBigBulletPackageCount);
				buffer.WriteByte(ExchangeRemoteHealCount);
				buffer.WriteByte(SentryRemainRevivalCount);
				// The prices follow as floats, starting at offset 5.
				buffer.WriteFloat(SmallBulletPackageUnitPrice);
				buffer.WriteFloat(BigBulletPackageUnitPrice);
				buffer.WriteFloat(BigBulletUnitPrice);
				buffer.WriteFloat(SmallBulletUnitPrice);
				buffer.WriteFloat(CurrentRemoteHealPrice);
				buffer.WriteFloat(SentryControlPrice);
			}

			/// <summary>
			/// 解包
			/// </summary>
			/// <param name="header"></param>
			/// <param name="buffer"></param>
			/// <returns></returns>
			public override S1ProtoBase UnPack(S1ProtoHeader header, ByteBuffer buffer)
			{
				Teamid = buffer.ReadByte();
				ExchangeSmallBulletPackageCount = buffer.ReadByte();
				ExchangeBigBulletPackageCount = buffer.ReadByte();
				ExchangeRemoteHealCount = buffer.ReadByte();
				SentryRemainRevivalCount = buffer.ReadByte();
				SmallBulletPackageUnitPrice = buffer.ReadFloat();
				BigBulletPackageUnitPrice = buffer.ReadFloat();
				BigBulletUnitPrice = buffer.ReadFloat();
				SmallBulletUnitPrice = buffer.ReadFloat();
				CurrentRemoteHealPrice = buffer.ReadFloat();
				SentryControlPrice = buffer.ReadFloat();
				return this;
			}
			/// <summary>
			/// 获取字节大小
			/// </summary>
			/// <returns></returns>
			public override int GetSize()
			{
				// 5 * 1 + 6 * 4 = 29.
				return sizeof(byte) + sizeof(byte) + sizeof(byte) + sizeof(byte) + sizeof(byte) + sizeof(float) + sizeof(float) + sizeof(float) + sizeof(float) + sizeof(float) + sizeof(float);
			}
		}
	#endregion
	#region


		/// <summary>
		/// Carrier for a raw payload: a four-byte length followed by the bytes.
		/// </summary>
		public class S1ClientTransferRobotProto : S1ProtoBase
		{
			/// <summary>
			/// The length prefix is written exactly as set. UnPack uses it as the byte count for
			/// data, so a round trip reproduces the payload only when dataLen equals data.Length.
			/// </summary>
			public int dataLen;
			public byte[] data;

			/// <summary>
			/// 打包
			/// </summary>
			/// <param name="buffer"></param>
			public override void Pack(ByteBuffer buffer)
			{
				buffer.WriteInt(dataLen);
				// Writes the whole array, whatever value dataLen holds.
				buffer.WriteBytes(data);
			}

			/// <summary>
			/// 解包
			/// </summary>
			/// <param name="header"></param>
			/// <param name="buffer"></param>
			/// <returns></returns>
			public override S1ProtoBase UnPack(S1ProtoHeader header, ByteBuffer buffer)
			{
				dataLen	= buffer.ReadInt();
				// Passes the just-read dataLen as the number of bytes to read for data.
				data		= buffer.ReadBytes(dataLen);
				return this;
			}
			/// <summary>
			/// 获取字节大小
			/// </summary>
			/// <returns></returns>
			public override int GetSize()
			{
				// 4 + dataLen. For example, a 100-byte payload with dataLen 100 gives 104.
				return sizeof(int) + dataLen;
			}
		}
	#endregion 
	#region
		/// <summary>
		/// Nine-byte link report: a robot id byte and two four-byte uint speeds.
		/// </summary>
		[Description("S1ProtoClientNetworkInfoNotify")]
		public class S1ProtoClientNetworkInfoNotify : S1ProtoBase
		{
			public byte robotid;
			public uint vt_uplink_speed;
			public uint vt_downlink_speed;
			
			/// <summary>
			/// 打包
			/// </summary>
			/// <param name="buffer"></param>
			public override void Pack(ByteBuffer buffer)
			{
				buffer.WriteByte(robotid);
				buffer.WriteUInt(vt_uplink_speed);
				buffer.WriteUInt(vt_downlink_speed);
			}

			/// <summary>
			/// 解包
			/// </summary>
			/// <param name="header"></param>
			/// <param name="buffer"></param>
			/// <returns></returns>
			public override S1ProtoBase UnPack(S1ProtoHeader header, ByteBuffer buffer)
			{
				robotid = buffer.ReadByte();
				vt_uplink_speed = buffer.ReadUInt();
				vt_downlink_speed = buffer.ReadUInt();
				return this;
			}
			/// <summary>
			/// 获取字节大小
			/// </summary>
			/// <returns></returns>
			public override int GetSize()
			{
				// 1 + 4 + 4 = 9.
				return sizeof(byte) + sizeof(uint) + sizeof(uint);
			}
		}
	#endregion
	#region
		/// <summary>
		/// Link statistics message of 34 bytes mixing byte, uint and ushort fields.
		/// </summary>
		[Description("S1ProtoNetworkInfoNotify")]
		public class S1ProtoNetworkInfoNotify : S1ProtoBase
		{
			public byte robotid;
			public uint wifi_uplink_speed;
			public uint wifi_downlink_speed;
			public uint vt_uplink_speed;
			public uint vt_downlink_speed;
			/// <summary>
			/// The four PLR fields are ushorts, two bytes each, written after the four uint speeds
			/// at offsets 17 to 24.
			/// </summary>
			public ushort wifi_uplink_PLR;
			public ushort wifi_downlink_PLR;
			public ushort vt_uplink_PLR;
			public ushort vt_downlink_PLR;
			/// <summary>
			/// other_type is a single byte at offset 25, which puts other_PLR at 26, other_delay at
			/// 28 and delay at 30.
			/// </summary>
			public byte other_type;
			public ushort other_PLR;
			public ushort other_delay;
			public uint delay;
			
			/// <summary>
			/// 打包
			/// </summary>
			/// <param name="buffer"></param>
			public override void Pack(ByteBuffer buffer)
			{
				// The write order matches UnPack exactly, and the delay uint forms the last four
				// bytes.
				buffer.WriteByte(robotid);
				buffer.WriteUInt(wifi_uplink_speed);
				buffer.WriteUInt(wifi_downlink_speed);
				buffer.WriteUInt(vt_uplink_speed);
				buffer.WriteUInt(vt_downlink_speed);
				buffer.WriteUShort(wifi_uplink_PLR);
				buffer.WriteUShort(wifi_downlink_PLR);
				buffer.WriteUShort(vt_uplink_PLR);
				buffer.WriteUShort(vt_downlink_PLR);
				buffer.WriteByte(other_type);
				buffer.WriteUShort(other_PLR);
				buffer.WriteUShort(other_delay);
				buffer.WriteUInt(delay);
			}

			/// <summary>
			/// 解包
			/// </summary>
			/// <param name="header"></param>
			/// <param name="buffer"></param>
			/// <returns></returns>
			public override S1ProtoBase UnPack(S1ProtoHeader header, ByteBuffer buffer)
			{
				robotid = buffer.ReadByte();
				wifi_uplink_speed = buffer.ReadUInt();
				wifi_downlink_speed = buffer.ReadUInt();
				vt_uplink_speed = buffer.ReadUInt();
				vt_downlink_speed = buffer.ReadUInt();
				wifi_uplink_PLR = buffer.ReadUShort();
				wifi_downlink_PLR = buffer.ReadUShort();
				vt_uplink_PLR = buffer.ReadUShort();
				vt_downlink_PLR = buffer.ReadUShort();
				other_type = buffer.ReadByte();
				other_PLR = buffer.ReadUShort();
				other_delay = buffer.ReadUShort();
				delay = buffer.ReadUInt();
				return this;
			}
			/// <summary>
			/// 获取字节大小
			/// </summary>
			/// <returns></returns>
			public override int GetSize()
			{
				// 1 + 4 * 4 + 4 * 2 + 1 + 2 + 2 + 4 = 34 bytes.
				return sizeof(byte) + sizeof(uint) + sizeof(uint) + sizeof(uint) + sizeof(uint) + sizeof(ushort) + sizeof(ushort) + sizeof(ushort) + sizeof(ushort) + sizeof(byte) + sizeof(ushort) + sizeof(ushort) + sizeof(uint);
			}
		}
	#endregion
