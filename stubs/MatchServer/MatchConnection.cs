// Stand-in for the match server, not the server itself: one connected referee console.
using System;
using System.IO;
using System.Net.Sockets;
using System.Threading;

/// <summary>
/// Prints every message the console sends, answers LoginReq and HeartBeatReq, and after a
/// successful login plays the scenario to this console.
/// </summary>
public class MatchConnection
{
    private readonly TcpClient m_client;
    private readonly NetworkStream m_stream;
    private readonly Scenario m_scenario;
    private readonly object m_writeLock = new object();
    private volatile bool m_closed;

    public MatchConnection(TcpClient client, Scenario scenario)
    {
        m_client = client;
        m_stream = client.GetStream();
        m_scenario = scenario;
    }

    public void Run()
    {
        Console.WriteLine("控制台已连接 {0}", m_client.Client.RemoteEndPoint);
        try
        {
            while (true)
            {
                RecvProtoEvent frame = Network.ReadFrame(m_stream);
                Handle(frame.header, new ByteBuffer(frame.body));
            }
        }
        catch (Exception e) when (e is IOException || e is ObjectDisposedException)
        {
            // The console closed the link.
        }
        m_closed = true;
        m_client.Dispose();
        Console.WriteLine("控制台已断开");
    }

    private void Handle(S1ProtoHeader header, ByteBuffer body)
    {
        switch (header.protoID)
        {
            case S1ProtoDef.ID_S1ProtoLoginReq:
                {
                    S1ProtoLoginReq req = (S1ProtoLoginReq)new S1ProtoLoginReq().UnPack(header, body);
                    Console.WriteLine("收到 LoginReq account={0} version={1} tid={2} teamid={3}", req.account, req.version, req.tid, req.teamid);
                    S1ProtoLoginAck ack = new S1ProtoLoginAck();
                    ack.resultID = m_scenario.Login;
                    Write(Network.Frame(S1ProtoDef.ID_S1ProtoLoginAck, ack));
                    Console.WriteLine("发送 LoginAck {0}", ack.resultID);
                    if (ack.resultID == e_LoginAck_ResultType.elrt_成功)
                    {
                        Thread play = new Thread(Play);
                        play.IsBackground = true;
                        play.Start();
                    }
                    break;
                }
            case S1ProtoDef.ID_S1ProtoHeartBeatReq:
                {
                    S1ProtoHeartBeatReq req = (S1ProtoHeartBeatReq)new S1ProtoHeartBeatReq().UnPack(header, body);
                    Console.WriteLine("收到 HeartBeatReq s0clientid={0}", req.s0clientid);
                    Write(Network.Frame(S1ProtoDef.ID_S1ProtoHeartBeatAck, new S1ProtoHeartBeatAck()));
                    break;
                }
            case (int)enumS1BattleProtoID.ID_S1BattleProto2022ClientGMCommand:
                {
                    S1BattleProto2022ClientGMCommand cmd = (S1BattleProto2022ClientGMCommand)new S1BattleProto2022ClientGMCommand().UnPack(header, body);
                    Console.WriteLine("收到 GM命令: {0}", cmd.cmd);
                    break;
                }
            default:
                Console.WriteLine("收到 协议 {0}，{1} 字节", header.protoID, header.dataLen);
                break;
        }
    }

    /// <summary>
    /// Sends the scenario's messages in order, each after its delay, while the console stays.
    /// </summary>
    private void Play()
    {
        foreach (ScenarioMessage message in m_scenario.Messages)
        {
            Thread.Sleep(TimeSpan.FromSeconds(message.Delay));
            if (m_closed)
            {
                return;
            }
            Write(message.Frame);
            Console.WriteLine("发送 {0} ({1})", message.ClassName, message.ProtoID);
        }
    }

    private void Write(byte[] frame)
    {
        lock (m_writeLock)
        {
            try
            {
                m_stream.Write(frame, 0, frame.Length);
            }
            catch (Exception e) when (e is IOException || e is ObjectDisposedException)
            {
                // The console is gone; Run notices and ends.
            }
        }
    }
}
