// Stand-in game server: the command line (dotnet run --project stubs/GameServer -- [--port 9703] [--http 8080]).
using System;
using System.Threading;

namespace GameServer
{
    public static class Program
    {
        public const int DefaultTcpPort = 9703;
        public const int DefaultHttpPort = 8080;

        public static int Main(string[] args)
        {
            int tcpPort = DefaultTcpPort;
            int httpPort = DefaultHttpPort;
            for (int i = 0; i < args.Length; i++)
            {
                if (args[i] == "--port" && i + 1 < args.Length)
                    tcpPort = int.Parse(args[++i]);
                else if (args[i] == "--http" && i + 1 < args.Length)
                    httpPort = int.Parse(args[++i]);
                else
                {
                    Console.Error.WriteLine("usage: GameServer [--port " + DefaultTcpPort + "] [--http " + DefaultHttpPort + "]");
                    return 2;
                }
            }
            GameServer server = new GameServer();
            server.Start(tcpPort, httpPort);
            Lobby.AddSampleNotices(server.State);
            server.State.SampleMail = true;
            Console.WriteLine("serverlist: " + server.HttpBase + "serverlist.xml");
            ManualResetEvent stopped = new ManualResetEvent(false);
            Console.CancelKeyPress += (sender, e) =>
            {
                e.Cancel = true;
                stopped.Set();
            };
            AppDomain.CurrentDomain.ProcessExit += (sender, e) => stopped.Set();
            stopped.WaitOne();
            server.Stop();
            return 0;
        }
    }
}
