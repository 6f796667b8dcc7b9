/*
 * Tests the pre-match check list as the started scene builds it from CheckList.txt. They cover the
 * order and dimming of items as they are ticked, unticking on FREE, rewriting the file on create
 * and delete, and the "-pause" order sent while items are unticked. Every test starts the scene
 * and finds the Content object. The on-screen order is read through Labels, so each assertion
 * compares file lines with child labels index by index.
 */
using System.Collections.Generic;
using System.IO;
using System.Linq;
using TMPro;
using UnityEngine;
using UnityEngine.UI;
using Xunit;

/// <summary>
/// The pre-match check list as the host's scene loads it from CheckList.txt, and the auto-pause
/// that the operation panel sends while it is not done.
/// </summary>
public class CheckListTests
{
    /// <summary>
    /// Its children are the check items, one per file line, in display order.
    /// </summary>
    private const string Content = "ServerUI2023/CheckList/ScrollView/Viewport/Content";

    private static string FilePath
    {
        get { return Path.Combine(Application.streamingAssetsPath, "Config/CheckList.txt"); }
    }

    [Fact]
    public void Items_TickedGoLastDimmed_UntickedFirst_Progress1UnticksAll()
    {
        GameObject root = TestScene.Start();
        Transform content = TestScene.Find(root, Content).transform;
        string[] lines = File.ReadAllLines(FilePath);
        // Before any click, the labels equal the file's lines one to one.
        Assert.Equal(lines, Labels(content));

        // Each click ticks the item at index 0, and a ticked item moves to the end, so the second
        // click hits what was lines[1]; the ticked items then trail in the order they were ticked.
        TestScene.Click(content.GetChild(0).gameObject);
        TestScene.Click(content.GetChild(0).gameObject);
        Assert.Equal(lines.Skip(2).Concat(lines.Take(2)), Labels(content));
        Assert.Equal(0.6f, TestScene.Find(content.GetChild(4).gameObject, "Lable").GetComponent<TMP_Text>().color.a);

        // Unticking lines[1] moves it to the front and restores full alpha.
        TestScene.Click(content.GetChild(4).gameObject);
        Assert.Equal(lines[1], Labels(content)[0]);
        Assert.Equal(1f, TestScene.Find(content.GetChild(0).gameObject, "Lable").GetComponent<TMP_Text>().color.a);

        // Entering FREE unticks every item.
        TestScene.Progress(GameProgressType.FREE);
        Assert.All(Enumerable.Range(0, content.childCount), i => Assert.False(content.GetChild(i).GetComponent<Toggle>().isOn));
    }

    [Fact]
    public void CreateAndDelete_RewriteTheFile()
    {
        GameObject root = TestScene.Start();
        Transform content = TestScene.Find(root, Content).transform;
        // The raw bytes are kept so the finally block restores the file exactly for the other
        // tests that read it.
        byte[] saved = File.ReadAllBytes(FilePath);
        try
        {
            string[] lines = File.ReadAllLines(FilePath);
            CheckList.Instance.CreateCheck("检查A");
            CheckList.Instance.CreateCheck("检查B");
            // File and list are checked only after a frame has run.
            TestScene.Step(1);
            // New checks are appended, in call order, at the end of both the file and the list.
            List<string> expected = lines.Concat(new[] { "检查A", "检查B" }).ToList();
            Assert.Equal(expected, File.ReadAllLines(FilePath));
            Assert.Equal(expected, Labels(content));

            // Deleting index 0 drops the first line from the file and the first item from the
            // list.
            CheckList.Instance.DeleteCheck(0);
            TestScene.Step(1);
            expected.RemoveAt(0);
            Assert.Equal(expected, File.ReadAllLines(FilePath));
            Assert.Equal(expected, Labels(content));
        }
        finally
        {
            File.WriteAllBytes(FilePath, saved);
        }
    }

    [Fact]
    public void AutoPause_InLastTenSecondsOfPrepare_WhileUncheckedAndNotPaused()
    {
        GameObject root = TestScene.Start();
        Transform content = TestScene.Find(root, Content).transform;
        List<string> orders = TestScene.CaptureGM();
        TestScene.LogIn();
        TestScene.Progress(GameProgressType.PREPARE);
        // With 11 s left in PREPARE nothing is sent; at 8 s, inside the last ten seconds, only
        // "-pause" orders arrive, possibly more than one.
        App.Instance.GameLeftTime = 11;
        TestScene.Wait(0.3f);
        Assert.Empty(orders);

        App.Instance.GameLeftTime = 8;
        TestScene.Wait(0.2f);
        Assert.NotEmpty(orders);
        Assert.All(orders, order => Assert.Equal("-pause", order));

        // Once a pause is reported, the rest of the test must send nothing: not while paused, and
        // not after every item is ticked and PREPARE returns with 8 s still left.
        MatchControlTests.PauseInfo(1, 0, 0);
        orders.Clear();
        TestScene.Wait(0.3f);
        TestScene.Progress(GameProgressType.SELFCHECK);
        MatchControlTests.PauseInfo(0, 0, 0);
        TestScene.Wait(0.3f);
        for (int i = 0; i < content.childCount; i++)
        {
            // Index 0 is always an unticked item, since ticked ones move last, so childCount
            // clicks tick them all.
            TestScene.Click(content.GetChild(0).gameObject);
        }
        TestScene.Progress(GameProgressType.PREPARE);
        TestScene.Wait(0.3f);
        Assert.Empty(orders);
    }

    private static List<string> Labels(Transform content)
    {
        List<string> labels = new List<string>();
        for (int i = 0; i < content.childCount; i++)
        {
            // Reads the text of the child named "Lable" under each item, in child order.
            labels.Add(TestScene.Text(content.GetChild(i).gameObject, "Lable"));
        }
        return labels;
    }
}
