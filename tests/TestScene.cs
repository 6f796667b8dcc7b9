using System;
using System.Collections.Generic;
using System.IO;
using TMPro;
using UnityEngine;
using Xunit;

/// <summary>
/// The referee screen as the host builds it, run frame by frame, with the GM orders that App.Send
/// hands to the network and the messages PanelBase receives.
/// </summary>
public static class TestScene
{
    public const float Frame = 1f / 60;

    /// <summary>
    /// A clean scene built by the host's SceneBuilder, after a few frames.
    /// </summary>
    public static GameObject Start()
    {
        PlayerLoop.Reset();
        GameObject root = SceneBuilder.Build();
        Step(3);
        return root;
    }

    public static void Step(int frames)
    {
        for (int i = 0; i < frames; i++)
        {
            PlayerLoop.Step(Frame);
        }
    }

    public static void Wait(float seconds)
    {
        Step((int)Math.Ceiling(seconds / Frame));
    }

    /// <summary>
    /// The text of every GM order App.Send posts from now on (SendProtoEvent, id 0).
    /// </summary>
    public static List<string> CaptureGM()
    {
        List<string> orders = new List<string>();
        App.Instance.AddEvent(0, new Action<SendProtoEvent>(ev =>
        {
            if (ev.proto is S1BattleProto2022ClientGMCommand cmd)
            {
                orders.Add(cmd.cmd);
            }
        }));
        return orders;
    }

    /// <summary>
    /// Every line the engine logs from now on, as "Type: text".
    /// </summary>
    public static List<string> CaptureLog()
    {
        List<string> log = new List<string>();
        Application.logMessageReceivedThreaded += (text, stack, type) =>
        {
            lock (log)
            {
                log.Add(type + ": " + text);
            }
        };
        return log;
    }

    /// <summary>
    /// Posts a message as Network does when it arrives, packed on the wire, and runs a frame.
    /// </summary>
    public static void Receive(int protoID, S1ProtoBase msg)
    {
        App.Instance.PostEvent(Network.ReadFrame(new MemoryStream(Network.Frame(protoID, msg))));
        Step(1);
    }

    /// <summary>
    /// The server's progress notify, as PanelBase receives it.
    /// </summary>
    public static void Progress(int progress)
    {
        S1BattleProto2022ClientCurrentProgress msg = new S1BattleProto2022ClientCurrentProgress();
        msg.CurProgress = progress;
        Receive((int)e_Proto_BattleDef.eBattleProto2022_C2S_CurrentProgressNotify, msg);
    }

    /// <summary>
    /// A host command line, run as the host runs it; gives what it printed.
    /// </summary>
    public static string Run(string line)
    {
        StringWriter output = new StringWriter();
        HostCommands.Run(line, output);
        return output.ToString();
    }

    public static void LogIn()
    {
        App.Instance.app_login_time = Common.GetCurrTimeStamp();
    }

    /// <summary>
    /// The object at a path of names below root; the path's parts must exist.
    /// </summary>
    public static GameObject Find(GameObject root, string path)
    {
        GameObject found = HostCommands.Resolve(HostCommands.PathOf(root) + "/" + path);
        Assert.NotNull(found);
        return found;
    }

    public static string Text(GameObject root, string path)
    {
        return Find(root, path).GetComponent<TMP_Text>().text;
    }

    /// <summary>
    /// A host command (click, rclick or hover) on the object at path below parent, or on parent
    /// itself, as a person gives it: the object must be shown and a control interactable. A frame
    /// follows.
    /// </summary>
    public static void Click(GameObject parent, string path = "", string command = "click")
    {
        Assert.Equal("", Run(command + " " + HostCommands.PathOf(path == "" ? parent : Find(parent, path))));
        Step(1);
    }
}
