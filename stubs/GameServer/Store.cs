// Stand-in game server: the coin store (SHOP bonus per item, SBUY crediting a paid pack) and VIP,
// from Config/ShopConfig and Config/VIPConfig.
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Xml;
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
        // Packs the billing has been paid for and SBUY has not credited yet; only a test's own
        // call (Store.MarkPaid) adds one.
        public readonly List<string> Paid = new List<string>();
    }

    public partial class State
    {
        // Config/ShopConfig: the packs (item) and the first-purchase offer (once_item).
        public readonly Dictionary<string, ShopItem> Shop = Store.ShopConfig();

        /// <summary>
        /// The coin bonus of the player's VIP level: the first level_up of Config/VIPConfig whose
        /// range (min_exp excluded, max_exp included) holds the experience; 1 when none does.
        /// </summary>
        public static double VipBonus(double exp)
        {
            foreach (XmlElement level in Fortune.ConfigFile("VIPConfig").DocumentElement.SelectNodes("level_up"))
            {
                if (exp > Store.Number(level, "min_exp") && exp <= Store.Number(level, "max_exp"))
                    return Store.Number(level, "bonus");
            }
            return 1;
        }

        /// <summary>
        /// Credits a paid pack once: its coins times the server bonus times the VIP bonus, the
        /// price as VIP experience, and the first-purchase flag. False for an unknown or unpaid
        /// pack or a second first-purchase offer.
        /// </summary>
        public bool Buy(Player player, string sku)
        {
            ShopItem item;
            ulong firstPay = 1ul << (int)TPlayerFlagBit.FIRST_PAY_COMPLETE;
            if (sku == null || !Shop.TryGetValue(sku, out item))
                return false;
            if (item.Once && (player.Flags & firstPay) != 0)
                return false;
            if (!player.Paid.Remove(sku))
                return false;
            player.Money += (long)(item.Coins * (double)item.Bonus * VipBonus(player.VipExp));
            player.VipExp += item.Cost;
            player.Flags |= firstPay;
            return true;
        }
    }

    public static class Store
    {
        /// <summary>
        /// What the billing tells the server of a paid purchase; only a test calls it.
        /// </summary>
        public static void MarkPaid(GameServer server, Player player, string sku)
        {
            lock (server.State.Sync)
                player.Paid.Add(sku);
        }

        public static Dictionary<string, ShopItem> ShopConfig()
        {
            Dictionary<string, ShopItem> shop = new Dictionary<string, ShopItem>();
            foreach (XmlElement e in Fortune.ConfigFile("ShopConfig").DocumentElement.ChildNodes.OfType<XmlElement>())
            {
                ShopItem item = new ShopItem();
                item.Sku = e.GetAttribute("sku");
                item.Coins = (long)Number(e, "base_money");
                item.Cost = Number(e, "cost");
                item.Weight = (uint)Number(e, "weight");
                item.Bonus = e.HasAttribute("bonus") ? (float)Number(e, "bonus") : 1;
                item.Once = e.Name == "once_item";
                shop[item.Sku] = item;
            }
            return shop;
        }

        public static double Number(XmlElement e, string attribute)
        {
            return e.HasAttribute(attribute) ? double.Parse(e.GetAttribute(attribute), CultureInfo.InvariantCulture) : 0;
        }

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
            // balance; an unknown, unpaid or already used pack answers ERR TEC_MONEY_NOT_MATCH.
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
