/// <summary>
/// Base of every event posted to the event loop; id picks the handlers that receive it.
/// </summary>
public class BaseEvent
{
    public int id;

    public BaseEvent(int id)
    {
        this.id = id;
    }
}
