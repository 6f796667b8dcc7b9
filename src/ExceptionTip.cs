/*
 * Shows a collapsible group of exception entries keyed by integer id, where each entry is a cloned
 * child object carrying an ExceptionContentItem. Init must run first so the lookups and button
 * listeners exist. After that, SetMessage stores the title format and AddMessage and DeleteMessage
 * keep the entries, the counted title and the child order in step. Two group flags, expanded and
 * ignored, are copied into the ExceptionAttribute on the same object. Ignoring shrinks and dims
 * the group, showing restores it, and both then ask a widget four parents up to refresh.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using UnityEngine;
using UnityEngine.UI;
using TMPro;
using UnityEngine.AddressableAssets;

public class ExceptionTip : MonoBehaviour
{
    /// <summary>
    /// Starts true, so entries added before any shrink are created active.
    /// </summary>
    private bool isExpand = true;
    private Image m_Bg;
    private Image m_TitleImage;
    private Image m_IgnoreImage;
    private Image m_ExpandImage;

    private TMP_Text m_Title;

    private Button btnIgnore;
    private Button btnExpand;

    /// <summary>
    /// Maps exception id to its entry object; every value is read through
    /// GetComponent&lt;ExceptionContentItem&gt;() with no null check, so each entry must carry that
    /// component.
    /// </summary>
    public Dictionary<int, GameObject> tipList = new Dictionary<int, GameObject>();

    /// <summary>
    /// Format string whose {0} receives the entry count; SetMessage stores it and DeleteMessage
    /// reads it.
    /// </summary>
    private string title;
    /// <summary>
    /// Group-level ignore flag, separate from each item's own isIgnore flag.
    /// </summary>
    private bool isIgnore = false;
    // Start is called before the first frame update
    void Start()
    {

    }

    // Update is called once per frame
    void Update()
    {

    }

    /// <summary>
    /// init ui
    /// </summary>
    public void Init()
    {
        InitGameObject();
        InitButtonCallback();
    }

    /// <summary>
    /// Initializing components
    /// </summary>
    private void InitGameObject()
    {
        m_Bg = transform.GetComponent<Image>();
        // Paths are relative to this object; if a child is missing, Find returns null and the
        // GetComponent call throws.
        m_TitleImage = transform.Find("Title/TitleImage").GetComponent<Image>();
        m_IgnoreImage = transform.Find("Title/Ignore").GetComponent<Image>();
        m_ExpandImage = transform.Find("Title/Expand").GetComponent<Image>();
        m_Title = transform.Find("Title/TitleText").GetComponent<TMP_Text>();

        // The Ignore and Expand children each carry both the icon Image and the Button.
        btnIgnore = transform.Find("Title/Ignore").GetComponent<Button>();
        btnExpand = transform.Find("Title/Expand").GetComponent<Button>();
    }

    /// <summary>
    /// init Button Callback
    /// </summary>
    private void InitButtonCallback()
    {
        if (btnExpand != null)
        {
            btnExpand.onClick.AddListener(OnUpdateExpand);
        }
        if (btnIgnore != null)
        {
            btnIgnore.onClick.AddListener(OnIgnore);
        }
    }

    /// <summary>
    /// Expands a collapsed group and calls SetShow on every ignored item; the group's own isIgnore
    /// flag is left as it is.
    /// </summary>
    public void TipReset()
    {
        if (!isExpand)
        {
            SetExpand();
        }
        foreach (var tip in tipList)
        {
            if (tip.Value.GetComponent<ExceptionContentItem>().isIgnore)
            {
                tip.Value.GetComponent<ExceptionContentItem>().SetShow();
            }
        }
    }

    /// <summary>
    /// The background is chosen by robot versus other types; the circle is yellow for Mechanism,
    /// red for team 0, and blue for any other team value, such as 1 or -1.
    /// </summary>
    public void SetColor(ExceptionType type, int team)
    {
        if (type == ExceptionType.Robot)
        {
            m_Bg.sprite = SpriteManager.Get("ServerUI_RobotExceptionBg");
        }
        else
        {
            m_Bg.sprite = SpriteManager.Get("ServerUI_DevExceptionBg");
        }
        if (type == ExceptionType.Mechanism)
        {
            m_TitleImage.sprite = SpriteManager.Get("ServerUI_YellowCircle");
        }
        else
        {
            if (team == 0)
            {
                m_TitleImage.sprite = SpriteManager.Get("ServerUI_RedCircle");
            }
            else
            {
                m_TitleImage.sprite = SpriteManager.Get("ServerUI_BlueCircle");
            }
        }
    }

    /// <summary>
    /// Setting up notification titles and content
    /// </summary>
    public void SetMessage(string titletext, string content, int id)
    {
        // Stored here because AddMessage's parameter shadows this field, while DeleteMessage
        // formats with the field later.
        title = titletext;
        AddMessage(titletext, content, id);
    }

    public bool AddMessage(string title, string content, int id)
    {
        // Uses the parameter and the count before any add, so a first message with "Errors {0}"
        // briefly reads "Errors 0" until a new entry rewrites it as "Errors 1".
        m_Title.text = string.Format(title, tipList.Count);
        bool isFlush = false;
        // For a known id, the result is true only when UpdateContent reports a change; a new id
        // always returns true.
        if (tipList.ContainsKey(id))
        {
            if (tipList[id].GetComponent<ExceptionContentItem>().UpdateContent(content))
            {
                // Milliseconds since local midnight, so this stamp drops back toward zero after
                // midnight.
                transform.GetComponent<ExceptionAttribute>().time = (long)DateTime.Now.TimeOfDay.TotalMilliseconds;
                isFlush = true;
            }
        }
        else
        {
            // Blocks until the prefab has loaded; the handle is released once the clone exists.
            GameObject bar = Addressables.LoadAssetAsync<GameObject>("ServerUI2023/ExceptionContentTip").WaitForCompletion();
            GameObject content_tip = GameObject.Instantiate(bar);
            Addressables.Release<GameObject>(bar);
            content_tip.transform.SetParent(transform);
            content_tip.GetComponent<ExceptionContentItem>().Init(content, id);
            tipList.Add(id, content_tip);

            // A new entry follows the group's current expanded state.
            if (isExpand)
            {
                content_tip.SetActive(true);
            }
            else
            {
                content_tip.SetActive(false);
            }

            // Adding to an ignored group un-ignores the group, but with false, so items that were
            // ignored one by one stay ignored.
            if (isIgnore)
            {
                SetShow(false);
            }

            m_Title.text = string.Format(title, tipList.Count);
            transform.GetComponent<ExceptionAttribute>().time = (long)DateTime.Now.TimeOfDay.TotalMilliseconds;
            isFlush = true;
            // Reorders children so the new entry takes its place by id.
            SortTipList();
        }
        return isFlush;
    }

    /// <summary>
    /// An unknown id does nothing. Removing the last entry also ignores the group, because
    /// CheckIsNeedIgnore treats an empty list as all ignored.
    /// </summary>
    public void DeleteMessage(int exceptionId)
    {
        if (tipList.ContainsKey(exceptionId))
        {
            GameObject.Destroy(tipList[exceptionId]);
            tipList.Remove(exceptionId);
            m_Title.text = string.Format(title, tipList.Count);
            SortTipList();
            CheckIsNeedIgnore();
        }
    }

    public bool IsEmpty()
    {
        if (tipList.Count <= 0)
        {
            return true;
        }
        return false;
    }

    /// <summary>
    /// Sort for Tip list
    /// </summary>
    public void SortTipList()
    {
        if (tipList.Count <= 0)
        {
            return;
        }
        // Ids are visited in ascending order and each entry is moved to the end, which lays them
        // out by id. The ignored entries are then moved after the rest: ids 3, 1, 2 with 2 ignored
        // end as 1, 3, 2.
        var dic = tipList.OrderBy(x => x.Key);

        List<GameObject> ignoreTip = new List<GameObject>();
        foreach (var item in dic)
        {
            item.Value.transform.SetAsLastSibling();//unignore tip will move last
            if (item.Value.GetComponent<ExceptionContentItem>().isIgnore)
            {
                ignoreTip.Add(item.Value);
            }
        }

        foreach (var item in ignoreTip)
        {
            item.transform.SetAsLastSibling();//ignore tip will move last
        }
    }

    /// <summary>
    /// check is need ignore;
    /// </summary>
    public void CheckIsNeedIgnore()
    {
        // Stays true when the list is empty, which ignores an emptied group.
        bool isAllIgnore = true;
        foreach (var tip in tipList)
        {
            if (!tip.Value.GetComponent<ExceptionContentItem>().isIgnore)
            {
                isAllIgnore = false;
            }
        }
        if (isAllIgnore && !isIgnore)
        {
            SetIgnore();
        }
    }

    /// <summary>
    /// Un-ignores the group once any item is not ignored; it passes false so items keep their own
    /// state.
    /// </summary>
    public void CheckIsNeedShow()
    {
        bool allIgnore = true;
        foreach (var tip in tipList)
        {
            if (!tip.Value.GetComponent<ExceptionContentItem>().isIgnore)
            {
                allIgnore = false;
            }
        }
        if (!allIgnore && isIgnore)
        {
            SetShow(false);
        }
    }

    /// <summary>
    /// click to trigger expand
    /// </summary>
    private void OnUpdateExpand()
    {
        if (!isExpand)
        {
            SetExpand();
        }
        else
        {
            SetShrink();
        }
    }

    /// <summary>
    /// open tip list
    /// </summary>
    public void SetExpand()
    {
        // The guard makes repeated calls do nothing, so the sprite and attribute change only on a
        // real transition.
        if (isExpand)
        {
            return;
        }
        isExpand = true;
        transform.GetComponent<ExceptionAttribute>().isExpand = isExpand;
        foreach (var tip in tipList)
        {
            tip.Value.SetActive(true);
        }
        // The icon offers the opposite action: Shrink while expanded and Expand while shrunk.
        m_ExpandImage.sprite = SpriteManager.Get("ServerUI_Shrink");
    }

    /// <summary>
    /// close the tip from
    /// </summary>
    public void SetShrink()
    {
        if (!isExpand)
        {
            return;
        }
        isExpand = false;
        transform.GetComponent<ExceptionAttribute>().isExpand = isExpand;
        foreach (var tip in tipList)
        {
            tip.Value.SetActive(false);
        }
        m_ExpandImage.sprite = SpriteManager.Get("ServerUI_Expand");
    }

    /// <summary>
    /// Un-ignoring through the button passes true, so every ignored item is shown again as well.
    /// </summary>
    private void OnIgnore()
    {
        if (!isIgnore)
        {
            SetIgnore();
        }
        else
        {
            SetShow(true);
        }
    }

    /// <summary>
    /// ignore tip
    /// </summary>
    public void SetIgnore()
    {
        if (isIgnore)
        {
            return;
        }
        isIgnore = true;
        foreach (var tip in tipList)
        {
            if (!tip.Value.GetComponent<ExceptionContentItem>().isIgnore)
            {
                tip.Value.GetComponent<ExceptionContentItem>().SetIgnore();
            }
        }
        // Ignoring always collapses the entries as well.
        SetShrink();
        // An ignored group always uses the robot background whatever its type; SetShow restores
        // the background by type.
        m_Bg.sprite = SpriteManager.Get("ServerUI_RobotExceptionBg");
        transform.Find("Title").GetComponent<CanvasGroup>().alpha = 0.3f;
        transform.GetComponent<Image>().color = new Color(1f, 1f, 1f, 0.3f);
        transform.GetComponent<ExceptionAttribute>().isIgnore = isIgnore;
        m_IgnoreImage.sprite = SpriteManager.Get("ServerUI_ShowTip");

        //refresh paren tips
        if (App.Instance.GameType == GameType.UC_Soccer)
        {
            // Expects the widget exactly four levels up; GameType decides which widget class is
            // looked up, and a different hierarchy makes this throw.
            transform.parent.parent.parent.parent.GetComponent<ExceptionWidgetUC>().RefreshTipsUC();
        }
        else
        {
            transform.parent.parent.parent.parent.GetComponent<ExceptionWidgetUL>().RefreshTipsUL();
        }
    }

    /// <summary>
    /// show tip
    /// </summary>
    public void SetShow(bool isAll)
    {
        if (!isIgnore)
        {
            return;
        }
        // The flag is cleared before the items and visuals are restored, so the early return above
        // makes a second call do nothing.
        isIgnore = false;
        if (isAll)
        {
            foreach (var tip in tipList)
            {
                if (tip.Value.GetComponent<ExceptionContentItem>().isIgnore)
                {
                    tip.Value.GetComponent<ExceptionContentItem>().SetShow();
                }
            }
        }

        ExceptionType type = transform.GetComponent<ExceptionAttribute>().type;

        // When progress is 2, a robot group stays collapsed on show; every other case expands it.
        if (!(App.Instance.progress == 2 && type == ExceptionType.Robot))
        {
            SetExpand();
        }
        if (type == ExceptionType.Robot)
        {
            m_Bg.sprite = SpriteManager.Get("ServerUI_RobotExceptionBg");
        }
        else
        {
            m_Bg.sprite = SpriteManager.Get("ServerUI_DevExceptionBg");
        }

        // Undoes the 0.3 alpha dimming that SetIgnore applied to the title and background.
        transform.Find("Title").GetComponent<CanvasGroup>().alpha = 1;
        transform.GetComponent<Image>().color = new Color(1f, 1f, 1f, 1f);
        transform.GetComponent<ExceptionAttribute>().isIgnore = isIgnore;
        m_IgnoreImage.sprite = SpriteManager.Get("ServerUI_NoTip");

        //refresh paren tips
        if (App.Instance.GameType == GameType.UC_Soccer)
        {
            transform.parent.parent.parent.parent.GetComponent<ExceptionWidgetUC>().RefreshTipsUC();
        }
        else
        {
            transform.parent.parent.parent.parent.GetComponent<ExceptionWidgetUL>().RefreshTipsUL();
        }
    }
}
