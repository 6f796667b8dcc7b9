using System;

public static class Common
{
    /// <summary>
    /// The current Unix time in seconds.
    /// </summary>
    public static long GetCurrTimeStamp()
    {
        return DateTimeOffset.UtcNow.ToUnixTimeSeconds();
    }
}
