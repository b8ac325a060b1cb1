// Stand-in game server: the command line (dotnet run --project stubs/GameServer -- [--port 9703] [--http 8080]).
// Lines typed on standard input stand for the operator and the ad network's callbacks:
// broadcast TEXT, ad NAME, wall NAME MONEY. A closed or empty input leaves the server running.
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
            Thread typed = new Thread(delegate()
            {
                string line;
                while ((line = Console.ReadLine()) != null)
                    Command(server, line.Trim());
            });
            typed.IsBackground = true;
            typed.Start();
            stopped.WaitOne();
            server.Stop();
            return 0;
        }

        static void Command(GameServer server, string line)
        {
            string[] words = line.Split(new[] { ' ' }, 2, StringSplitOptions.RemoveEmptyEntries);
            string verb = words.Length > 0 ? words[0] : "";
            string rest = words.Length > 1 ? words[1].Trim() : "";
            int space = rest.LastIndexOf(' ');
            long money;
            if (verb == "broadcast" && rest.Length > 0)
            {
                Social.Broadcast(server, rest);
                Console.WriteLine("broadcast: " + rest);
            }
            else if (verb == "ad" && rest.Length > 0)
            {
                Player player = Named(server.State, rest);
                if (player == null)
                    Console.WriteLine("no player " + rest);
                else if (Ads.VideoWatched(server, player))
                    Console.WriteLine("ad: " + rest + " watched a video, coins now " + player.Money);
                else
                    Console.WriteLine("ad: " + rest + " has watched today's " + server.State.AdNumber + " videos");
            }
            else if (verb == "wall" && space > 0 && long.TryParse(rest.Substring(space + 1), out money))
            {
                string name = rest.Substring(0, space).Trim();
                Player player = Named(server.State, name);
                if (player == null)
                    Console.WriteLine("no player " + name);
                else
                {
                    Ads.WallAward(server, player, money);
                    Console.WriteLine("wall: " + name + " awarded " + money + ", coins now " + player.Money);
                }
            }
            else if (verb.Length > 0)
                Console.WriteLine("commands: broadcast TEXT, ad NAME, wall NAME MONEY");
        }

        // The player whose role has that name.
        static Player Named(State state, string name)
        {
            lock (state.Sync)
            {
                foreach (Player player in state.Players.Values)
                {
                    if (player.Name == name)
                        return player;
                }
            }
            return null;
        }
    }
}
