// Stand-in game server: the coin store (SHOP bonus per item, SBUY crediting a paid pack) and VIP.
using System.Collections.Generic;
using SolnoVia;

namespace GameServer
{
    /// <summary>
    /// One pack of the server's price list: its coins, price (USD, which is also the VIP experience
    /// it earns), display weight and the bonus the server grants on it now.
    /// </summary>
    public class ShopItem
    {
        public string Sku;
        public long Coins;
        public double Cost;
        public uint Weight;
        public float Bonus = 1;
        // The first-purchase offer: sold once per player.
        public bool Once;
    }

    public partial class Player
    {
        // Every pack credited, in order.
        public readonly List<string> Purchases = new List<string>();
    }

    public partial class State
    {
        // VIP levels by experience: level, min (excluded), max (included), coin bonus.
        public static readonly double[][] VipLevels =
        {
            new double[] { 0, 0, 10, 1 },
            new double[] { 1, 10, 50, 1.2 },
            new double[] { 2, 50, 200, 1.3 },
            new double[] { 3, 200, 1000, 1.5 },
            new double[] { 4, 1000, 1000000000, 2 },
        };

        public readonly Dictionary<string, ShopItem> Shop = new Dictionary<string, ShopItem>
        {
            { "coins_tier1", new ShopItem { Sku = "coins_tier1", Coins = 20000, Cost = 0.99, Weight = 50 } },
            { "coins_tier2", new ShopItem { Sku = "coins_tier2", Coins = 120000, Cost = 4.99, Weight = 40 } },
            { "coins_tier3", new ShopItem { Sku = "coins_tier3", Coins = 300000, Cost = 9.99, Weight = 30, Bonus = 1.5f } },
            { "coins_tier4", new ShopItem { Sku = "coins_tier4", Coins = 700000, Cost = 19.99, Weight = 20 } },
            { "coins_tier5", new ShopItem { Sku = "coins_tier5", Coins = 2000000, Cost = 49.99, Weight = 10 } },
            { "coins_first", new ShopItem { Sku = "coins_first", Coins = 100000, Cost = 0.99, Weight = 0, Once = true } },
        };

        /// <summary>
        /// The coin bonus of the player's VIP level (the first level whose range holds the
        /// experience; 1 when none does).
        /// </summary>
        public static double VipBonus(double exp)
        {
            foreach (double[] level in VipLevels)
            {
                if (exp > level[1] && exp <= level[2])
                    return level[3];
            }
            return 1;
        }

        /// <summary>
        /// Credits a paid pack: its coins times the server bonus times the VIP bonus, the price as
        /// VIP experience, and the first-purchase flag. False for an unknown pack or a second
        /// first-purchase offer.
        /// </summary>
        public bool Buy(Player player, string sku)
        {
            ShopItem item;
            ulong firstPay = 1ul << (int)TPlayerFlagBit.FIRST_PAY_COMPLETE;
            if (sku == null || !Shop.TryGetValue(sku, out item))
                return false;
            if (item.Once && (player.Flags & firstPay) != 0)
                return false;
            player.Money += (long)(item.Coins * (double)item.Bonus * VipBonus(player.VipExp));
            player.VipExp += item.Cost;
            player.Flags |= firstPay;
            player.Purchases.Add(sku);
            return true;
        }
    }

    public static class Store
    {
        public static void Register(GameServer server)
        {
            State state = server.State;

            // SHOP (no body) -> SHOP MsgShopInfo: each pack's sku, weight and bonus.
            server.AddCommand("SHOP", Need.Role, (conn, frame) =>
            {
                MsgShopInfo info = new MsgShopInfo();
                foreach (ShopItem item in state.Shop.Values)
                {
                    if (item.Once)
                        continue;
                    MsgShopBonusInfo bonus = new MsgShopBonusInfo();
                    bonus.item_id = item.Sku;
                    bonus.weight = item.Weight;
                    bonus.bonus = item.Bonus;
                    bonus.time = (uint)state.Now;
                    info.shop_bonus_info.Add(bonus);
                }
                conn.Send("SHOP", new Body().Proto(info));
            });

            // SBUY MsgString{sku} (sent once the store paid it) -> SBUY MsgPlayerInfo with the new
            // balance; an unknown or already used pack answers ERR TEC_MONEY_NOT_MATCH.
            server.AddCommand("SBUY", Need.Role, (conn, frame) =>
            {
                MsgString msg = frame.Read<MsgString>();
                if (!state.Buy(conn.Player, msg.str))
                {
                    conn.SendError(TErrorType.TEC_MONEY_NOT_MATCH);
                    return;
                }
                conn.Send("SBUY", new Body().Proto(state.Info(conn.Player)));
            });
        }
    }
}
