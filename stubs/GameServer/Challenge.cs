// Stand-in game server: the tournament ("challenge") rooms of Config/GameConfig (SC, RRT, RMy; it
// sends GCB, BJC_JRF and CBR): the daily windows (UTC times of day), the entry fee taken once a
// window into the room's prize pool (RP in Lobby.cs), each entrant's tournament coins, the live
// ranking, and at the window's clear time the prizes by mail.
using System;
using System.Collections.Generic;
using System.IO;
using System.Threading;
using System.Xml;
using SolnoVia;

namespace GameServer
{
    /// <summary>
    /// A tournament room: its fee, daily windows (seconds of the UTC day) and prizes by rank.
    /// </summary>
    public class ChallengeRoom
    {
        public string RoomType;
        public long Cost;
        // open, close, clear_rnk
        public readonly List<int[]> Windows = new List<int[]>();
        // first rank, last rank, money, share of the prize pool
        public readonly List<double[]> Rewards = new List<double[]>();
    }

    /// <summary>
    /// A player's entry in a window: when it paid, the window (Unix time it opened) and its
    /// tournament coins, which are its score.
    /// </summary>
    public class ChallengeEntry
    {
        public Player Player;
        public long Entered;
        public long Window;
        public long Coins;
    }

    public partial class State
    {
        public readonly Dictionary<string, ChallengeRoom> Challenges = Challenge.LoadRooms();
        // The entries of each room's current window, in the order they came.
        public readonly Dictionary<string, List<ChallengeEntry>> ChallengeEntries = new Dictionary<string, List<ChallengeEntry>>();
        // Each room's last settled window: its ranking and the prizes paid.
        public readonly Dictionary<string, MsgRankingTop> ChallengeResults = new Dictionary<string, MsgRankingTop>();

        /// <summary>
        /// The Unix time the room's window holding time opened (-1 outside every window); both bounds
        /// are excluded, as the client counts them.
        /// </summary>
        public long WindowAt(ChallengeRoom room, long time)
        {
            long day = time - time % 86400;
            foreach (int[] window in room.Windows)
            {
                if (time - day > window[0] && time - day < window[1])
                    return day + window[0];
            }
            return -1;
        }

        public ChallengeEntry EntryOf(Player player, string roomType)
        {
            List<ChallengeEntry> entries;
            if (!ChallengeEntries.TryGetValue(roomType, out entries))
                return null;
            return entries.Find(e => e.Player == player);
        }

        /// <summary>
        /// The entries of a room by tournament coins, most first (the earlier entrant first on a tie).
        /// </summary>
        public List<ChallengeEntry> ChallengeRanking(string roomType)
        {
            List<ChallengeEntry> entries;
            List<ChallengeEntry> ranking = ChallengeEntries.TryGetValue(roomType, out entries) ? new List<ChallengeEntry>(entries) : new List<ChallengeEntry>();
            ranking.Sort((a, b) => a.Coins != b.Coins ? b.Coins.CompareTo(a.Coins) : a.Entered.CompareTo(b.Entered));
            return ranking;
        }

        /// <summary>
        /// The prize of a rank (1 first): its money plus its share of the pool; 0 past the last prize.
        /// </summary>
        public ulong ChallengePrize(ChallengeRoom room, int rank)
        {
            ulong pool;
            PrizePools.TryGetValue(room.RoomType, out pool);
            foreach (double[] reward in room.Rewards)
            {
                if (rank >= reward[0] && rank <= reward[1])
                    return (ulong)(reward[2] + pool * reward[3]);
            }
            return 0;
        }

        /// <summary>
        /// The room's ranking as MsgRankingTop, with the rank and prize of me (0 if not in it).
        /// </summary>
        public MsgRankingTop ChallengeTop(ChallengeRoom room, Player me)
        {
            MsgRankingTop top = new MsgRankingTop();
            List<ChallengeEntry> ranking = ChallengeRanking(room.RoomType);
            for (int i = 0; i < ranking.Count; i++)
            {
                Player player = ranking[i].Player;
                MsgRankingPlayer line = new MsgRankingPlayer();
                line.name = player.Name;
                line.score = (ulong)Math.Max(0, ranking[i].Coins);
                line.reward = ChallengePrize(room, i + 1);
                line.username = player.Account;
                line.channel_id = player.Channel;
                line.roleid = player.Pid;
                top.player_list.Add(line);
                if (player == me)
                {
                    top.my_rank = (uint)(i + 1);
                    top.my_reward = line.reward;
                }
            }
            ulong pool;
            PrizePools.TryGetValue(room.RoomType, out pool);
            top.prize_pool = pool;
            return top;
        }
    }

    public static class Challenge
    {
        // Keeps each server's settling timer alive while its server is.
        private static readonly List<Timer> s_Timers = new List<Timer>();

