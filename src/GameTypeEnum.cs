/// <summary>
/// GameType values under the names some screens compare App.GameType with.
/// </summary>
public static class GameTypeEnum
{
    public const GameType GameUC = GameType.UC;
    public const GameType 武汉 = GameType.武汉;
}
