// Stand-in game server: the social commands (friends and requests, gifts, profiles, rename, room
// chat, table invitations).
using System;
using System.Collections.Generic;
using System.Text;
using SolnoVia;

namespace GameServer
{
    public partial class Player
    {
        // Friends by pid, and the pids that asked this player for friendship, oldest first.
        public readonly List<ulong> Friends = new List<ulong>();
        public readonly List<ulong> Requests = new List<ulong>();
        // Friend pid -> the server day (Unix days) this player last gave them the daily gift.
        public readonly Dictionary<ulong, long> GiftDays = new Dictionary<ulong, long>();
        // Hands won and lost, and the money won and lost in them (the KPIs a profile shows).
        public long WinCount;
        public long WinMoney;
        public long LoseCount;
        public long LoseMoney;
    }

    public partial class State
    {
        // GameConfig daily_gift@coin: what one daily gift moves from the giver to the friend.
        public long DailyGift = long.Parse(Fortune.Config("daily_gift", "coin"));
        // Most friends (and pending requests) a player may have.
        public int MaxFriends = 50;
        // The client's own limit on a name, in bytes.
        public const int MaxNameBytes = 32;
    }

    public static class Social
    {
        public static void Register(GameServer server)
        {
            State state = server.State;

            // FL -> FL MsgFriendList of the player's friends, online ones first.
            server.AddCommand("FL", Need.Role, (conn, frame) =>
            {
                List<Player> friends = Players(state, conn.Player.Friends);
                List<Player> sorted = friends.FindAll(p => Online(server, p));
                sorted.AddRange(friends.FindAll(p => !Online(server, p)));
                conn.Send("FL", new Body().Proto(List(server, sorted)));
            });

            // AL -> AL MsgFriendList of the players asking for friendship.
            server.AddCommand("AL", Need.Role, (conn, frame) =>
            {
                conn.Send("AL", new Body().Proto(List(server, Players(state, conn.Player.Requests))));
            });

            // FD MsgInt64{friend} -> FD MsgFriendDetail; AD MsgInt64{applicant} -> AD MsgFriendDetail.
            server.AddCommand("FD", Need.Role, (conn, frame) => SendDetail(server, conn, "FD", conn.Player.Friends, Target(frame)));
            server.AddCommand("AD", Need.Role, (conn, frame) => SendDetail(server, conn, "AD", conn.Player.Requests, Target(frame)));

            // APF MsgInt64{target}: a friend request; the answer is an ERR code, TEC_APPLY_FRIEND when sent.
            server.AddCommand("APF", Need.Role, (conn, frame) =>
            {
                Player me = conn.Player;
                Player target = Find(state, Target(frame));
                if (target == null || target == me)
                    conn.SendError(TErrorType.TEC_APPLY_SELF);
                else if (me.Friends.Contains(target.Pid))
                    conn.SendError(TErrorType.TEC_ALREADY_FRIEND);
                else if (target.Requests.Contains(me.Pid))
                    conn.SendError(TErrorType.TEC_APPLY_IS_ALREAD);
                else if (me.Friends.Count >= state.MaxFriends || target.Friends.Count + target.Requests.Count >= state.MaxFriends)
                    conn.SendError(TErrorType.TEC_APPLY_IS_OVER_COUNT);
                else
                {
                    target.Requests.Add(me.Pid);
                    conn.SendError(TErrorType.TEC_APPLY_FRIEND);
                }
            });

            // AF MsgInt64{applicant}: accepts a request -> AF MsgFriendBase of the new friend, to both.
            server.AddCommand("AF", Need.Role, (conn, frame) =>
            {
                Player me = conn.Player;
                Player other = Find(state, Target(frame));
                if (other == null || !me.Requests.Contains(other.Pid))
                {
                    conn.SendError(TErrorType.TEC_APPLY_SELF);
                    return;
                }
                if (me.Friends.Contains(other.Pid))
                {
                    me.Requests.Remove(other.Pid);
                    conn.SendError(TErrorType.TEC_ALREADY_FRIEND);
                    return;
                }
                if (me.Friends.Count >= state.MaxFriends || other.Friends.Count >= state.MaxFriends)
                {
                    conn.SendError(TErrorType.TEC_APPLY_IS_OVER_COUNT);
                    return;
                }
                me.Requests.Remove(other.Pid);
                me.Friends.Add(other.Pid);
                other.Friends.Add(me.Pid);
                other.Requests.Remove(me.Pid);
                conn.Send("AF", new Body().Proto(Base(server, other)));
                foreach (Connection to in server.ConnectionsOf(other))
                    to.Send("AF", new Body().Proto(Base(server, me)));
            });

            // DA MsgInt64{applicant}: rejects a request; no answer.
            server.AddCommand("DA", Need.Role, (conn, frame) =>
            {
                conn.Player.Requests.Remove(Target(frame));
            });

            // DF MsgInt64{friend}: ends the friendship -> DF Int64 pid to each side.
            server.AddCommand("DF", Need.Role, (conn, frame) =>
            {
                Player me = conn.Player;
                Player other = Find(state, Target(frame));
                if (other == null || !me.Friends.Remove(other.Pid))
                {
                    conn.SendError(TErrorType.TEC_NO_FRIEND);
                    return;
                }
                other.Friends.Remove(me.Pid);
                conn.Send("DF", new Body().Int64((long)other.Pid));
                foreach (Connection to in server.ConnectionsOf(other))
                    to.Send("DF", new Body().Int64((long)me.Pid));
            });

            // GF MsgFriendGift{friend, count}: the daily gift moves DailyGift coins from giver to
            // friend, once a server day -> GF MsgFriendGiftResult to the giver (its new total) and to
            // the friend (the amount).
            server.AddCommand("GF", Need.Role, (conn, frame) =>
            {
                Player me = conn.Player;
                Player other = Find(state, frame.Read<MsgFriendGift>().roleid);
                long today = state.Now / 86400;
                long last;
                if (other == null || !me.Friends.Contains(other.Pid))
                {
                    conn.SendError(TErrorType.TEC_NO_FRIEND);
                    return;
                }
                if (me.GiftDays.TryGetValue(other.Pid, out last) && last == today)
                {
                    conn.SendError(TErrorType.REWARD_FRIEND_FAILE);
                    return;
                }
                if (me.Money < state.DailyGift)
                {
                    conn.SendError(TErrorType.TEC_MONEY_NOT_ENOUGH, me.Money);
                    return;
                }
                me.GiftDays[other.Pid] = today;
                me.Money -= state.DailyGift;
                other.Money += state.DailyGift;
                conn.Send("GF", new Body().Proto(GiftResult(me, (ulong)me.Money)));
                foreach (Connection to in server.ConnectionsOf(other))
                    to.Send("GF", new Body().Proto(GiftResult(me, (ulong)state.DailyGift)));
            });

            // RPI MsgInt64{pid} -> RPI MsgPlayerInfo, then RKPI MsgKPICount (the profile at a table).
            server.AddCommand("RPI", Need.Role, (conn, frame) =>
            {
                Player player = Find(state, Target(frame));
                if (player == null)
                {
                    conn.SendError(TErrorType.NOT_FOUND_PLAYER);
                    return;
                }
                conn.Send("RPI", new Body().Proto(state.Info(player)));
                conn.Send("RKPI", new Body().Proto(Kpi(player)));
            });

            // DRPI / DRKPI MsgInt64{pid} -> the same, asked from outside a table.
            server.AddCommand("DRPI", Need.Role, (conn, frame) =>
            {
                Player player = Find(state, Target(frame));
                if (player == null)
                    conn.SendError(TErrorType.NOT_FOUND_PLAYER);
                else
                    conn.Send("DRPI", new Body().Proto(state.Info(player)));
            });
            server.AddCommand("DRKPI", Need.Role, (conn, frame) =>
            {
                Player player = Find(state, Target(frame));
                if (player == null)
                    conn.SendError(TErrorType.NOT_FOUND_PLAYER);
                else
                    conn.Send("DRKPI", new Body().Proto(Kpi(player)));
            });

            // RN MsgString{name} -> RN MsgString with the name taken, and ChangeName MsgPlayerInfo.
            server.AddCommand("RN", Need.Role, (conn, frame) =>
            {
                string name = frame.Read<MsgString>().str;
                if (string.IsNullOrEmpty(name) || Encoding.UTF8.GetByteCount(name) > State.MaxNameBytes)
                {
                    conn.SendError(TErrorType.TEXT_FAIL);
                    return;
                }
                conn.Player.Name = name;
                MsgString reply = new MsgString();
                reply.str = name;
                conn.Send("RN", new Body().Proto(reply));
                conn.Send("ChangeName", new Body().Proto(state.Info(conn.Player)));
            });

            // CR MsgChat{text or voice} -> CHAT MsgChat on the chat channel to everyone in the
            // sender's room (its table, or the lobby), the sender included.
            server.AddCommand("CR", Need.Role, (conn, frame) =>
            {
                MsgChat said = frame.Read<MsgChat>();
                if (!said.textSpecified && !said.voiceSpecified)
                    return;
                MsgChat chat = new MsgChat();
                chat.pid = conn.Player.Pid;
                if (said.textSpecified)
                    chat.text = said.text;
                if (said.voiceSpecified)
                    chat.voice = said.voice;
                chat.channel = TMsgChannel.MSG_CHAT;
                chat.channel_id = conn.Player.Channel;
                chat.username = conn.Player.Account;
                string room = RoomTypeOf(server, conn.Player);
                foreach (Player player in state.Players.Values)
                {
                    if (RoomTypeOf(server, player) != room)
                        continue;
                    foreach (Connection to in server.ConnectionsOf(player))
                        to.Send("CHAT", new Body().Proto(chat));
                }
            });

            // IVF MsgInt64{friend}: from a table, invites a friend -> IVF MsgFriendDetail of the
            // inviter (gametype: its room type) to the friend, who enters with IVE (Table.cs).
            server.AddCommand("IVF", Need.Role, (conn, frame) =>
            {
                Player me = conn.Player;
                Player other = Find(state, Target(frame));
                if (other == null || !me.Friends.Contains(other.Pid))
                {
                    conn.SendError(TErrorType.TEC_NO_FRIEND);
                    return;
                }
                if (state.TableOf(me) == null)
                    return;
                foreach (Connection to in server.ConnectionsOf(other))
                    to.Send("IVF", new Body().Proto(Detail(server, me)));
            });
        }

