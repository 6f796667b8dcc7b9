/// <summary>
/// The validate window in the UL layout; it does what the UC one does.
/// </summary>
public class ValidateItemUL : ValidateItemUC
{
    public void InitUL()
    {
        InitUC();
    }
}
