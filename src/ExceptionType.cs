/// <summary>
/// Whether an exception tip group is about robots or field mechanisms.
/// </summary>
public enum ExceptionType
{
    Robot,
    Mechanism,
}
