// Stand-in game server: the in-memory game state (accounts and their players, sessions, notices, server time).
using System;
using System.Collections.Generic;
using System.Security.Cryptography;
using SolnoVia;

namespace GameServer
{
    /// <summary>
    /// One account of the login page (keyed by its usr) and the role it owns once created.
    /// </summary>
    public partial class Player
    {
        public string Account;
        public uint Uid;
        public uint Channel;
        public bool HasRole;
        public ulong Pid;
        public string Name;
        public uint Level;
        public long Money;
        public double VipExp;
        public ulong Flags;
    }

    /// <summary>
    /// What a LOGIN hands out: the token pair every later frame of the connection carries.
    /// </summary>
    public class Session
    {
        public ulong Id;
        public uint Seed;
        public Player Player;
        // Set once the player's data went out as LPLY (the login's last step).
        public bool Loaded;
    }

    /// <summary>
    /// One entry of notice.xml; the image is served by this server at /files/ImageName.
    /// </summary>
    public class Notice
    {
        public string ImageName;
        public byte[] Image;
        public string Open;
    }

    public partial class State
    {
        public const long NewPlayerMoney = 50000;
        public const uint FacebookChannel = 10;
        public const ulong FirstPid = 10001;

        // Every handler runs under this lock; HTTP pages and connections share the state.
        public readonly object Sync = new object();

        // Server time; a test may replace it to step the clock.
        public Func<DateTime> Clock = () => DateTime.UtcNow;

        // serverlist.xml's open flag; false shows the client's maintenance notice.
        public bool Open = true;

        public readonly Dictionary<string, Player> Accounts = new Dictionary<string, Player>();
        public readonly Dictionary<ulong, Player> Players = new Dictionary<ulong, Player>();
        public readonly Dictionary<string, Player> Tokens = new Dictionary<string, Player>();
        public readonly Dictionary<ulong, Session> Sessions = new Dictionary<ulong, Session>();
        public readonly List<Notice> Notices = new List<Notice>();

        private uint m_nNextUid = 1;
        private ulong m_nNextPid = FirstPid;

        /// <summary>
        /// Server time in Unix seconds.
        /// </summary>
        public long Now
        {
            get { return new DateTimeOffset(Clock()).ToUnixTimeSeconds(); }
        }

        public Player FindAccount(string account)
        {
            Player player;
            Accounts.TryGetValue(account, out player);
            return player;
        }

        /// <summary>
        /// The account of this login name, created on first sight without a role.
        /// </summary>
        public Player GetOrCreateAccount(string account, uint channel)
        {
            Player player = FindAccount(account);
            if (player == null)
            {
                player = new Player();
                player.Account = account;
                player.Uid = m_nNextUid++;
                player.Channel = channel;
                Accounts.Add(account, player);
            }
            return player;
        }

        /// <summary>
        /// A new login token for the account; it replaces the account's earlier one.
        /// </summary>
        public string IssueToken(Player player)
        {
            List<string> old = new List<string>();
            foreach (KeyValuePair<string, Player> pair in Tokens)
            {
                if (pair.Value == player)
                    old.Add(pair.Key);
            }
            foreach (string token in old)
                Tokens.Remove(token);
            string fresh = Convert.ToHexString(RandomNumberGenerator.GetBytes(16)).ToLowerInvariant();
            Tokens.Add(fresh, player);
            return fresh;
        }

        public Player FindToken(string token)
        {
            Player player = null;
            if (token != null)
                Tokens.TryGetValue(token, out player);
            return player;
        }

        public Session OpenSession(Player player)
        {
            Session session = new Session();
            do
            {
                session.Id = BitConverter.ToUInt64(RandomNumberGenerator.GetBytes(8), 0);
            } while (session.Id == 0 || Sessions.ContainsKey(session.Id));
            session.Seed = BitConverter.ToUInt32(RandomNumberGenerator.GetBytes(4), 0);
            session.Player = player;
            Sessions.Add(session.Id, session);
            return session;
        }

        public void CloseSession(Session session)
        {
            if (session != null)
                Sessions.Remove(session.Id);
        }

        /// <summary>
        /// Gives the account its role: a pid, the name the client chose and the starting money.
        /// </summary>
        public void CreateRole(Player player, string name)
        {
            player.Pid = m_nNextPid++;
            player.Name = name;
            player.Level = 1;
            player.Money = NewPlayerMoney;
            player.VipExp = 0;
            player.Flags = 0;
            player.HasRole = true;
            Players.Add(player.Pid, player);
        }

        /// <summary>
        /// The player as MsgPlayerInfo, the shape SyncData, LPLY and SPLY carry.
        /// </summary>
        public MsgPlayerInfo Info(Player player)
        {
            MsgPlayerInfo info = new MsgPlayerInfo();
            info.pid = player.Pid;
            info.name = player.Name;
            info.level = player.Level;
            info.vip_exp = player.VipExp;
            info.money = player.Money;
            info.flag_bit = player.Flags;
            info.username = player.Account;
            info.channel_id = player.Channel;
            info.uid = player.Uid;
            AddRoulette(player, info);
            AddAds(player, info);
            return info;
        }
    }
}
