using System;
using System.Collections.Generic;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Threading;
using Xunit;

/// <summary>
/// PanelBase's link to the match server, against a listener on the port it connects to. Frames
/// run while real time passes, so the socket threads get their turn.
/// </summary>
public class MatchLinkTests : IDisposable
{
    private readonly TcpListener m_listener;
    private readonly List<TcpClient> m_accepted = new List<TcpClient>();

    public MatchLinkTests()
    {
        TestScene.Start();
        m_listener = new TcpListener(IPAddress.Loopback, 64998);
        m_listener.Start();
    }

    public void Dispose()
    {
        m_listener.Stop();
        foreach (TcpClient client in m_accepted)
        {
            client.Dispose();
        }
        App.Instance.m_net.Disconnect();
    }

    [Fact]
    public void Login_Succeeds_ThenHeartbeatsFollow()
    {
        TcpClient server = Accept();
        Assert.Equal(S1ProtoDef.ID_S1ProtoLoginReq, Read(server).protoID);

        Write(server, S1ProtoDef.ID_S1ProtoLoginAck, Ack(e_LoginAck_ResultType.elrt_成功));
        Assert.True(StepUntil(() => App.Instance.app_login_time > 0));
        Assert.Equal(S1ProtoDef.ID_S1ProtoHeartBeatReq, Read(server).protoID);
        Assert.Equal(S1ProtoDef.ID_S1ProtoHeartBeatReq, Read(server).protoID);
    }

    [Fact]
    public void Login_Refused_StaysLoggedOutAndLogsInAgain()
    {
        TcpClient first = Accept();
        Read(first);
        Write(first, S1ProtoDef.ID_S1ProtoLoginAck, Ack(e_LoginAck_ResultType.elrt_无效版本));

        // No heartbeat comes: the console drops this link and connects again.
        Assert.Null(Read(first));
        Assert.Equal(0, App.Instance.app_login_time);
        Assert.Equal(S1ProtoDef.ID_S1ProtoLoginReq, Read(Accept()).protoID);
    }

    [Fact]
    public void NoAckFor5Seconds_ClosesLinkResetsModelAndReconnects()
    {
        TcpClient first = Accept();
        Read(first);
        Write(first, S1ProtoDef.ID_S1ProtoLoginAck, Ack(e_LoginAck_ResultType.elrt_成功));
        S1BattleProto2022ClientStatusSync status = new S1BattleProto2022ClientStatusSync();
        status.clientID = 201;
        status.status = 1;
        Write(first, (int)e_Proto_BattleDef.eBattleProto2022_ClientStatusSync, status);
        Assert.True(StepUntil(() => App.Instance.FindUser_ByUID(1).m_data.clientStatus == 1));

        TestScene.Wait(5.1f);

        Assert.Equal(0, App.Instance.app_login_time);
        Assert.Equal(0, App.Instance.FindUser_ByUID(1).m_data.clientStatus);
        // The heartbeats that went unanswered, then the end of the link.
        while (Read(first) != null)
        {
        }
        Assert.Equal(S1ProtoDef.ID_S1ProtoLoginReq, Read(Accept()).protoID);
    }

    [Fact]
    public void Frames_SplitOrJoinedInOneRead_EachArriveOnce_AndServerCloseLogsOut()
    {
        List<int> received = new List<int>();
        App.Instance.AddEvent(1, new Action<RecvProtoEvent>(ev => received.Add(ev.header.protoID)));
        TcpClient server = Accept();
        Read(server);

        // The ack in three pieces: part of the header, the rest of it with part of the body, the end.
        byte[] ack = Network.Frame(S1ProtoDef.ID_S1ProtoLoginAck, Ack(e_LoginAck_ResultType.elrt_成功));
        server.GetStream().Write(ack, 0, 5);
        Thread.Sleep(50);
        server.GetStream().Write(ack, 5, 5);
        Thread.Sleep(50);
        server.GetStream().Write(ack, 10, ack.Length - 10);
        Assert.True(StepUntil(() => App.Instance.app_login_time > 0));

        S1BattleProto2022ClientCurrentProgress progress = new S1BattleProto2022ClientCurrentProgress();
        progress.CurProgress = GameProgressType.PREPARE;
        S1BattleProto2022ClientStatusSync status = new S1BattleProto2022ClientStatusSync();
        status.clientID = 201;
        status.status = 1;
        byte[] two = Network.Frame((int)e_Proto_BattleDef.eBattleProto2022_C2S_CurrentProgressNotify, progress)
            .Concat(Network.Frame((int)e_Proto_BattleDef.eBattleProto2022_ClientStatusSync, status)).ToArray();
        server.GetStream().Write(two, 0, two.Length);
        Assert.True(StepUntil(() => received.Count == 3));
        TestScene.Step(10);

        Assert.Equal(new[] { S1ProtoDef.ID_S1ProtoLoginAck, (int)e_Proto_BattleDef.eBattleProto2022_C2S_CurrentProgressNotify,
            (int)e_Proto_BattleDef.eBattleProto2022_ClientStatusSync }, received);
        Assert.Equal(GameProgressType.PREPARE, App.Instance.progress);
        Assert.Equal(1, App.Instance.FindUser_ByUID(1).m_data.clientStatus);

        server.Close();
        Assert.True(StepUntil(() => App.Instance.app_login_time == 0));
    }

    /// <summary>
    /// Steps frames, letting real time pass, until done holds or the bound runs out.
    /// </summary>
    private static bool StepUntil(Func<bool> done)
    {
        for (int i = 0; i < 1200 && !done(); i++)
        {
            TestScene.Step(1);
            Thread.Sleep(2);
        }
        return done();
    }

    /// <summary>
    /// The next connection the console opens; its first connect comes with the 3 s timer.
    /// </summary>
    private TcpClient Accept()
    {
        Assert.True(StepUntil(() => m_listener.Pending()));
        TcpClient client = m_listener.AcceptTcpClient();
        client.NoDelay = true;
        m_accepted.Add(client);
        return client;
    }

    /// <summary>
    /// The header of the next frame the console sends, or null once it has closed the link.
    /// </summary>
    private static S1ProtoHeader Read(TcpClient client)
    {
        Socket socket = client.Client;
        Assert.True(StepUntil(() => socket.Available > 0 || socket.Poll(0, SelectMode.SelectRead)));
        if (socket.Available == 0)
        {
            return null;
        }
        return Network.ReadFrame(client.GetStream()).header;
    }

    private static void Write(TcpClient client, int protoID, S1ProtoBase msg)
    {
        byte[] frame = Network.Frame(protoID, msg);
        client.GetStream().Write(frame, 0, frame.Length);
    }

    private static S1ProtoLoginAck Ack(e_LoginAck_ResultType result)
    {
        S1ProtoLoginAck ack = new S1ProtoLoginAck();
        ack.resultID = result;
        return ack;
    }
}
