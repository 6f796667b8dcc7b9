/// <summary>
/// The red or blue school logo was replaced (event id 3).
/// </summary>
public class UpateTeamLogoEvent : BaseEvent
{
    public UpateTeamLogoEvent() : base(3)
    {
    }
}
