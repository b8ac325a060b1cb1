// Stand-in game server: the money leaderboard (RMT).
using System.Collections.Generic;
using SolnoVia;

namespace GameServer
{
    public static class Rank
    {
        // How many players the leaderboard lists.
        public const int Top = 50;

        public static void Register(GameServer server)
        {
            State state = server.State;

            // RMT (no body) -> RMT MsgRankingTop{the richest players, the asker's own rank from 1}.
            server.AddCommand("RMT", Need.Role, (conn, frame) =>
            {
                List<Player> players = new List<Player>(state.Players.Values);
                players.Sort((a, b) => a.Money != b.Money ? b.Money.CompareTo(a.Money) : a.Pid.CompareTo(b.Pid));
                MsgRankingTop top = new MsgRankingTop();
                for (int i = 0; i < players.Count && i < Top; i++)
                {
                    MsgRankingPlayer row = new MsgRankingPlayer();
                    row.name = players[i].Name;
                    row.score = (ulong)System.Math.Max(0, players[i].Money);
                    row.username = players[i].Account;
                    row.channel_id = players[i].Channel;
                    row.roleid = players[i].Pid;
                    top.player_list.Add(row);
                }
                top.my_rank = (uint)(players.IndexOf(conn.Player) + 1);
                conn.Send("RMT", new Body().Proto(top));
            });
        }
    }
}
