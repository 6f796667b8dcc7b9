/// <summary>
/// 开场玩法
/// </summary>
public class SplashState : AppState
{
    public SplashState()
    {
        m_type = eAppState.Splash;
    }
}
