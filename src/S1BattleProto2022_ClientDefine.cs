/// <summary>
/// 2022 client message ids used as int; each value is its enumS1BattleProtoID twin.
/// </summary>
public static class S1BattleProto2022_ClientDefine
{
	/// <summary>
	/// Being const int, these can be used directly as case labels in a switch on an int id, where
	/// the enum members would need a cast.
	/// </summary>
	public const int S1BattleProto2022_RobotStatusNotify = (int)enumS1BattleProtoID.ID_S1BattleProto2022ClientsRobotStatusNotify;
	public const int S1BattleProto2022_ClientTalentDataNotify = (int)enumS1BattleProtoID.ID_S1BattleProto2022ClientTalentDataNotify;
	public const int S1BattleProto2022_ClientCheckInTimeStampNotify = (int)enumS1BattleProtoID.ID_S1BattleProto2022ClientCheckInTimeStampNotify;
	/// <summary>
	/// Names differ from their enum members: AirplaneStatusNotify is the AirplaneStatusInfo id and
	/// BaseRobotDevSync is the BaseRobotDevStatusSyncData id.
	/// </summary>
	public const int S1BattleProto2022_AirplaneStatusNotify = (int)enumS1BattleProtoID.ID_S1BattleProto2022ClientAirplaneStatusInfo;
	public const int S1BattleProto2022_BaseRobotDevSync = (int)enumS1BattleProtoID.ID_S1BattleProto2022ClientBaseRobotDevStatusSyncData;
}
