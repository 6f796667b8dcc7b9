///
/// 机器人模块异常信息
/// 
public class S1BattleProto2022ClientsRobotModuleErrorInfo : S1ProtoBase
{
	///
	/// 机器人ID
	/// 
	public byte robotId;
	/// <summary>
	/// Each byte named with Num is written and read as a plain value. The slots after it are always
	/// all sent, whatever it holds.
	/// </summary>
	public byte powerNum;
	public byte power;
	/// <summary>
	/// Two rfid slots follow rfidNum, and the second block later has two _rfid slots.
	/// </summary>
	public byte rfidNum;
	public byte rfid0;
	public byte rfid1;
	/// <summary>
	/// bloodNum is followed by three slots here, while the second block has only two _blood slots.
	/// </summary>
	public byte bloodNum;
	public byte blood0;
	public byte blood1;
	public byte blood2;
	public byte samllShooterDetectNum;
	public byte samllshooterDetect0;
	public byte samllshooterDetect1;
	public byte bigShooterDetectNum;
	public byte bigshooterDetect;
	public byte uwbNum;
	public byte uwb;
	/// <summary>
	/// strikeNum is followed by ten fixed slots, strike0 to strike9, the largest group before
	/// ishasExShooter.
	/// </summary>
	public byte strikeNum;
	public byte strike0;
	public byte strike1;
	public byte strike2;
	public byte strike3;
	public byte strike4;
	public byte strike5;
	public byte strike6;
	public byte strike7;
	public byte strike8;
	public byte strike9;
	/// <summary>
	/// camera and cap each have a single slot after their Num byte, as do power, uwb and
	/// bigshooterDetect.
	/// </summary>
	public byte cameraNum;
	public byte camera;
	public byte capNum;
	public byte cap;
	///
	/// 是否有额外发射机构 1:有
	/// 
	public byte ishasExShooter;
	/// <summary>
	/// A second block of bytes begins here and runs to _cap. It holds ten _armor slots, three
	/// _shooterDetect slots, then one or two bytes each for power, rfid, camera, blood, uwb and
	/// cap, 21 in all.
	/// </summary>
	public byte _armor0;
	public byte _armor1;
	public byte _armor2;
	public byte _armor3;
	public byte _armor4;
	public byte _armor5;
	public byte _armor6;
	public byte _armor7;
	public byte _armor8;
	public byte _armor9;
	public byte _shooterDetect0;
	public byte _shooterDetect1;
	public byte _shooterDetect2;
	public byte _power;
	public byte _rfid0;
	public byte _rfid1;
	public byte _camera;
	public byte _blood0;
	public byte _blood1;
	public byte _uwb;
	public byte _cap;
	
	///
	/// 序列化到缓冲区
	/// 
	public override void Pack(ByteBuffer buffer)
	{
		// Writes one WriteByte per field in declaration order. Nothing in the body marks where a
		// field starts, so UnPack must mirror this order exactly.
		buffer.WriteByte(robotId);
		buffer.WriteByte(powerNum);
		buffer.WriteByte(power);
		buffer.WriteByte(rfidNum);
		buffer.WriteByte(rfid0);
		buffer.WriteByte(rfid1);
		buffer.WriteByte(bloodNum);
		buffer.WriteByte(blood0);
		buffer.WriteByte(blood1);
		buffer.WriteByte(blood2);
		buffer.WriteByte(samllShooterDetectNum);
		buffer.WriteByte(samllshooterDetect0);
		buffer.WriteByte(samllshooterDetect1);
		buffer.WriteByte(bigShooterDetectNum);
		buffer.WriteByte(bigshooterDetect);
		buffer.WriteByte(uwbNum);
		buffer.WriteByte(uwb);
		buffer.WriteByte(strikeNum);
		buffer.WriteByte(strike0);
		buffer.WriteByte(strike1);
		buffer.WriteByte(strike2);
		buffer.WriteByte(strike3);
		buffer.WriteByte(strike4);
		buffer.WriteByte(strike5);
		buffer.WriteByte(strike6);
		buffer.WriteByte(strike7);
		buffer.WriteByte(strike8);
		buffer.WriteByte(strike9);
		buffer.WriteByte(cameraNum);
		buffer.WriteByte(camera);
		buffer.WriteByte(capNum);
		buffer.WriteByte(cap);
		// ishasExShooter is byte 33 of the body, counting robotId as byte 1, and sits between the
		// two blocks.
		buffer.WriteByte(ishasExShooter);
		buffer.WriteByte(_armor0);
		buffer.WriteByte(_armor1);
		buffer.WriteByte(_armor2);
		buffer.WriteByte(_armor3);
		buffer.WriteByte(_armor4);
		buffer.WriteByte(_armor5);
		buffer.WriteByte(_armor6);
		buffer.WriteByte(_armor7);
		buffer.WriteByte(_armor8);
		buffer.WriteByte(_armor9);
		buffer.WriteByte(_shooterDetect0);
		buffer.WriteByte(_shooterDetect1);
		buffer.WriteByte(_shooterDetect2);
		buffer.WriteByte(_power);
		buffer.WriteByte(_rfid0);
		buffer.WriteByte(_rfid1);
		buffer.WriteByte(_camera);
		buffer.WriteByte(_blood0);
		buffer.WriteByte(_blood1);
		buffer.WriteByte(_uwb);
		buffer.WriteByte(_cap);
	}
	