        /// <summary>
        /// A system broadcast: CHAT on the system channel to every player online, shown as the banner.
        /// </summary>
        public static void Broadcast(GameServer server, string text)
        {
            MsgChat chat = new MsgChat();
            chat.text = text;
            chat.channel = TMsgChannel.MSG_SYSTEM;
            lock (server.State.Sync)
            {
                foreach (Player player in server.State.Players.Values)
                {
                    foreach (Connection to in server.ConnectionsOf(player))
                        to.Send("CHAT", new Body().Proto(chat));
                }
            }
        }

        static ulong Target(Frame frame)
        {
            return frame.Read<MsgInt64>().dbid;
        }

        static Player Find(State state, ulong pid)
        {
            Player player;
            state.Players.TryGetValue(pid, out player);
            return player;
        }

        static List<Player> Players(State state, List<ulong> pids)
        {
            List<Player> players = new List<Player>();
            foreach (ulong pid in pids)
            {
                Player player = Find(state, pid);
                if (player != null)
                    players.Add(player);
            }
            return players;
        }

        static bool Online(GameServer server, Player player)
        {
            return server.ConnectionsOf(player).Count > 0;
        }

        static MsgFriendBase Base(GameServer server, Player player)
        {
            MsgFriendBase msg = new MsgFriendBase();
            msg.roleid = player.Pid;
            msg.name = player.Name;
            msg.state = Online(server, player);
            msg.channel_id = player.Channel;
            msg.username = player.Account;
            return msg;
        }

