/// <summary>
/// Kinds of robot errors in UserData.errorList; RobotItem lists them in this order.
/// </summary>
public enum RobotExceptionType
{
    RFIDunidentified,
    ModuleOffline,
    BatteryLow,
    WifiWeak,
    IdConflict,
}
