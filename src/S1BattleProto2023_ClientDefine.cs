/// <summary>
/// 2023 client message ids used as int; each value is its enumS1BattleProtoID twin.
/// </summary>
public static class S1BattleProto2023_ClientDefine
{
	public const int S1BattleProto2023_TeamSupplyInfoSyncNotify = (int)enumS1BattleProtoID.ID_S1BattleProto2023ClientTeamSupplyInfoSync;
	public const int S1BattleProto2023_GuardWarningInfoNotify = (int)enumS1BattleProtoID.ID_S1BattleProto2023ClientGuardInPatrolInfoSync;
}
