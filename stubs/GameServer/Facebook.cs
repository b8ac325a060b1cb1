// Stand-in game server: linking a guest to Facebook (who the bind page links, BF first-bind reward;
// the Facebook name is taken by RN in Social.cs).
using System.Collections.Generic;
using SolnoVia;

namespace GameServer
{
    public partial class State
    {
        // GameConfig timing_reward@bind_facebook: what the first link to Facebook grants.
        public long BindFacebookReward = long.Parse(Fortune.Config("timing_reward", "bind_facebook"));

        // The Facebook SDK stand-in's access tokens are this prefix and the user id, which is the
        // account name a Facebook login uses on the login page.
        public const string FacebookTokenPrefix = "standin-token-";

        /// <summary>
        /// The Facebook user an access token belongs to (null for none).
        /// </summary>
        public string FacebookUser(string token)
        {
            if (token == null || !token.StartsWith(FacebookTokenPrefix) || token.Length == FacebookTokenPrefix.Length)
                return null;
            return token.Substring(FacebookTokenPrefix.Length);
        }

        /// <summary>
        /// The guest a bind request comes from: the client names it by a hash of its device, which the
        /// login page never sees, so it is the one guest with a role online now (none or several:
        /// null).
        /// </summary>
        public Player OnlineGuest()
        {
            HashSet<Player> guests = new HashSet<Player>();
            foreach (Session session in Sessions.Values)
            {
                if (session.Player.HasRole && session.Player.Channel != FacebookChannel)
                    guests.Add(session.Player);
            }
            if (guests.Count != 1)
                return null;
            foreach (Player guest in guests)
                return guest;
            return null;
        }
    }

    public static class Facebook
    {
        public static void Register(GameServer server)
        {
            State state = server.State;

            // BF (no body), sent by a Facebook-linked player while its first-bind flag is clear ->
            // BF MsgPlayerInfo with the reward added and the flag set; anyone else gets SPLY, their
            // data as it is, so the client sees the flag.
            server.AddCommand("BF", Need.Role, (conn, frame) =>
            {
                Player player = conn.Player;
                ulong bound = 1ul << (int)TPlayerFlagBit.Flag_FirstBindFB;
                if (player.Channel != State.FacebookChannel || (player.Flags & bound) != 0)
                {
                    conn.Send("SPLY", new Body().Proto(state.Info(player)));
                    return;
                }
                player.Flags |= bound;
                player.Money += state.BindFacebookReward;
                conn.Send("BF", new Body().Proto(state.Info(player)));
            });

        }
    }
}
