/// <summary>
/// 弹窗ID, in the order of PopAttributeSheet. The settings panel is 6, the id PopInit takes for
/// it.
/// </summary>
public enum PopID
{
    ServerUIExit = 0,
    ServerUIServeError = 1,
    ServerUIIllegalLogin = 2,
    ServerUIUnusualLineup = 3,
    ServerUIIllegalInstallation = 4,
    ServerUIValidate = 5,
    ServerUINetworkMonitorPanel = 7,
    ServerUISettingPanel = 6,
    ServerUIRobotPanel = 8,
}
