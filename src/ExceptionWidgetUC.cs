using System.Collections.Generic;
using System.Linq;
using UnityEngine;

/// <summary>
/// Holds the exception tip groups (UC layout) in ScrollView/Viewport/Content, four levels above
/// each group's ExceptionTip.
/// </summary>
public class ExceptionWidgetUC : MonoBehaviour
{
    /// <summary>
    /// Orders the groups by their ExceptionAttribute: ignored groups after the others, and within
    /// each part the most recently changed first.
    /// </summary>
    public void RefreshTipsUC()
    {
        Transform content = transform.Find("ScrollView/Viewport/Content");
        List<ExceptionAttribute> tips = new List<ExceptionAttribute>();
        for (int i = 0; i < content.childCount; i++)
        {
            tips.Add(content.GetChild(i).GetComponent<ExceptionAttribute>());
        }
        foreach (ExceptionAttribute tip in tips.OrderBy(x => x.isIgnore).ThenByDescending(x => x.time))
        {
            tip.transform.SetAsLastSibling();
        }
    }
}
