/// <summary>
/// Holds the exception tip groups in the UL layout; it does what the UC one does.
/// </summary>
public class ExceptionWidgetUL : ExceptionWidgetUC
{
    public void RefreshTipsUL()
    {
        RefreshTipsUC();
    }
}
