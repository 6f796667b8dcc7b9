public enum YesOrNo
{
    NO = 0,
    YES = 1,
}
