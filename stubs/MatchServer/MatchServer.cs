// Stand-in for the match server, not the server itself: the console program the referee console logs in to.
using System;
using System.Net;
using System.Net.Sockets;
using System.Threading;

/// <summary>
/// Listens where PanelBase connects and serves each console that connects on its own thread.
/// Usage: MatchServer [scenario.json]
/// </summary>
public static class MatchServer
{
    public const int Port = 64998;

    public static void Main(string[] args)
    {
        Scenario scenario = args.Length == 0 ? new Scenario() : Scenario.Load(args[0]);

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
