// Stand-in for the match server, not the server itself: the console program the referee console logs in to.
using System;
using System.Net;
using System.Net.Sockets;
using System.Threading;

/// <summary>
/// Listens where PanelBase connects and serves each console that connects on its own thread.
/// Usage: MatchServer [scenario.json] [--login e_LoginAck_ResultType-name]
/// </summary>
public static class MatchServer
{
    public const int Port = 64998;

    public static void Main(string[] args)
    {
        string scenarioPath = null;
        string login = null;
        for (int i = 0; i < args.Length; i++)
        {
            if (args[i] == "--login" && i + 1 < args.Length)
            {
                login = args[++i];
            }
            else
            {
                scenarioPath = args[i];
            }
        }

        Scenario scenario = scenarioPath == null ? new Scenario() : Scenario.Load(scenarioPath);
        if (login != null)
        {
            scenario.Login = Enum.Parse<e_LoginAck_ResultType>(login);
        }

        TcpListener listener = new TcpListener(IPAddress.Loopback, Port);
        listener.Start();
        Console.WriteLine("比赛服务器替身 127.0.0.1:{0}，登录结果 {1}，场景 {2} 条消息", Port, scenario.Login, scenario.Messages.Count);
        while (true)
        {
            MatchConnection connection = new MatchConnection(listener.AcceptTcpClient(), scenario);
            new Thread(connection.Run).Start();
        }
    }
}
