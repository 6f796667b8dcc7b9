/// <summary>
/// Battle message ids under the names the handlers use; each value is its enumS1BattleProtoID twin.
/// </summary>
public enum e_Proto_BattleDef
{
	/// <summary>
	/// Because every value is a cast of its twin, renumbering an id in enumS1BattleProtoID
	/// renumbers it here as well, so a handler may compare against either enum.
	/// </summary>
	eBattleProto2022_S2C_BuffAddNotify = (int)enumS1BattleProtoID.ID_S1BattleProtoBuffAddNotify,
	eBattleProto2022_S2C_BuffDelNotify = (int)enumS1BattleProtoID.ID_S1BattleProtoBuffDelNotify,
	eBattleProto2022_S2C_BuffModifyNotify = (int)enumS1BattleProtoID.ID_S1BattleProtoBuffModifyNotify,
	/// <summary>
	/// C# lets enum members share a value, so if two of these twins ever held one number, both
	/// names would compare equal and a switch with both as case labels would not compile.
	/// </summary>
	eBattleProto2022_ClientsServerBaseSync = (int)enumS1BattleProtoID.ID_S1BattleProto2022ClientsServerBaseSync,
	eBattleProto2022_ClientsServerSync = (int)enumS1BattleProtoID.ID_S1BattleProto2022ClientsServerSync,
	eBattleProto2022_ClientsFirstSync = (int)enumS1BattleProtoID.ID_S1BattleProto2022ClientsFirstSync,
	eBattleProto2022_ClientsRobotModuleErrorInfo = (int)enumS1BattleProtoID.ID_S1BattleProto2022ClientsRobotModuleErrorInfo,
	eBattleProto2022_C2S_CurrentProgressNotify = (int)enumS1BattleProtoID.ID_S1BattleProto2022ClientCurrentProgress,
	eBattleProto2022_S2C_ReLoginDataSync = (int)enumS1BattleProtoID.ID_S1BattleProto2022ReLoginDataSync,
	eBattleProto2022_S2C_PowerStateNotify = (int)enumS1BattleProtoID.ID_S1BattleProto2022S2C_PowerStateNotify,
	eBattleProto2022_ClientSHIELDDATA = (int)enumS1BattleProtoID.ID_S1BattleProto2022ClientSHIELDDATA,
	eBattleProto2022_ClientStatusSync = (int)enumS1BattleProtoID.ID_S1BattleProto2022ClientClientStatusSync,
	eBattleProto2022_ClientAllClientStatusSync = (int)enumS1BattleProtoID.ID_S1BattleProto2022ClientAllClientStatusSync,
	/// <summary>
	/// An incoming id outside these twins still casts to e_Proto_BattleDef without error; it just
	/// matches none of the names.
	/// </summary>
	eBattleProto2022_ClientVtmSpeedSync = (int)enumS1BattleProtoID.ID_S1BattleProto2022ClientVtmSpeedSync,
}
