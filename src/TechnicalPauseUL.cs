/// <summary>
/// A team's technical pause widget in the UL layout; it does what the UC one does.
/// </summary>
public class TechnicalPauseUL : TechnicalPauseUC
{
    public void InitUL(int _side)
    {
        InitUC(_side);
    }

    /// <summary>
    /// 设置离线
    /// </summary>
    public void OffLineUL()
    {
        OffLineUC();
    }

    public void OnLineUL()
    {
        OnLineUC();
    }
}
