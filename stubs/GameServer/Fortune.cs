// Stand-in game server: the fortune wheel (PRM, PRR, PRRR, RGM), answering from Config/GameConfig's wheels.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Xml;
using SolnoVia;

namespace GameServer
{
    public partial class Player
    {
        // The coin and multiplier of the last spin, until collected (0 = nothing to collect).
        public uint RouletteMoney;
        public float RouletteRate;
        // Server time of the last coin spin and of the last free multiplier spin.
        public uint RouletteMoneyTime;
        public uint RouletteRateTime;
    }

    public partial class State
    {
        // Config/GameConfig timing_reward: the wheels (value-startAngle-overAngle), the coin spin's
        // cooldown (minutes) and the paid multiplier spin's cost; a test may change them.
        public List<uint> FortuneCoins = Fortune.Wheel("fortune_coin").ConvertAll(v => uint.Parse(v, CultureInfo.InvariantCulture));
        public List<float> FortuneRates = Fortune.Wheel("fortune_rate").ConvertAll(v => float.Parse(v, CultureInfo.InvariantCulture));
        public long FortuneRefreshSeconds = long.Parse(Fortune.Config("timing_reward", "roulette_money_time")) * 60;
        public long FortuneRateCost = long.Parse(Fortune.Config("timing_reward", "roulette_rate_cost"));

        public readonly Random Random = new Random();

        /// <summary>
        /// The wheel part of MsgPlayerInfo: the client's cooldowns and an uncollected spin.
        /// </summary>
        public void AddRoulette(Player player, MsgPlayerInfo info)
        {
            info.roulette_money = player.RouletteMoney;
            info.roulette_rate = player.RouletteRate;
            info.roulette_money_time = player.RouletteMoneyTime;
            info.roulette_rate_time = player.RouletteRateTime;
        }
    }

    public static class Fortune
    {
        private static XmlDocument s_Config;

        /// <summary>
        /// The game's Config/NAME.xml, copied beside the server.
        /// </summary>
        public static XmlDocument ConfigFile(string name)
        {
            XmlDocument doc = new XmlDocument();
            doc.Load(Path.Combine(AppContext.BaseDirectory, "Config", name + ".xml"));
            return doc;
        }

        /// <summary>
        /// Config/GameConfig, read once.
        /// </summary>
        public static XmlDocument GameConfig
        {
            get { return s_Config ?? (s_Config = ConfigFile("GameConfig")); }
        }

        /// <summary>
        /// An attribute of the first node of Config/GameConfig with that name (null if none).
        /// </summary>
        public static string Config(string node, string attribute)
        {
            XmlElement element = GameConfig.DocumentElement.SelectSingleNode(node) as XmlElement;
            return element == null || !element.HasAttribute(attribute) ? null : element.GetAttribute(attribute);
        }

        /// <summary>
        /// The values of a wheel of timing_reward, "value-startAngle-overAngle" separated by commas.
        /// </summary>
        public static List<string> Wheel(string attribute)
        {
            List<string> values = new List<string>();
            foreach (string entry in Config("timing_reward", attribute).Split(','))
                values.Add(entry.Split('-')[0]);
            return values;
        }

        public static void Register(GameServer server)
        {
            State state = server.State;

            // PRM (no body) -> PRM MsgReward{coin, time, balance, multiplier} once the cooldown passed.
            server.AddCommand("PRM", Need.Role, (conn, frame) =>
            {
                Player player = conn.Player;
                if (state.Now < player.RouletteMoneyTime + state.FortuneRefreshSeconds)
                {
                    conn.SendError(TErrorType.TEXT_FAIL);
                    return;
                }
                player.RouletteMoney = state.FortuneCoins[state.Random.Next(state.FortuneCoins.Count)];
                player.RouletteRate = state.FortuneRates[state.Random.Next(state.FortuneRates.Count)];
                player.RouletteMoneyTime = (uint)state.Now;
                conn.Send("PRM", new Body().Proto(Reward(player, player.RouletteMoneyTime)));
            });

            // PRR (no body) -> PRR MsgReward with a new multiplier; free once a server day (Unix days).
            server.AddCommand("PRR", Need.Role, (conn, frame) =>
            {
                Player player = conn.Player;
                if (player.RouletteMoney == 0 || player.RouletteRateTime / 86400 == state.Now / 86400)
                {
                    conn.SendError(TErrorType.TEXT_FAIL);
                    return;
                }
                player.RouletteRate = state.FortuneRates[state.Random.Next(state.FortuneRates.Count)];
                player.RouletteRateTime = (uint)state.Now;
                conn.Send("PRR", new Body().Proto(Reward(player, player.RouletteRateTime)));
            });

            // PRRR (no body) -> PRRR MsgReward with a new multiplier and the balance after its cost.
            server.AddCommand("PRRR", Need.Role, (conn, frame) =>
            {
                Player player = conn.Player;
                if (player.RouletteMoney == 0)
                {
                    conn.SendError(TErrorType.TEXT_FAIL);
                    return;
                }
                if (player.Money < state.FortuneRateCost)
                {
                    conn.SendError(TErrorType.TEC_MONEY_NOT_ENOUGH, player.Money);
                    return;
                }
                player.Money -= state.FortuneRateCost;
                player.RouletteRate = state.FortuneRates[state.Random.Next(state.FortuneRates.Count)];
                conn.Send("PRRR", new Body().Proto(Reward(player, (uint)state.Now)));
            });

            // RGM (no body) -> RGM Int64 balance after adding coin times multiplier.
            server.AddCommand("RGM", Need.Role, (conn, frame) =>
            {
                Player player = conn.Player;
                if (player.RouletteMoney == 0)
                {
                    conn.SendError(TErrorType.TEXT_FAIL);
                    return;
                }
                player.Money += (long)Math.Round(player.RouletteMoney * (double)player.RouletteRate);
                player.RouletteMoney = 0;
                player.RouletteRate = 0;
                conn.Send("RGM", new Body().Int64(player.Money));
            });
        }

        private static MsgReward Reward(Player player, uint time)
        {
            MsgReward reward = new MsgReward();
            reward.money = player.RouletteMoney;
            reward.time = time;
            reward.curr_money = (ulong)player.Money;
            reward.rate = player.RouletteRate;
            return reward;
        }
    }
}