        /// <summary>
        /// The challenge nodes of Config/GameConfig.
        /// </summary>
        public static Dictionary<string, ChallengeRoom> LoadRooms()
        {
            XmlDocument doc = Fortune.GameConfig;
            Dictionary<string, ChallengeRoom> rooms = new Dictionary<string, ChallengeRoom>();
            foreach (XmlElement node in doc.DocumentElement.SelectNodes("challenge"))
            {
                ChallengeRoom room = new ChallengeRoom();
                room.RoomType = node.GetAttribute("room_type");
                room.Cost = long.Parse(node.GetAttribute("cost_money"));
                foreach (XmlElement time in node.SelectNodes("challenge_time"))
                    room.Windows.Add(new[] { Seconds(time.GetAttribute("open")), Seconds(time.GetAttribute("close")), Seconds(time.GetAttribute("clear_rnk")) });
                foreach (XmlElement reward in node.SelectNodes("reward"))
                {
                    string[] ranks = reward.GetAttribute("ranking").Split('-');
                    room.Rewards.Add(new[] { double.Parse(ranks[0]), double.Parse(ranks[ranks.Length - 1]),
                        double.Parse(reward.GetAttribute("money"), System.Globalization.CultureInfo.InvariantCulture),
                        double.Parse(reward.GetAttribute("prize_pool"), System.Globalization.CultureInfo.InvariantCulture) });
                }
                rooms[room.RoomType] = room;
            }
            return rooms;
        }

        // "HH:MM" as seconds of the day.
        private static int Seconds(string time)
        {
            string[] parts = time.Split(':');
            return int.Parse(parts[0]) * 3600 + int.Parse(parts[1]) * 60;
        }

        /// <summary>
        /// EG into a room: a tournament room is entered only inside its window, and the first entry of
        /// a window takes the fee (ERR TEC_MONEY_NOT_ENOUGH when short), puts it in the prize pool,
        /// gives as many tournament coins and answers BJC_JRF Int64 balance. False (an ERR sent) when
        /// refused; other rooms: true.
        /// </summary>
        public static bool Enter(GameServer server, Connection conn, string roomType)
        {
            State state = server.State;
            ChallengeRoom room;
            if (!state.Challenges.TryGetValue(roomType, out room))
                return true;
            Settle(server);
            Player player = conn.Player;
            long window = state.WindowAt(room, state.Now);
            if (window < 0)
            {
                conn.SendError(TErrorType.TEC_NOT_IN_CHALLENGE_TIME);
                return false;
            }
            if (state.EntryOf(player, roomType) != null)
                return true;
            if (player.Money < room.Cost)
            {
                conn.SendError(TErrorType.TEC_MONEY_NOT_ENOUGH, player.Money);
                return false;
            }
            player.Money -= room.Cost;
            ulong pool;
            state.PrizePools.TryGetValue(roomType, out pool);
            state.PrizePools[roomType] = pool + (ulong)room.Cost;
            ChallengeEntry entry = new ChallengeEntry();
            entry.Player = player;
            entry.Entered = state.Now;
            entry.Window = window;
            entry.Coins = room.Cost;
            if (!state.ChallengeEntries.ContainsKey(roomType))
                state.ChallengeEntries[roomType] = new List<ChallengeEntry>();
            state.ChallengeEntries[roomType].Add(entry);
            conn.Send("BJC_JRF", new Body().Int64(player.Money));
            return true;
        }

        /// <summary>
        /// CBR MsgCBJRankInfo to the players given: the tournament rank of each of them.
        /// </summary>
        public static void SendRanks(GameServer server, string roomType, IEnumerable<Player> players)
        {
            State state = server.State;
            if (!state.Challenges.ContainsKey(roomType))
                return;
            MsgCBJRankInfo info = new MsgCBJRankInfo();
            List<ChallengeEntry> ranking = state.ChallengeRanking(roomType);
            for (int i = 0; i < ranking.Count; i++)
            {
                MsgCBJRankInfoList line = new MsgCBJRankInfoList();
                line.pid = ranking[i].Player.Pid;
                line.rank = (uint)(i + 1);
                info.info_list.Add(line);
            }
            foreach (Player player in players)
            {
                foreach (Connection conn in server.ConnectionsOf(player))
                    conn.Send("CBR", new Body().Proto(info));
            }
        }

