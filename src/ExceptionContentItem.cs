using System;
using UnityEngine;

/// <summary>
/// One line of an exception tip group.
/// </summary>
public class ExceptionContentItem : MonoBehaviour
{
    public bool isIgnore;

    public void Init(string content, int id)
    {
        throw new NotImplementedException("Windows and tips");
    }

    /// <summary>
    /// True when the text changed.
    /// </summary>
    public bool UpdateContent(string content)
    {
        throw new NotImplementedException("Windows and tips");
    }

    public void SetShow()
    {
        throw new NotImplementedException("Windows and tips");
    }

    public void SetIgnore()
    {
        throw new NotImplementedException("Windows and tips");
    }
}
