using UnityEngine;

/// <summary>
/// State of an exception tip group, kept on its object.
/// </summary>
public class ExceptionAttribute : MonoBehaviour
{
    public ExceptionType type;
    /// <summary>
    /// Milliseconds since midnight of the last change.
    /// </summary>
    public long time;
    /// <summary>
    /// Groups start expanded, as ExceptionTip does.
    /// </summary>
    public bool isExpand = true;
    public bool isIgnore;
}
