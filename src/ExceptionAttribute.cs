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
    public bool isExpand;
    public bool isIgnore;
}
