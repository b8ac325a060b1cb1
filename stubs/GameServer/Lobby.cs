// Stand-in game server: the lobby's commands (AM help coins, TRD timed reward, RF tournament tables,
// RP prize pools) and sample notices for a command-line run.
using System.Collections.Generic;
using System.Text;
using SolnoVia;

namespace GameServer
{
    public partial class Player
    {
        // Server time of the last timed reward (0: never claimed).
        public long RewardTime;
    }

    public partial class State
    {
        // Config/GameConfig timing_reward@time (minutes): the wait between two timed rewards.
        public long RewardSeconds = long.Parse(Fortune.Config("timing_reward", "time")) * 60;
        // What a timed reward grants; the config names only its interval.
        public long RewardCoins = 1000;

        // Prize pool per tournament room type (RP); the tournaments' entry fees go into it.
        public readonly Dictionary<string, ulong> PrizePools = new Dictionary<string, ulong>();
    }

    public static class Lobby
    {
        /// <summary>
        /// Two notices, one opening a screen and one a link, for a run from the command line.
        /// </summary>
        public static void AddSampleNotices(State state)
        {
            string[] opens = { "ui:FortuneGUI", "url:http://127.0.0.1/news" };
            for (int i = 0; i < opens.Length; i++)
            {
                Notice notice = new Notice();
                notice.ImageName = "notice" + i + ".png";
                notice.Image = Encoding.UTF8.GetBytes("notice image " + i);
                notice.Open = opens[i];
                lock (state.Sync)
                    state.Notices.Add(notice);
            }
        }

        public static void Register(GameServer server)
        {
            State state = server.State;

            // AM MsgInt64{coins} -> AM MsgInt64{balance}: the help button's coins are granted.
            server.AddCommand("AM", Need.Role, (conn, frame) =>
            {
                Player player = conn.Player;
                player.Money += (long)frame.Read<MsgInt64>().dbid;
                MsgInt64 reply = new MsgInt64();
                reply.dbid = (ulong)player.Money;
                conn.Send("AM", new Body().Proto(reply));
            });

            // TRD (no body) -> TRD MsgReward{balance, claim time} once the interval has passed since
            // the last claim, else ERR TEC_TIME_NO with the server time.
            server.AddCommand("TRD", Need.Role, (conn, frame) =>
            {
                Player player = conn.Player;
                if (player.RewardTime != 0 && state.Now < player.RewardTime + state.RewardSeconds)
                {
                    conn.SendError(TErrorType.TEC_TIME_NO, state.Now);
                    return;
                }
                player.RewardTime = state.Now;
                player.Money += state.RewardCoins;
                MsgReward reply = new MsgReward();
                reply.money = (ulong)player.Money;
                reply.time = (uint)player.RewardTime;
                conn.Send("TRD", new Body().Proto(reply));
            });

            // RF MsgString(game type) -> RF MsgRoomInfo: the tables with someone at them in each
            // tournament room of the config (the client shows five players a table).
            server.AddCommand("RF", Need.Role, (conn, frame) =>
            {
                MsgRoomInfo reply = new MsgRoomInfo();
                reply.game_type = frame.Read<MsgString>().str;
                foreach (string roomType in state.Challenges.Keys)
                {
                    MsgRoomInfoList info = new MsgRoomInfoList();
                    info.room_type = roomType;
                    foreach (BlackJackTable table in state.Tables.Values)
                    {
                        if (table.RoomType == roomType && table.Everyone().Count > 0)
                            info.room_num++;
                    }
                    reply.info_list.Add(info);
                }
                conn.Send("RF", new Body().Proto(reply));
            });

            // RP MsgString(room type) -> RP MsgPrizePool{room type, pool}.
            server.AddCommand("RP", Need.Role, (conn, frame) =>
            {
                MsgPrizePool reply = new MsgPrizePool();
                reply.room_type = frame.Read<MsgString>().str;
                ulong pool;
                state.PrizePools.TryGetValue(reply.room_type, out pool);
                reply.prize_pool = pool;
                conn.Send("RP", new Body().Proto(reply));
            });
        }
    }
}
