/// <summary>
/// The side that called a technical pause.
/// </summary>
public enum PauseSideType
{
    RED_SIDE = 0,
    BLUE_SIDE = 1,
}
