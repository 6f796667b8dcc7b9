/// <summary>
/// 房间
/// </summary>
public class RoomState : AppState
{
    public RoomState()
    {
        m_type = eAppState.Room;
    }
}
