/// <summary>
/// Ids of the UI events; they start at 200.
/// </summary>
public enum GameEevent
{
    EVENT_UIBUFF_CHANGE = 200,
}
