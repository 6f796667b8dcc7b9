/*
 * Keeps a scrollable list of checkbox items whose labels come from a text file under the streaming
 * assets folder, one label per line. On Start it finds the content container, loads the file and
 * subscribes to game progress notifications. Each item is spawned asynchronously through
 * Addressables and tracked in the Check list. Adding or deleting items rewrites the file from that
 * list, and a change of progress to 1 unchecks every item. isCheckComplete reports whether all
 * live items are checked.
 */
using System;
using System.Collections.Generic;
using System.IO;
using UnityEngine;
using UnityEngine.UI;
using TMPro;
using UnityEngine.AddressableAssets;

/// <summary>
/// 用于赛前赛后的检查
/// </summary>
public class CheckList : MonoBehaviour
{
    /// <summary>
    /// Set in Start to the most recently started instance; other code reaches the list through
    /// Instance.
    /// </summary>
    private static CheckList s_instance = null;
    public static CheckList Instance { get => s_instance; }
    private Transform Content;
    /// <summary>
    /// Last progress value received, so only a change in progress is acted on; starts at 0.
    /// </summary>
    private int m_curProgress;
    /// <summary>
    /// Index of the next label in InitLabel to hand to a loaded item; reset to 0 by CheckListClear.
    /// </summary>
    private int m_curInitNum = 0;
    /// <summary>
    /// Spawned items in the order their loads completed. Entries may be destroyed objects, which
    /// Unity compares equal to null, so every loop skips them.
    /// </summary>
    private List<GameObject> Check = new List<GameObject>();
    private List<string> InitLabel = new List<string>();
    private string filePath;
    void Start()
    {
        s_instance = this;
        Content = transform.Find("ScrollView/Viewport/Content");
        filePath = Path.Combine(Application.streamingAssetsPath, "Config/CheckList.txt");
        LoadCheckList();
        App.Instance.AddEvent(9, new Action<GameProgressNotify>(OnGameProgressNotify));
    }

    void OnDestroy()
    {
        App.Instance.RemoveEvent(9, new Action<GameProgressNotify>(OnGameProgressNotify));

    }
    void Update()
    {

    }
    /// <summary>
    /// 创建一个状态栏
    /// </summary>
    /// <param name="lable">状态栏上的显示</param> 
    public void CreateCheck(string lable)
    {
        // The item is added to Check and the file is saved only when the asynchronous load
        // completes, so the new label is neither in the list nor on disk until then.
        Addressables.InstantiateAsync("ServerUI2023/ToggleItem").Completed += (obj) =>
        {
            GameObject check = obj.Result;
            check.transform.SetParent(Content);
            check.GetComponent<ToggleItem>().Init(lable);
            check.GetComponent<ToggleItem>().SetIsOn(false);
            Check.Add(check);
            SaveCheckList();
        };
    }
    /// <summary>
    /// 删除一个状态栏
    /// </summary>
    /// <param name="num">第几个状态栏，索引从0开始计数</param>
    public void DeleteCheck(int num)
    {
        // Only an index below Count that holds a live item removes anything, but the file is
        // rewritten either way.
        if (Check.Count > num && Check[num] != null)
        {
            Destroy(Check[num]);
            Check.RemoveAt(num);
        }
        SaveCheckList();
    }
    /// <summary>
    /// 从文本中加载状态栏
    /// </summary>
    private void LoadCheckList()
    {
        CheckListClear();
        // A missing file throws here, outside the try block, so the exception reaches Start
        // instead of being logged below.
        if (!File.Exists(filePath))
        {
            throw new Exception("CheckListPath is Invalid");
        }
        try
        {
            foreach (string line in File.ReadAllLines(filePath))
            {
                InitLabel.Add(line);
                // Loads start in line order, but each completion takes the label at m_curInitNum
                // and then advances it, so labels are handed out in the order the loads finish.
                Addressables.InstantiateAsync("ServerUI2023/ToggleItem").Completed += (obj) =>
                {

                    GameObject check = obj.Result;
                    check.transform.SetParent(Content);
                    check.GetComponent<ToggleItem>().Init(InitLabel[m_curInitNum]);
                    check.GetComponent<ToggleItem>().SetIsOn(false);
                    check.transform.SetAsLastSibling();
                    Check.Add(check);
                    m_curInitNum++;
                };
            }
        }
        catch (Exception ex)
        {
            Debuger.Warning(DebugLogEnum.JUDGE, "CheckList读取异常");
            Debuger.Warning(DebugLogEnum.JUDGE, "{0}", ex.ToString());
        }
    }
    /// <summary>
    /// 清空CheckList
    /// </summary>
    private void CheckListClear()
    {
        InitLabel.Clear();
        m_curInitNum = 0;
        for (int i = 0; i < Check.Count; i++)
        {
            if (Check[i] == null)
            {
                continue;
            }
            Destroy(Check[i]);
        }
        Check.Clear();
    }

    private void OnGameProgressNotify(GameProgressNotify ev)
    {

        // Repeated notifications with the same progress value are ignored.
        if (ev.curProgress == m_curProgress)
        {
            return;
        }
        m_curProgress = ev.curProgress;
        // Moving to progress 1 unchecks every live item, so each check has to be ticked again.
        if (ev.curProgress == 1)
        {
            for (int i = 0; i < Check.Count; i++)
            {
                if (Check[i] == null)
                {
                    continue;
                }
                Check[i].GetComponent<ToggleItem>().SetIsOn(false);
            }
        }

    }
    /// <summary>
    /// 存储Checklist
    /// </summary>
    public void SaveCheckList()
    {
        // Overwrites the whole file with one line per live item, in Check order; the sibling
        // reordering done by ToggleItem does not change this order.
        using (StreamWriter writer = new StreamWriter(filePath))
        {
            for (int i = 0; i < Check.Count; i++)
            {
                if (Check[i] == null)
                {
                    continue;
                }
                string text = Check[i].GetComponent<ToggleItem>().text;
                writer.WriteLine(text);
            }
        }

    }
    /// <summary>
    /// 是否完成了检查
    /// </summary>
    public bool isCheckComplete()
    {
        // Starts true, so an empty list, or one holding only destroyed items, counts as complete.
        bool isComplete = true;
        for (int i = 0; i < Check.Count; i++)
        {
            if (Check[i] == null)
            {
                continue;
            }
            if (!Check[i].GetComponent<ToggleItem>().IsOn())
            {
                isComplete = false;
            }
        }
        return isComplete;
    }
}
