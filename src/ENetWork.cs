/// <summary>
/// Link states of Network.
/// </summary>
public static class ENetWork
{
    public enum NetWorkState
    {
        Disconnect,
        Connecting,
        Connected,
    }
}
