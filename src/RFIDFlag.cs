/// <summary>
/// Values of S1BattleProtoRFIDNotify.flag.
/// </summary>
public enum RFIDFlag
{
    IDENTIFIED = 1,
}
