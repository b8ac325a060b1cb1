// Stand-in game server: each player's mailbox (RMAIL, RCM, SCM, LCM, MFG, SRAD, CRAD, DSM, DCM).
using System.Collections.Generic;
using SolnoVia;

namespace GameServer
{
    /// <summary>
    /// One mail in a player's mailbox: system mail (prizes, notices) or common mail (from a player).
    /// </summary>
    public class Mail
    {
        public ulong Id;
        public bool System;
        public ulong SendId;
        public string Name;
        public string Title;
        public string Content;
        public uint SendTime;
        public uint Reward;
        public bool Read;
        public bool Claimed;
    }

    public partial class Player
    {
        public readonly List<Mail> Mails = new List<Mail>();
        public bool GotSampleMail;
    }

    public partial class State
    {
        private ulong m_nNextMailId = 1;

        // Set for a command-line run: a player's first fetch finds a welcome gift and a note.
        public bool SampleMail;

        public ulong NextMailId()
        {
            return m_nNextMailId++;
        }

        public Mail FindMail(Player player, bool system, ulong id)
        {
            return player.Mails.Find(m => m.System == system && m.Id == id);
        }
    }

    public static class Mailbox
    {
        // Common mail is kept seven days, as the client keeps it.
        public const long CommonMailSeconds = 7 * 24 * 60 * 60;

        /// <summary>
        /// Puts a mail in the player's mailbox; common mail is pushed (RCM) to a player online.
        /// </summary>
        public static Mail Post(GameServer server, Player to, bool system, ulong sendId, string name, string title, string content, uint reward)
        {
            State state = server.State;
            lock (state.Sync)
            {
                Mail mail = Add(state, to, system, sendId, name, title, content, reward);
                if (!system)
                {
                    foreach (Connection conn in server.ConnectionsOf(to))
                        conn.Send("RCM", new Body().Proto(CommonMsg(mail, to)));
                }
                return mail;
            }
        }

        private static Mail Add(State state, Player to, bool system, ulong sendId, string name, string title, string content, uint reward)
        {
            Mail mail = new Mail();
            mail.Id = state.NextMailId();
            mail.System = system;
            mail.SendId = sendId;
            mail.Name = name;
            mail.Title = title;
            mail.Content = content;
            mail.SendTime = (uint)state.Now;
            mail.Reward = reward;
            to.Mails.Add(mail);
            return mail;
        }

