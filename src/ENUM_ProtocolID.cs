/// <summary>
/// Message ids the robot items listen to; each value is its enumS1BattleProtoID twin.
/// </summary>
public enum ENUM_ProtocolID
{
	ENUM_Protocol_RFIDNotify = (int)enumS1BattleProtoID.ID_S1BattleProto2022RFIDNotify,
	ENUM_Protocol_RobotResurgenceNotify = (int)enumS1BattleProtoID.ID_S1BattleProto2022RobotResurgenceNotify,
}
