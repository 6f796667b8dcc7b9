/// <summary>
/// Uids of the red and blue aerial robots, which show the air-support calls left.
/// </summary>
public enum ROBODEFENCE
{
    ROBODEFENCE_RED_CALL_AIR = 6,
    ROBODEFENCE_BLUE_CALL_AIR = 106,
}
