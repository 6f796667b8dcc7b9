/// <summary>
/// Team type names; red takes TeamIDType.TeamRed's value.
/// </summary>
public enum ENUM_TEAM_TYPE
{
    TEAM_TYPE_RED = TeamIDType.TeamRed,
}
