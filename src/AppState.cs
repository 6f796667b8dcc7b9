/// <summary>
/// One state of App (see eAppState); App.SetState builds it, calls Init, Update once a frame and
/// Release on leaving it.
/// </summary>
public abstract class AppState
{
    public eAppState m_type;

    public virtual void Init()
    {
    }

    public virtual void Release()
    {
    }

    public virtual void Update()
    {
    }
}