        static MsgFriendList List(GameServer server, List<Player> players)
        {
            MsgFriendList msg = new MsgFriendList();
            foreach (Player player in players)
                msg.friend_list.Add(Base(server, player));
            return msg;
        }

        static MsgKPICount Kpi(Player player)
        {
            MsgKPICount msg = new MsgKPICount();
            msg.kpi_count.Add(Kpi(TKPIType.KPI_BJ_WIN_COUNT, player.WinCount));
            msg.kpi_count.Add(Kpi(TKPIType.KPI_BJ_WIN_MONEY, player.WinMoney));
            msg.kpi_count.Add(Kpi(TKPIType.KPI_BJ_LOSE_COUNT, player.LoseCount));
            msg.kpi_count.Add(Kpi(TKPIType.KPI_BJ_LOSE_MONEY, player.LoseMoney));
            return msg;
        }

        static MsgKPI Kpi(TKPIType type, long value)
        {
            MsgKPI msg = new MsgKPI();
            msg.kpi_type = type;
            msg.kpi_value = value;
            return msg;
        }

        /// <summary>
        /// A player as a friend's detail page (FD, AD) and an invitation (IVF) show it.
        /// </summary>
        static MsgFriendDetail Detail(GameServer server, Player player)
        {
            MsgFriendDetail msg = new MsgFriendDetail();
            msg.roleid = player.Pid;
            msg.money = (ulong)Math.Max(0, player.Money);
            msg.gametype = RoomTypeOf(server, player);
            msg.count = Kpi(player);
            msg.info = Base(server, player);
            msg.channel_id = player.Channel;
            msg.username = player.Account;
            return msg;
        }

        /// <summary>
        /// The room type of the table the player sits at or watches (where it chats), or "" in the
        /// lobby.
        /// </summary>
        static string RoomTypeOf(GameServer server, Player player)
        {
            BlackJackTable table = server.State.TableOf(player);
            return table == null ? string.Empty : table.RoomType;
        }

        /// <summary>
        /// Counts a settled hand (its net result) into the player's KPIs.
        /// </summary>
        public static void CountHand(Player player, long net)
        {
            if (net > 0)
            {
                player.WinCount++;
                player.WinMoney += net;
            }
            else if (net < 0)
            {
                player.LoseCount++;
                player.LoseMoney -= net;
            }
        }

        static void SendDetail(GameServer server, Connection conn, string name, List<ulong> allowed, ulong pid)
        {
            Player player = Find(server.State, pid);
            if (player == null || !allowed.Contains(pid))
                conn.SendError(TErrorType.TEC_NO_FRIEND);
            else
                conn.Send(name, new Body().Proto(Detail(server, player)));
        }

        static MsgFriendGiftResult GiftResult(Player from, ulong money)
        {
            MsgFriendGiftResult msg = new MsgFriendGiftResult();
            msg.id = from.Pid;
            msg.name = from.Name;
            msg.money = money;
            return msg;
        }
    }
}
