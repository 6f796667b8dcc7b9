using System;
using System.IO;
using System.Net.Sockets;
using System.Threading;

/// <summary>
/// TCP link to the match server. Every frame is an S1ProtoHeader followed by dataLen body bytes.
/// Connect posts ConnectSuccessEvent, each received frame is posted as a RecvProtoEvent, and the
/// end of a connected link, local or remote, posts one DisConnectSuccessEvent.
/// </summary>
public class Network
{
    private readonly object m_lock = new object();
    private ENetWork.NetWorkState m_state = ENetWork.NetWorkState.Disconnect;
    private TcpClient m_client;
    private NetworkStream m_stream;

    public ENetWork.NetWorkState State
    {
        get
        {
            lock (m_lock)
            {
                return m_state;
            }
        }
    }

    /// <summary>
    /// Blocks until connected or failed; does nothing unless the state is Disconnect.
    /// </summary>
    public void Connect(string ip, int port)
    {
        TcpClient client = new TcpClient();
        lock (m_lock)
        {
            if (m_state != ENetWork.NetWorkState.Disconnect)
            {
                client.Dispose();
                return;
            }
            m_state = ENetWork.NetWorkState.Connecting;
            m_client = client;
        }

        try
        {
            client.Connect(ip, port);
        }
        catch (Exception e)
        {
            Debuger.Log(DebugLogEnum.COMMON, "连接服务器失败 {0}:{1} {2}", ip, port, e.Message);
            lock (m_lock)
            {
                // Disconnect may already have dropped this client during the attempt.
                if (m_client == client)
                {
                    m_client = null;
                    m_state = ENetWork.NetWorkState.Disconnect;
                }
            }
            client.Dispose();
            return;
        }

        NetworkStream stream = client.GetStream();
        lock (m_lock)
        {
            if (m_client != client)
            {
                client.Dispose();
                return;
            }
            m_stream = stream;
            m_state = ENetWork.NetWorkState.Connected;
        }

        App.Instance.PostEvent(new ConnectSuccessEvent());

        Thread thread = new Thread(() => Receive(client, stream));
        thread.IsBackground = true;
        thread.Start();
    }

    public void Disconnect()
    {
        TcpClient client;
        lock (m_lock)
        {
            client = m_client;
        }
        Close(client);
    }

    public void Send(int protoID, S1ProtoBase proto)
    {
        byte[] frameBytes = Frame(protoID, proto);

        TcpClient client;
        NetworkStream stream;
        lock (m_lock)
        {
            client = m_client;
            stream = m_stream;
        }
        if (stream == null)
        {
            return;
        }

        try
        {
            stream.Write(frameBytes, 0, frameBytes.Length);
        }
        catch (Exception e)
        {
            Debuger.Log(DebugLogEnum.COMMON, "发送失败 {0} {1}", protoID, e.Message);
            Close(client);
        }
    }

    /// <summary>
    /// A whole frame as it goes on the wire: the S1ProtoHeader (dataLen = the body's size), then
    /// the body packed through ByteBuffer.
    /// </summary>
    public static byte[] Frame(int protoID, S1ProtoBase proto)
    {
        ByteBuffer body = new ByteBuffer();
        proto.Pack(body);
        byte[] bodyBytes = body.ToBytes();

        S1ProtoHeader header = new S1ProtoHeader();
        header.protoID = protoID;
        header.dataLen = (uint)bodyBytes.Length;
        ByteBuffer frame = new ByteBuffer();
        header.Pack(frame);
        frame.WriteBytes(bodyBytes);
        return frame.ToBytes();
    }

    /// <summary>
    /// The next whole frame of stream; ReadExactly waits for the rest of a partial header or body,
    /// and bytes of the next frame stay in the stream for the next read.
    /// </summary>
    public static RecvProtoEvent ReadFrame(Stream stream)
    {
        byte[] headerBytes = new byte[S1ProtoHeader.Size];
        stream.ReadExactly(headerBytes, 0, headerBytes.Length);
        S1ProtoHeader header = new S1ProtoHeader();
        header.UnPack(new ByteBuffer(headerBytes));
        byte[] body = new byte[header.dataLen];
        stream.ReadExactly(body, 0, body.Length);
        return new RecvProtoEvent(header, body);
    }

    /// <summary>
    /// Reads whole frames until the link ends.
    /// </summary>
    private void Receive(TcpClient client, NetworkStream stream)
    {
        try
        {
            while (true)
            {
                App.Instance.PostEvent(ReadFrame(stream));
            }
        }
        catch (Exception)
        {
            // The server closed the link, or Disconnect closed it here.
        }
        Close(client);
    }

    /// <summary>
    /// Only the current client is closed, once; DisConnectSuccessEvent is posted only if it had
    /// connected.
    /// </summary>
    private void Close(TcpClient client)
    {
        bool wasConnected;
        lock (m_lock)
        {
            if (client == null || m_client != client)
            {
                return;
            }
            wasConnected = m_state == ENetWork.NetWorkState.Connected;
            m_client = null;
            m_stream = null;
            m_state = ENetWork.NetWorkState.Disconnect;
        }
        client.Dispose();

        if (wasConnected)
        {
            App.Instance.PostEvent(new DisConnectSuccessEvent());
        }
    }
}