        public static void Register(GameServer server)
        {
            State state = server.State;

            // RMAIL MsgRequestMail{ids the client holds} -> RMAIL MsgMailList of the others.
            server.AddCommand("RMAIL", Need.Role, (conn, frame) =>
            {
                MsgRequestMail msg = frame.Read<MsgRequestMail>();
                Player player = conn.Player;
                if (state.SampleMail && !player.GotSampleMail)
                {
                    player.GotSampleMail = true;
                    Add(state, player, true, 0, "Casino", "Welcome", "A welcome gift of coins.", 1000);
                    Add(state, player, false, 0, "Casino", "Tables", "The tables are open all day.", 0);
                }
                player.Mails.RemoveAll(m => !m.System && state.Now - m.SendTime >= CommonMailSeconds);
                MsgMailList list = new MsgMailList();
                foreach (Mail mail in player.Mails)
                {
                    if (mail.System && !msg.systemList.Contains(mail.Id))
                        list.systemList.Add(SystemMsg(mail));
                    else if (!mail.System && !msg.commonList.Contains(mail.Id))
                        list.commonList.Add(CommonMsg(mail, player));
                }
                list.commonSize = (uint)list.commonList.Count;
                list.systemSize = (uint)list.systemList.Count;
                conn.Send("RMAIL", new Body().Proto(list));
            });

            // SCM MsgCommonMail{recvid, title, content} -> no reply; the recipient gets it (RCM).
            server.AddCommand("SCM", Need.Role, (conn, frame) =>
            {
                MsgCommonMail msg = frame.Read<MsgCommonMail>();
                Player to;
                if (!state.Players.TryGetValue(msg.recvid, out to))
                {
                    conn.SendError(TErrorType.TEC_APPLY_SELF);
                    return;
                }
                if (string.IsNullOrEmpty(msg.title) || string.IsNullOrEmpty(msg.content))
                {
                    conn.SendError(TErrorType.TEXT_FAIL);
                    return;
                }
                Post(server, to, false, conn.Player.Pid, conn.Player.Name, msg.title, msg.content, 0);
            });

            // LCM MsgLookMail{idx} -> no reply; the common mail is read.
            server.AddCommand("LCM", Need.Role, (conn, frame) =>
            {
                Mail mail = state.FindMail(conn.Player, false, frame.Read<MsgLookMail>().idx);
                if (mail != null)
                    mail.Read = true;
            });

            // MFG MsgCheckState{ids the client holds} -> MFG Byte 1 when a mail is new or unread.
            server.AddCommand("MFG", Need.Role, (conn, frame) =>
            {
                MsgCheckState msg = frame.Read<MsgCheckState>();
                bool flag = conn.Player.Mails.Exists(m => !m.Read || !(m.System ? msg.systemList : msg.commonList).Contains(m.Id));
                conn.Send("MFG", new Body().Byte(flag ? (byte)1 : (byte)0));
            });

            // SRAD / CRAD MsgGainReward{idx} -> Int32 reward, then the id (Int32 / Int64).
            server.AddCommand("SRAD", Need.Role, (conn, frame) => Claim(state, conn, true, frame.Read<MsgGainReward>().idx));
            server.AddCommand("CRAD", Need.Role, (conn, frame) => Claim(state, conn, false, frame.Read<MsgGainReward>().idx));

            // DSM / DCM MsgDeleteMail{idx} -> the id (Int32 / Int64), also for a mail already gone.
            server.AddCommand("DSM", Need.Role, (conn, frame) =>
            {
                ulong id = frame.Read<MsgDeleteMail>().idx;
                conn.Player.Mails.RemoveAll(m => m.System && m.Id == id);
                conn.Send("DSM", new Body().Int32((int)id));
            });
            server.AddCommand("DCM", Need.Role, (conn, frame) =>
            {
                ulong id = frame.Read<MsgDeleteMail>().idx;
                conn.Player.Mails.RemoveAll(m => !m.System && m.Id == id);
                conn.Send("DCM", new Body().Int64((long)id));
            });
        }

        /// <summary>
        /// A reward is claimed once; a deleted mail or a second claim answers with its ERR code.
        /// </summary>
        private static void Claim(State state, Connection conn, bool system, ulong id)
        {
            Player player = conn.Player;
            Mail mail = state.FindMail(player, system, id);
            if (mail == null)
            {
                conn.SendError(TErrorType.TEC_MAIL_DELETED, (long)id);
                return;
            }
            if (mail.Claimed || mail.Reward == 0)
            {
                conn.SendError(system ? TErrorType.TEC_SYSTEM_MAIL_STATE : TErrorType.TEC_COMMON_MAIL_STATE, (long)id);
                return;
            }
            mail.Claimed = true;
            mail.Read = true;
            player.Money += mail.Reward;
            Body body = new Body().Int32((int)mail.Reward);
            conn.Send(system ? "SRAD" : "CRAD", system ? body.Int32((int)id) : body.Int64((long)id));
        }

        private static MsgCommonMail CommonMsg(Mail mail, Player to)
        {
            MsgCommonMail msg = new MsgCommonMail();
            msg.mailid = mail.Id;
            msg.sendid = mail.SendId;
            msg.recvid = to.Pid;
            msg.name = mail.Name;
            msg.title = mail.Title;
            msg.content = mail.Content;
            msg.sendtime = mail.SendTime;
            msg.reward = mail.Reward;
            return msg;
        }

        private static MsgSystemMail SystemMsg(Mail mail)
        {
            MsgSystemMail msg = new MsgSystemMail();
            msg.mailid = mail.Id;
            msg.name = mail.Name;
            msg.title = mail.Title;
            msg.content = mail.Content;
            msg.sendtime = mail.SendTime;
            msg.reward = mail.Reward;
            return msg;
        }
    }
}