        /// <summary>
        /// Ends every window whose clear time has passed: each entrant's prize goes out by mail, the
        /// final ranking as GCB to those online (kept for RMy), and the room starts afresh with an
        /// empty pool.
        /// </summary>
        public static void Settle(GameServer server)
        {
            State state = server.State;
            lock (state.Sync)
            {
                foreach (ChallengeRoom room in state.Challenges.Values)
                {
                    List<ChallengeEntry> entries;
                    if (!state.ChallengeEntries.TryGetValue(room.RoomType, out entries) || entries.Count == 0)
                        continue;
                    long opened = entries[0].Window;
                    int[] window = room.Windows.Find(w => (opened % 86400) == w[0]);
                    if (window != null && state.Now < opened + (window[2] - window[0]))
                        continue;
                    MsgRankingTop final = state.ChallengeTop(room, null);
                    state.ChallengeResults[room.RoomType] = final;
                    foreach (ChallengeEntry entry in entries)
                    {
                        MsgRankingTop mine = state.ChallengeTop(room, entry.Player);
                        List<Connection> online = server.ConnectionsOf(entry.Player);
                        if (mine.my_reward > 0)
                        {
                            // A player online gets it as the client takes a new mail (RCM), the
                            // others by system mail at their next RMAIL.
                            Mailbox.Post(server, entry.Player, online.Count == 0, 0, "Tournament", "Tournament prize",
                                "You finished No." + mine.my_rank + " in " + room.RoomType + ".", (uint)mine.my_reward);
                        }
                        foreach (Connection conn in online)
                            conn.Send("GCB", new Body().Proto(mine));
                    }
                    entries.Clear();
                    state.PrizePools[room.RoomType] = 0;
                }
            }
        }

        public static void Register(GameServer server)
        {
            State state = server.State;

            // SC MsgString(room type) -> SC MsgChampionship{room type, tournament coins, when the fee
            // was paid} for an entry in the current window; ERR TEC_NOT_IN_CHALLENGE_TIME outside the
            // window, TEC_CHAMPIONSHIP_NOT_ENTER when not entered yet.
            server.AddCommand("SC", Need.Role, (conn, frame) =>
            {
                string roomType = frame.Read<MsgString>().str ?? "";
                ChallengeRoom room;
                if (!state.Challenges.TryGetValue(roomType, out room))
                {
                    conn.SendError(TErrorType.TEC_NO_ROOMID);
                    return;
                }
                Settle(server);
                if (state.WindowAt(room, state.Now) < 0)
                {
                    conn.SendError(TErrorType.TEC_NOT_IN_CHALLENGE_TIME);
                    return;
                }
                ChallengeEntry entry = state.EntryOf(conn.Player, roomType);
                if (entry == null)
                {
                    conn.SendError(TErrorType.TEC_CHAMPIONSHIP_NOT_ENTER);
                    return;
                }
                MsgChampionship reply = new MsgChampionship();
                reply.room_type = roomType;
                reply.coin = (uint)Math.Max(0, entry.Coins);
                reply.last_enter = (uint)entry.Entered;
                conn.Send("SC", new Body().Proto(reply));
            });

            // RRT MsgString(room type) -> RRT MsgRankingTop: the current window's live ranking.
            server.AddCommand("RRT", Need.Role, (conn, frame) =>
            {
                ChallengeRoom room;
                if (!state.Challenges.TryGetValue(frame.Read<MsgString>().str ?? "", out room))
                {
                    conn.SendError(TErrorType.TEC_NO_ROOMID);
                    return;
                }
                Settle(server);
                conn.Send("RRT", new Body().Proto(state.ChallengeTop(room, conn.Player)));
            });

            // RMy MsgString(room type) -> RMy MsgRankingTop: the room's last settled ranking with the
            // player's rank and prize in it (0 when it did not take part).
            server.AddCommand("RMy", Need.Role, (conn, frame) =>
            {
                string roomType = frame.Read<MsgString>().str ?? "";
                Settle(server);
                MsgRankingTop final;
                MsgRankingTop reply = new MsgRankingTop();
                if (state.ChallengeResults.TryGetValue(roomType, out final))
                {
                    reply.player_list.AddRange(final.player_list);
                    reply.prize_pool = final.prize_pool;
                    int i = final.player_list.FindIndex(p => p.roleid == conn.Player.Pid);
                    if (i >= 0)
                    {
                        reply.my_rank = (uint)(i + 1);
                        reply.my_reward = final.player_list[i].reward;
                    }
                }
                conn.Send("RMy", new Body().Proto(reply));
            });

            // Windows end on the clock even when nobody asks.
            lock (s_Timers)
            {
                WeakReference<GameServer> weak = new WeakReference<GameServer>(server);
                Timer timer = null;
                timer = new Timer(s =>
                {
                    GameServer alive;
                    if (weak.TryGetTarget(out alive))
                        Settle(alive);
                    else
                    {
                        timer.Dispose();
                        lock (s_Timers)
                            s_Timers.Remove(timer);
                    }
                }, null, 1000, 1000);
                s_Timers.Add(timer);
            }
        }
    }
}
