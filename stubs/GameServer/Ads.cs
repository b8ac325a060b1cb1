// Stand-in game server: ad rewards (HALL_ADS, SWALL_AWARD). No ad network: nothing the client does
// watches an ad, so these pushes are made by a server-side call (a test's).
namespace GameServer
{
    public partial class Player
    {
        // Video ads rewarded on the day of AdTime, and the server time of the last one.
        public uint AdCount;
        public uint AdTime;
    }

    public partial class State
    {
        // Config/GameConfig advertising: rewarded videos a day and the coins each.
        public uint AdNumber = uint.Parse(Fortune.Config("advertising", "number"));
        public long AdMoney = long.Parse(Fortune.Config("advertising", "money"));

        public void AddAds(Player player, SolnoVia.MsgPlayerInfo info)
        {
            info.watch_ads_number = player.AdTime / 86400 == Now / 86400 ? player.AdCount : 0;
            info.watch_ads_time = player.AdTime;
        }
    }

    public static class Ads
    {
        /// <summary>
        /// A video ad watched to its end: its coins, up to AdNumber a server day; pushes HALL_ADS
        /// (count, balance, time). False when the day's ads are used up.
        /// </summary>
        public static bool VideoWatched(GameServer server, Player player)
        {
            State state = server.State;
            lock (state.Sync)
            {
                if (player.AdTime / 86400 != state.Now / 86400)
                    player.AdCount = 0;
                if (player.AdCount >= state.AdNumber)
                    return false;
                player.AdCount++;
                player.AdTime = (uint)state.Now;
                player.Money += state.AdMoney;
                foreach (Connection conn in server.ConnectionsOf(player))
                    conn.Send("HALL_ADS", new Body().Int32((int)player.AdCount).Int64(player.Money).Int32((int)player.AdTime));
                return true;
            }
        }

        /// <summary>
        /// Coins the offer wall awarded; pushes SWALL_AWARD with the new balance.
        /// </summary>
        public static void WallAward(GameServer server, Player player, long money)
        {
            lock (server.State.Sync)
            {
                player.Money += money;
                foreach (Connection conn in server.ConnectionsOf(player))
                    conn.Send("SWALL_AWARD", new Body().Int64(player.Money));
            }
        }
    }
}
