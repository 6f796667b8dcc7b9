/// <summary>
/// 登录
/// </summary>
public class LoginState : AppState
{
    public LoginState()
    {
        m_type = eAppState.Login;
    }
}
