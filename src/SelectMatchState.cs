/// <summary>
/// 选择比赛
/// </summary>
public class SelectMatchState : AppState
{
    public SelectMatchState()
    {
        m_type = eAppState.SelectMatch;
    }
}
