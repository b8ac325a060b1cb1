// Stand-in game server: the login commands (LOGIN, SyncData, CT_PLY).
using SolnoVia;

namespace GameServer
{
    public static class Login
    {
        public static void Register(GameServer server)
        {
            State state = server.State;

            // LOGIN MsgLogin{token from the login page} -> LOGIN Int32 server time, MsgSetSession.
            server.AddCommand("LOGIN", Need.Nothing, (conn, frame) =>
            {
                MsgLogin msg = frame.Read<MsgLogin>();
                if (!state.Open)
                {
                    conn.SendError(TErrorType.SERVER_NOT_OPEN);
                    return;
                }
                Player player = state.FindToken(msg.token);
                if (player == null)
                {
                    conn.SendError(TErrorType.NOT_FOUND_ACCOUNT);
                    return;
                }
                state.CloseSession(conn.Session);
                conn.Session = state.OpenSession(player);
                MsgSetSession reply = new MsgSetSession();
                reply.seed = conn.Session.Seed;
                reply.session = conn.Session.Id;
                conn.Send("LOGIN", new Body().Int32((int)state.Now).Proto(reply));
            });

            // SyncData (no body) -> PLY_NULL while the account has no role; the first answer of a
            // session is LPLY (it ends the login), later ones SyncData, each with MsgPlayerInfo.
            server.AddCommand("SyncData", Need.Login, (conn, frame) =>
            {
                Player player = conn.Player;
                if (!player.HasRole)
                {
                    conn.Send("PLY_NULL");
                    return;
                }
                string name = conn.Session.Loaded ? "SyncData" : "LPLY";
                conn.Session.Loaded = true;
                conn.Send(name, new Body().Proto(state.Info(player)));
            });

            // CT_PLY MsgCreatePlayer{name} -> LPLY with the new role.
            server.AddCommand("CT_PLY", Need.Login, (conn, frame) =>
            {
                MsgCreatePlayer msg = frame.Read<MsgCreatePlayer>();
                Player player = conn.Player;
                if (player.HasRole)
                {
                    conn.SendError(TErrorType.PLAYER_EXISTS);
                    return;
                }
                if (string.IsNullOrEmpty(msg.name))
                {
                    conn.SendError(TErrorType.TEXT_FAIL);
                    return;
                }
                state.CreateRole(player, msg.name);
                conn.Session.Loaded = true;
                conn.Send("LPLY", new Body().Proto(state.Info(player)));
            });
        }
    }
}
