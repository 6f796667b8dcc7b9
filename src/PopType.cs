/// <summary>
/// 弹窗类型
/// </summary>
public enum PopType
{
    ServerUIPop,
}
