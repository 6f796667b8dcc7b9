using System;

/// <summary>
/// Ids of the S1Proto messages (login, heartbeat, team data), kept below the battle ids of
/// enumS1BattleProtoID.
/// </summary>
public static class S1ProtoDef
{
	public const int ID_S1ProtoLoginReq = 1001;
	public const int ID_S1ProtoLoginAck = 1002;
	public const int ID_S1ProtoHeartBeatReq = 1003;
	public const int ID_S1ProtoHeartBeatAck = 1004;
	public const int ID_S1ProtoTeamInfoNotify = 1005;
	public const int ID_S1ProtoTeamLogoNotify = 1006;
	public const int ID_S1ProtoNetworkInfoNotify = 1007;
	public const int ID_S1ProtoTechnicalPauseInfoNotify = 1008;

	/// <summary>
	/// The message class of an id defined here, null for any other id.
	/// </summary>
	public static Type GetProtoType(int protoID)
	{
		switch (protoID)
		{
			case ID_S1ProtoLoginReq: return typeof(S1ProtoLoginReq);
			case ID_S1ProtoLoginAck: return typeof(S1ProtoLoginAck);
			case ID_S1ProtoHeartBeatReq: return typeof(S1ProtoHeartBeatReq);
			case ID_S1ProtoHeartBeatAck: return typeof(S1ProtoHeartBeatAck);
			case ID_S1ProtoTeamInfoNotify: return typeof(S1ProtoTeamInfoNotify);
			case ID_S1ProtoTeamLogoNotify: return typeof(S1ProtoTeamLogoNotify);
			case ID_S1ProtoNetworkInfoNotify: return typeof(S1ProtoNetworkInfoNotify);
			case ID_S1ProtoTechnicalPauseInfoNotify: return typeof(S1ProtoTechnicalPauseInfoNotify);
			default: return null;
		}
	}
}
