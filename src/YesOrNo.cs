/// <summary>
/// Names only YES, as 1; a default YesOrNo is 0, which has no name.
/// </summary>
public enum YesOrNo
{
    YES = 1,
}
