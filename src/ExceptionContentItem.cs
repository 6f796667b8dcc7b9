using TMPro;
using UnityEngine;

/// <summary>
/// One line of an exception tip group: its text, dimmed while ignored.
/// </summary>
public class ExceptionContentItem : MonoBehaviour
{
    public bool isIgnore;

    private TMP_Text m_Content;

    public void Init(string content, int id)
    {
        m_Content = transform.Find("Content").GetComponent<TMP_Text>();
        m_Content.text = content;
    }

    /// <summary>
    /// True when the text changed.
    /// </summary>
    public bool UpdateContent(string content)
    {
        if (m_Content.text == content)
        {
            return false;
        }
        m_Content.text = content;
        return true;
    }

    public void SetShow()
    {
        isIgnore = false;
        GetComponent<CanvasGroup>().alpha = 1;
    }

    public void SetIgnore()
    {
        isIgnore = true;
        GetComponent<CanvasGroup>().alpha = 0.3f;
    }
}