	///
	/// 从缓冲区反序列化
	/// 
	public override S1ProtoBase UnPack(S1ProtoHeader header, ByteBuffer buffer)
	{
		// Reads the 54 bytes back into this same instance, in Pack's order, and returns it.
		robotId = buffer.ReadByte();
		powerNum = buffer.ReadByte();
		power = buffer.ReadByte();
		rfidNum = buffer.ReadByte();
		rfid0 = buffer.ReadByte();
		rfid1 = buffer.ReadByte();
		bloodNum = buffer.ReadByte();
		blood0 = buffer.ReadByte();
		blood1 = buffer.ReadByte();
		blood2 = buffer.ReadByte();
		samllShooterDetectNum = buffer.ReadByte();
		samllshooterDetect0 = buffer.ReadByte();
		samllshooterDetect1 = buffer.ReadByte();
		bigShooterDetectNum = buffer.ReadByte();
		bigshooterDetect = buffer.ReadByte();
		uwbNum = buffer.ReadByte();
		uwb = buffer.ReadByte();
		strikeNum = buffer.ReadByte();
		strike0 = buffer.ReadByte();
		strike1 = buffer.ReadByte();
		strike2 = buffer.ReadByte();
		strike3 = buffer.ReadByte();
		strike4 = buffer.ReadByte();
		strike5 = buffer.ReadByte();
		strike6 = buffer.ReadByte();
		strike7 = buffer.ReadByte();
		strike8 = buffer.ReadByte();
		strike9 = buffer.ReadByte();
		cameraNum = buffer.ReadByte();
		camera = buffer.ReadByte();
		capNum = buffer.ReadByte();
		cap = buffer.ReadByte();
		ishasExShooter = buffer.ReadByte();
		_armor0 = buffer.ReadByte();
		_armor1 = buffer.ReadByte();
		_armor2 = buffer.ReadByte();
		_armor3 = buffer.ReadByte();
		_armor4 = buffer.ReadByte();
		_armor5 = buffer.ReadByte();
		_armor6 = buffer.ReadByte();
		_armor7 = buffer.ReadByte();
		_armor8 = buffer.ReadByte();
		_armor9 = buffer.ReadByte();
		_shooterDetect0 = buffer.ReadByte();
		_shooterDetect1 = buffer.ReadByte();
		_shooterDetect2 = buffer.ReadByte();
		_power = buffer.ReadByte();
		_rfid0 = buffer.ReadByte();
		_rfid1 = buffer.ReadByte();
		_camera = buffer.ReadByte();
		_blood0 = buffer.ReadByte();
		_blood1 = buffer.ReadByte();
		_uwb = buffer.ReadByte();
		_cap = buffer.ReadByte();
		return this;
	}

	///
	/// 大小
	/// 
	public override int GetSize()
	{
		// Fixed at 54: 33 bytes from robotId through ishasExShooter plus the 21 bytes of the
		// second block. Adding or removing a field means changing Pack, UnPack and this count
		// together.
		return 54;
	}
}
