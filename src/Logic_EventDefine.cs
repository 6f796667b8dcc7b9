/// <summary>
/// Ids of the connection events; they start at 100, clear of the plain event ids.
/// </summary>
public enum Logic_EventDefine
{
    Logic_SocketConnectSuccessEvent = 100,
    Logic_CloseConnect = 101,
}
