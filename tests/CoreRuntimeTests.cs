using System;
using System.Collections.Generic;
using System.IO;
using System.Threading;
using System.Threading.Tasks;
using UnityEngine;
using Xunit;

/// <summary>
/// App's own runtime: its event loop, timers, states, log file and the config it loads in Awake.
/// </summary>
public class CoreRuntimeTests
{
    private readonly List<int> m_progress = new List<int>();

    private void OnProgress(GameProgressNotify ev)
    {
        m_progress.Add(ev.curProgress);
    }

    /// <summary>
    /// App on its object as the scene holds it, after its first frame; every log line from its
    /// Awake on goes into log.
    /// </summary>
    private static App StartApp(out List<string> log)
    {
        PlayerLoop.Reset();
        log = TestScene.CaptureLog();
        App app = new GameObject("Canvas").AddComponent<App>();
        TestScene.Step(1);
        return app;
    }

    [Fact]
    public void PostedEvents_ReachHandlersInOrderOnTheFrameThread_RemovedHandlerGetsNone()
    {
        App app = StartApp(out _);
        List<int> other = new List<int>();
        List<int> threads = new List<int>();
        app.AddEvent(9, new Action<GameProgressNotify>(OnProgress));
        app.AddEvent<GameProgressNotify>(9, ev =>
        {
            other.Add(ev.curProgress);
            threads.Add(Environment.CurrentManagedThreadId);
        });
        void Post(int progress)
        {
            GameProgressNotify ev = new GameProgressNotify();
            ev.curProgress = progress;
            app.PostEvent(ev);
        }

        Post(1);
        Task.Run(() => Post(2)).Wait();
        Post(3);
        TestScene.Step(1);
        // A new delegate for the same method, as CheckList removes its handler.
        app.RemoveEvent(9, new Action<GameProgressNotify>(OnProgress));
        Post(4);
        TestScene.Step(1);

        Assert.Equal(new[] { 1, 2, 3 }, m_progress);
        Assert.Equal(new[] { 1, 2, 3, 4 }, other);
        Assert.All(threads, id => Assert.Equal(Environment.CurrentManagedThreadId, id));
    }

    [Fact]
    public void ReceivedPacket_ReachesItsProtocolHandlers_AndIsDecodedOnce()
    {
        App app = StartApp(out _);
        List<string> seen = new List<string>();
        app.AddEvent<RecvProtoEvent>(1, ev =>
        {
            seen.Add("raw");
            // Were App to post the raw packet back, the frame would drain the queue for ever;
            // dropping App's handler then ends it, so the test fails instead of hanging.
            if (seen.Count > 4)
            {
                app.RemoveAllEvent(1);
            }
        });
        app.AddEvent<RecvProtoEvent>(S1ProtoDef.ID_S1ProtoHeartBeatAck, ev => seen.Add("ack"));
        app.AddEvent<ParseProtoEvent>(2, ev => seen.Add(ev.body.GetType().Name));

        TestScene.Receive(S1ProtoDef.ID_S1ProtoHeartBeatAck, new S1ProtoHeartBeatAck());

        Assert.Equal(new[] { "raw", "ack", "S1ProtoHeartBeatAck" }, seen);
    }

    [Fact]
    public void Timers_RepeatOnSchedule_RemovedOneNeverFires()
    {
        App app = StartApp(out _);
        List<string> fired = new List<string>();
        int frame = 0;
        int repeating = app.AddTimer(-1, 1f, -1, (id, n) => fired.Add(id + "/" + n + "@" + frame));
        int removed = app.AddTimer(-1, 0.5f, -1, (id, n) => fired.Add("removed"));
        app.RemoveTimer(removed);

        for (frame = 1; frame <= 12; frame++)
        {
            PlayerLoop.Step(0.25f);
        }

        Assert.Equal(new[] { repeating + "/1@4", repeating + "/2@8", repeating + "/3@12" }, fired);
    }

    [Fact]
    public void SetState_AfterStart_RefusesSplashAgainAndLeavingSplash()
    {
        App app = StartApp(out List<string> log);

        app.SetState(eAppState.Splash);
        app.SetState(eAppState.Login);

        Assert.Equal(new[]
        {
            "Warning: Process App Enter State error 0",
            "Warning: Process App Enter State error -2",
        }, log.FindAll(line => line.Contains("Enter State")));
    }

    [Fact]
    public void DebugerLine_LandsInTheLogFile()
    {
        StartApp(out _);
        string path = LogOutput.GetOutPath();
        Debuger.Log(DebugLogEnum.COMMON, "core runtime check {0}", 3);

        // The writer thread writes the lines out every 200 ms while the file stays open.
        Thread.Sleep(1000);
        using (StreamReader open = new StreamReader(new FileStream(path, FileMode.Open, FileAccess.Read, FileShare.ReadWrite)))
        {
            Assert.Contains("[Common] core runtime check 3", open.ReadToEnd());
        }
        Debuger.Log(DebugLogEnum.COMMON, "core runtime check {0}", 4);
        // Quitting waits for the writer thread to write what is left and close the file.
        PlayerLoop.Reset();
        string text = File.ReadAllText(path);

        Assert.StartsWith(Application.persistentDataPath + "/Logs/[", path);
        Assert.EndsWith("] RMAutoOutLog.txt", path);
        Assert.Contains("[Common] core runtime check 4", text);
    }

    [Fact]
    public void ServerIP_ComesFromItsFile_AndAMissingFileIsOnlyLogged()
    {
        string path = Path.Combine(Application.streamingAssetsPath, "Config/ServerIPConfig.txt");
        byte[] shipped = File.ReadAllBytes(path);
        List<string> log;
        try
        {
            File.WriteAllText(path, "\n10.0.0.8\n");
            StartApp(out _);
            Assert.Equal("10.0.0.8", ServerIPConfig.Instance.ServerIP);

            File.Delete(path);
            StartApp(out log);
        }
        finally
        {
            File.WriteAllBytes(path, shipped);
            ServerIPConfig.Instance.LoadConfig();
        }

        Assert.Single(log, line => line.StartsWith("Warning: [Common] 服务器IP配置读取失败"));
        // An exception out of Awake would be logged as an error.
        Assert.DoesNotContain(log, line => line.StartsWith("Error"));
    }
}
