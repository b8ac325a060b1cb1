// Stand-in game server: the blackjack tables (EG, IVE, BJ_P, BJ_RP, BJ_CL, BJ_AC, BJ_STD, BJ_DB, BJ_SC,
// BJ_BS, BJ_BSC, LR, BJ_Tip; it sends BJ_GI, BJ_TR, BJ_PI, EV, LV), one table a room type, run by the
// server clock (State.Clock) through State.TickTables.
using System;
using System.Collections.Generic;
using System.IO;
using System.Threading;
using System.Xml;
using SolnoVia;

namespace GameServer
{
    /// <summary>
    /// One seated player: the chips bet, the hands and the round's choices.
    /// </summary>
    public class TableSeat
    {
        public Player Player;
        public readonly List<MsgPour> Pours = new List<MsgPour>();
        public bool Confirmed;
        public bool InRound;
        public List<MsgBlackJackCard> Hand = new List<MsgBlackJackCard>();
        public List<MsgBlackJackCard> Split;
        public bool HandStop, HandDouble, SplitStop, SplitDouble;
        public bool Insured, InsuranceAnswered;
        // The player's entry when the room is a tournament (Challenge.cs).
        public ChallengeEntry Entry;
        // What settling gave (Money already holds it from SETTLE on).
        public long Net;

        /// <summary>
        /// The coins played with: the tournament coins in a tournament room, else the money.
        /// </summary>
        public long Coins
        {
            get { return Entry != null ? Entry.Coins : Player.Money; }
            set
            {
                if (Entry != null)
                    Entry.Coins = value;
                else
                    Player.Money = value;
            }
        }

        public long Bet
        {
            get
            {
                long bet = 0;
                foreach (MsgPour pour in Pours)
                    bet += (long)pour.pour * pour.num;
                return bet;
            }
        }

        /// <summary>
        /// The coins at stake this round: the bet, a bet more for a double, a split and insurance.
        /// </summary>
        public long Committed
        {
            get
            {
                int bets = 1 + (HandDouble ? 1 : 0) + (Split != null ? 1 : 0) + (SplitDouble ? 1 : 0) + (Insured ? 1 : 0);
                return Bet * bets;
            }
        }

        public bool SplitInPlay
        {
            get { return Split != null && HandStop; }
        }

        public List<MsgBlackJackCard> Active
        {
            get { return SplitInPlay ? Split : Hand; }
        }
    }

    /// <summary>
    /// A blackjack table: up to Table.SeatCount seats, viewers, the dealer's hand and the shoe.
    /// </summary>
    public class BlackJackTable
    {
        public readonly string RoomType;
        public readonly List<int> Chips;
        public TBlackJackState RoomState = TBlackJackState.BLACKJACKSTATE_WAIT;
        public DateTime StateStart;
        public DateTime Deadline;
        public readonly TableSeat[] Seats = new TableSeat[Table.SeatCount];
        public readonly List<Player> Viewers = new List<Player>();
        public readonly List<MsgBlackJackCard> Dealer = new List<MsgBlackJackCard>();
        public List<MsgBlackJackCard> Shoe = new List<MsgBlackJackCard>();
        public int Turn = -1;

        private readonly GameServer m_Server;

        public BlackJackTable(GameServer server, string roomType, List<int> chips)
        {
            m_Server = server;
            RoomType = roomType;
            Chips = chips;
        }

        private DateTime Now
        {
            get { return m_Server.State.Clock(); }
        }

        public long MaxBet
        {
            get { return (long)Chips[0] * Table.MaxBetRate; }
        }

        public TableSeat SeatOf(Player player)
        {
            foreach (TableSeat seat in Seats)
            {
                if (seat != null && seat.Player == player)
                    return seat;
            }
            return null;
        }

        public bool Has(Player player)
        {
            return SeatOf(player) != null || Viewers.Contains(player);
        }

        //******************************messages*************************************

        public List<Player> Everyone()
        {
            List<Player> all = new List<Player>();
            foreach (TableSeat seat in Seats)
            {
                if (seat != null)
                    all.Add(seat.Player);
            }
            all.AddRange(Viewers);
            return all;
        }

        public static void Send(GameServer server, IEnumerable<Player> players, string name, object msg)
        {
            foreach (Player player in players)
            {
                foreach (Connection conn in server.ConnectionsOf(player))
                    conn.Send(name, new Body().Proto(msg));
            }
        }

        private void Send(IEnumerable<Player> players, string name, object msg)
        {
            Send(m_Server, players, name, msg);
        }

        public void SendAll(string name, object msg)
        {
            Send(Everyone(), name, msg);
        }

        public MsgBlackjackPlayerInfo Info(TableSeat seat)
        {
            MsgBlackjackPlayerInfo info = new MsgBlackjackPlayerInfo();
            info.player_base = m_Server.State.Info(seat.Player);
            // Until FINISH the client is shown the coins before settling; the stake is in them.
            if (RoomState == TBlackJackState.BLACKJACKSTATE_SETTLE)
                info.player_base.money -= seat.Net;
            info.pour.AddRange(seat.Pours);
            // The client reads an insured pour list as the bet twice: the bet and its insurance.
            if (seat.Insured)
                info.pour.AddRange(seat.Pours);
            info.hand_cards.AddRange(seat.Hand);
            info.hand_cards_stop = seat.HandStop;
            info.hand_cards_double = seat.HandDouble;
            if (seat.Split != null)
                info.split_cards.AddRange(seat.Split);
            info.split_cards_stop = seat.SplitStop;
            info.split_cards_double = seat.SplitDouble;
            info.is_buy_surrender = seat.Insured;
            if (seat.Entry != null)
                info.challenge_coin = seat.Coins - (RoomState == TBlackJackState.BLACKJACKSTATE_SETTLE ? seat.Net : 0);
            return info;
        }

        public MsgBlackjackRoomInfo RoomInfo()
        {
            MsgBlackjackRoomInfo info = new MsgBlackjackRoomInfo();
            info.room_state = RoomState;
            info.sur_time = (long)(Now - StateStart).TotalMilliseconds;
            info.makers = new MsgBlackjackPlayerInfo();
            info.makers.hand_cards.AddRange(Dealer);
            foreach (TableSeat seat in Seats)
            {
                if (seat != null)
                    info.player_list.Add(Info(seat));
                info.seats.Add(seat == null ? 0 : seat.Player.Pid);
            }
            return info;
        }

        private void SendPlayerInfo(TableSeat seat)
        {
            SendAll("BJ_PI", Info(seat));
        }

        private void SendCards(TableSeat seat, bool isHand)
        {
            MsgAskforCardsRes res = new MsgAskforCardsRes();
            res.pid = seat.Player.Pid;
            res.is_hand = isHand;
            res.cards.AddRange(isHand ? seat.Hand : seat.Split);
            SendAll("BJ_AC", res);
        }

        private static MsgViewerlist ViewerList(State state, IEnumerable<Player> players)
        {
            MsgViewerlist list = new MsgViewerlist();
            foreach (Player player in players)
                list.player_list.Add(state.Info(player));
            return list;
        }

        //******************************entering and leaving***********************

        /// <summary>
        /// Seats the player, or makes it a viewer when every seat is taken.
        /// </summary>
        public void Enter(Player player)
        {
            int free = Array.IndexOf(Seats, null);
            if (free < 0)
            {
                Viewers.Add(player);
                SendAll("EV", ViewerList(m_Server.State, Viewers));
                Send(new[] { player }, "BJ_GI", RoomInfo());
                return;
            }
            TableSeat seat = new TableSeat();
            seat.Player = player;
            seat.Entry = m_Server.State.EntryOf(player, RoomType);
            Seats[free] = seat;
            if (RoomState == TBlackJackState.BLACKJACKSTATE_WAIT)
            {
                StartPour();
                return;
            }
            Send(new[] { player }, "BJ_GI", RoomInfo());
            // While betting is open the others' tables are refreshed to show the newcomer; during a
            // round it shows from the next betting on.
            if (RoomState == TBlackJackState.BLACKJACKSTATE_POUR)
                Send(Everyone().FindAll(p => p != player), "BJ_GI", RoomInfo());
        }

        /// <summary>
        /// LR: the player goes; a stake in a round not yet settled is lost.
        /// </summary>
        public void Leave(Player player)
        {
            MsgInt64 left = new MsgInt64();
            left.dbid = player.Pid;
            TableSeat seat = SeatOf(player);
            if (seat == null)
            {
                Viewers.Remove(player);
                Send(new[] { player }, "LR", left);
                SendAll("LV", ViewerList(m_Server.State, new[] { player }));
                return;
            }
            SendAll("LR", left);
            if (seat.InRound && (RoomState == TBlackJackState.BLACKJACKSTATE_DISTRIBUTE || RoomState == TBlackJackState.BLACKJACKSTATE_HAND))
                seat.Coins -= seat.Committed;
            int index = Array.IndexOf(Seats, seat);
            Seats[index] = null;
            if (Array.TrueForAll(Seats, s => s == null))
            {
                // The last player gone: the table waits, its viewers with it.
                RoomState = TBlackJackState.BLACKJACKSTATE_WAIT;
                return;
            }
            if (RoomState == TBlackJackState.BLACKJACKSTATE_POUR)
                CheckPourDone();
            else if (RoomState == TBlackJackState.BLACKJACKSTATE_DISTRIBUTE)
                CheckInsuranceDone();
            else if (RoomState == TBlackJackState.BLACKJACKSTATE_HAND && Turn == index)
                NextTurn();
        }

        //******************************the round************************************

        /// <summary>
        /// Runs the timed steps: called often with the server clock.
        /// </summary>
        public void Tick()
        {
            foreach (Player player in Everyone())
            {
                if (m_Server.ConnectionsOf(player).Count == 0)
                    Leave(player);
            }
            if (RoomState == TBlackJackState.BLACKJACKSTATE_WAIT || Now < Deadline)
                return;
            switch (RoomState)
            {
                case TBlackJackState.BLACKJACKSTATE_POUR:
                    if (Array.Exists(Seats, s => s != null && s.Bet > 0))
                        Deal();
                    else
                        StartPour();
                    break;
                case TBlackJackState.BLACKJACKSTATE_DISTRIBUTE:
                    AfterInsurance();
                    break;
                case TBlackJackState.BLACKJACKSTATE_HAND:
                    // Time's up: the hand in play stands.
                    Stand(Seats[Turn]);
                    break;
                case TBlackJackState.BLACKJACKSTATE_SETTLE:
                    Finish();
                    break;
                case TBlackJackState.BLACKJACKSTATE_FINISH:
                    StartPour();
                    break;
            }
        }

        private void Begin(TBlackJackState state, int waitMs)
        {
            RoomState = state;
            StateStart = Now;
            Deadline = StateStart.AddMilliseconds(waitMs);
        }

        private void StartPour()
        {
            Dealer.Clear();
            Turn = -1;
            for (int i = 0; i < Seats.Length; i++)
            {
                if (Seats[i] != null)
                {
                    TableSeat seat = new TableSeat();
                    seat.Player = Seats[i].Player;
                    seat.Entry = Seats[i].Entry;
                    Seats[i] = seat;
                }
            }
            Begin(TBlackJackState.BLACKJACKSTATE_POUR, Table.WaitPour);
            SendAll("BJ_GI", RoomInfo());
        }

        /// <summary>
        /// Betting ends early once every seated player has confirmed chips.
        /// </summary>
        private void CheckPourDone()
        {
            if (SeatsWhere(s => !s.Confirmed).Count == 0)
                Deal();
        }

        private MsgBlackJackCard Draw()
        {
            if (Shoe.Count == 0)
                Shoe = m_Server.State.NewShoe();
            MsgBlackJackCard card = Shoe[0];
            Shoe.RemoveAt(0);
            return card;
        }

        /// <summary>
        /// Two cards to each player with a bet and to the dealer; with the dealer's ace up, the
        /// players are offered insurance first.
        /// </summary>
        private void Deal()
        {
            if (Shoe.Count < 52)
                Shoe = m_Server.State.NewShoe();
            List<TableSeat> players = SeatsWhere(s => s.Bet > 0);
            foreach (TableSeat seat in players)
                seat.InRound = true;
            for (int round = 0; round < 2; round++)
            {
                foreach (TableSeat seat in players)
                    seat.Hand.Add(Draw());
                Dealer.Add(Draw());
            }
            bool offer = Dealer[0].index == 1;
            Begin(TBlackJackState.BLACKJACKSTATE_DISTRIBUTE, offer ? Table.WaitInsurance : 0);
            SendAll("BJ_GI", RoomInfo());
            if (!offer)
                AfterInsurance();
        }

        private List<TableSeat> SeatsWhere(Predicate<TableSeat> match)
        {
            List<TableSeat> found = new List<TableSeat>();
            foreach (TableSeat seat in Seats)
            {
                if (seat != null && match(seat))
                    found.Add(seat);
            }
            return found;
        }

        private void CheckInsuranceDone()
        {
            if (SeatsWhere(s => s.InRound && !s.InsuranceAnswered).Count == 0)
                AfterInsurance();
        }

        /// <summary>
        /// The dealer checks for blackjack: with one the round is settled at once, else the
        /// players play their turns.
        /// </summary>
        private void AfterInsurance()
        {
            if (Table.IsBlackJack(Dealer))
            {
                Settle();
                return;
            }
            Begin(TBlackJackState.BLACKJACKSTATE_HAND, Table.WaitDetermine);
            SendAll("BJ_GI", RoomInfo());
            NextTurn();
        }

        /// <summary>
        /// The next player in seat order with a hand to play gets the turn (BJ_TR); with none left
        /// the dealer plays.
        /// </summary>
        private void NextTurn()
        {
            for (int i = Turn + 1; i < Seats.Length; i++)
            {
                TableSeat seat = Seats[i];
                if (seat == null || !seat.InRound || Table.IsBlackJack(seat.Hand))
                    continue;
                Turn = i;
                Deadline = Now.AddMilliseconds(Table.WaitDetermine);
                MsgInt64 turn = new MsgInt64();
                turn.dbid = seat.Player.Pid;
                SendAll("BJ_TR", turn);
                return;
            }
            Turn = -1;
            Settle();
        }

        /// <summary>
        /// The seat whose turn it is, when the player is the one asking.
        /// </summary>
        public TableSeat Playing(Player player)
        {
            if (RoomState != TBlackJackState.BLACKJACKSTATE_HAND || Turn < 0 || Seats[Turn] == null || Seats[Turn].Player != player)
                return null;
            return Seats[Turn];
        }

        public void Hit(TableSeat seat)
        {
            seat.Active.Add(Draw());
            SendCards(seat, !seat.SplitInPlay);
            if (Table.Value(seat.Active) >= 21)
                Stand(seat);
            else
                Deadline = Now.AddMilliseconds(Table.WaitDetermine);
        }

        /// <summary>
        /// Ends the hand in play; after the first hand of a split the second gets its second card.
        /// </summary>
        public void Stand(TableSeat seat)
        {
            if (seat.SplitInPlay)
                seat.SplitStop = true;
            else
                seat.HandStop = true;
            SendPlayerInfo(seat);
            if (seat.SplitInPlay && !seat.SplitStop)
            {
                if (seat.Split.Count == 1)
                {
                    seat.Split.Add(Draw());
                    SendCards(seat, false);
                }
                if (Table.Value(seat.Split) >= 21)
                    Stand(seat);
                else
                    Deadline = Now.AddMilliseconds(Table.WaitDetermine);
                return;
            }
            NextTurn();
        }

        public void DoubleDown(TableSeat seat)
        {
            if (seat.SplitInPlay)
                seat.SplitDouble = true;
            else
                seat.HandDouble = true;
            seat.Active.Add(Draw());
            SendCards(seat, !seat.SplitInPlay);
            Stand(seat);
        }

        /// <summary>
        /// The pair becomes two hands, each with a bet; the first gets its second card now.
        /// </summary>
        public void SplitPair(TableSeat seat)
        {
            seat.Split = new List<MsgBlackJackCard> { seat.Hand[1] };
            seat.Hand.RemoveAt(1);
            seat.Hand.Add(Draw());
            SendPlayerInfo(seat);
            if (Table.Value(seat.Hand) >= 21)
                Stand(seat);
            else
                Deadline = Now.AddMilliseconds(Table.WaitDetermine);
        }

        public void Insure(TableSeat seat, bool take)
        {
            seat.Insured = take;
            seat.InsuranceAnswered = true;
            if (take)
                SendPlayerInfo(seat);
            CheckInsuranceDone();
        }

        /// <summary>
        /// The dealer draws to 17, then every hand is paid; Money holds the result from here.
        /// </summary>
        private void Settle()
        {
            while (Table.Value(Dealer) < 17)
                Dealer.Add(Draw());
            foreach (TableSeat seat in SeatsWhere(s => s.InRound))
            {
                seat.Net = Table.Net(seat, Dealer);
                seat.Coins += seat.Net;
                Social.CountHand(seat.Player, seat.Net);
            }
            Challenge.SendRanks(m_Server, RoomType, Everyone());
            Begin(TBlackJackState.BLACKJACKSTATE_SETTLE, Table.WaitSettle);
            SendAll("BJ_GI", RoomInfo());
        }

        private void Finish()
        {
            Begin(TBlackJackState.BLACKJACKSTATE_FINISH, Table.WaitFinish);
            SendAll("BJ_GI", RoomInfo());
            foreach (TableSeat seat in SeatsWhere(s => s.InRound))
                m_Server.PushPlayer(seat.Player);
        }

        //******************************bets*****************************************

        /// <summary>
        /// Whether the pour list fits the room (its chips, its maximum) and the player's coins;
        /// a shortage of coins is answered with the balance.
        /// </summary>
        public bool CanBet(Connection conn, Player player, IEnumerable<MsgPour> pours)
        {
            long total = 0;
            foreach (MsgPour pour in pours)
            {
                if (!Chips.Contains((int)pour.pour))
                    return false;
                total += (long)pour.pour * pour.num;
            }
            if (total > MaxBet)
                return false;
            TableSeat seat = SeatOf(player);
            long coins = seat != null ? seat.Coins : player.Money;
            if (total > coins)
            {
                conn.SendError(TErrorType.TEC_MONEY_NOT_ENOUGH, player.Money);
                return false;
            }
            return true;
        }

        public void PutChip(TableSeat seat, int chip)
        {
            MsgPour pour = seat.Pours.Find(p => p.pour == chip);
            if (pour == null)
            {
                pour = new MsgPour();
                pour.pour = (uint)chip;
                seat.Pours.Add(pour);
            }
            pour.num++;
            seat.Confirmed = false;
            MsgAddPourRes res = new MsgAddPourRes();
            res.pid = seat.Player.Pid;
            res.pour = (uint)chip;
            SendAll("BJ_P", res);
        }

        public void SetBets(TableSeat seat, List<MsgPour> pours)
        {
            seat.Pours.Clear();
            foreach (MsgPour pour in pours)
            {
                if (pour.num > 0)
                    seat.Pours.Add(pour);
            }
            seat.Confirmed = seat.Bet > 0;
            SendAll("BJ_RP", Info(seat));
            CheckPourDone();
        }

        public void ClearBets(TableSeat seat)
        {
            seat.Pours.Clear();
            seat.Confirmed = false;
            SendPlayerInfo(seat);
        }
    }

    public partial class State
    {
        // The table of each room type, made on first entry.
        public readonly Dictionary<string, BlackJackTable> Tables = new Dictionary<string, BlackJackTable>();

        // A new shuffled shoe; a test may replace it to fix the cards' order.
        public Func<List<MsgBlackJackCard>> NewShoe = Table.ShuffledShoe;

        private Timer m_TableTimer;

        public BlackJackTable TableOf(Player player)
        {
            foreach (BlackJackTable room in Tables.Values)
            {
                if (room.Has(player))
                    return room;
            }
            return null;
        }

        /// <summary>
        /// Runs every table's timed steps against Clock (the server calls it several times a
        /// second; a test that moves Clock may call it at once).
        /// </summary>
        public void TickTables()
        {
            lock (Sync)
            {
                foreach (BlackJackTable room in new List<BlackJackTable>(Tables.Values))
                    room.Tick();
            }
        }

        public void StartTables()
        {
            m_TableTimer = new Timer(s => TickTables(), null, Table.TickMs, Table.TickMs);
        }
    }

    public static class Table
    {
        public const int SeatCount = 5;
        public const int Decks = 6;
        public const int TickMs = 100;
        // The config has no wait for settling (bjs_wait_xs); the dealer's play shows this long.
        public const int WaitSettle = 3000;

        // Config/GameBlackJack: the waits (ms), the maximum bet as a multiple of the smallest chip,
        // the chips of each room; Config/GameConfig: the tips.
        public static int WaitPour, WaitDetermine, WaitInsurance, WaitFinish;
        public static int MaxBetRate = 1;
        public static readonly Dictionary<string, List<int>> RoomChips = new Dictionary<string, List<int>>();
        public static readonly Dictionary<int, long> Tips = new Dictionary<int, long>();

        public static void Register(GameServer server)
        {
            LoadConfig();
            State state = server.State;

            // EG MsgEnterGame{room_type}, IVE MsgInviteEnter{tarID, roomType} -> seat or viewer.
            CommandHandler enter = (conn, frame) =>
            {
                // IVE's other body, MsgInt64{inviter}, is the invitee's answer before its MsgInviteEnter.
                if (frame.Name == "IVE" && !frame.Read<MsgInviteEnter>().roomTypeSpecified)
                    return;
                string roomType = frame.Name == "EG" ? frame.Read<MsgEnterGame>().room_type : frame.Read<MsgInviteEnter>().roomType;
                List<int> chips;
                if (roomType == null || !RoomChips.TryGetValue(roomType, out chips))
                {
                    conn.SendError(TErrorType.TEC_NO_ROOMID);
                    return;
                }
                // A tournament room: its window and entry fee (Challenge.cs).
                if (!Challenge.Enter(server, conn, roomType))
                    return;
                Player player = conn.Player;
                BlackJackTable old = state.TableOf(player);
                if (old != null)
                    old.Leave(player);
                BlackJackTable room;
                if (!state.Tables.TryGetValue(roomType, out room))
                {
                    room = new BlackJackTable(server, roomType, chips);
                    state.Tables.Add(roomType, room);
                }
                room.Enter(player);
            };
            server.AddCommand("EG", Need.Role, enter);
            server.AddCommand("IVE", Need.Role, enter);

            // LR -> LR MsgInt64(pid) to the table.
            server.AddCommand("LR", Need.Role, (conn, frame) =>
            {
                BlackJackTable room = state.TableOf(conn.Player);
                if (room != null)
                    room.Leave(conn.Player);
            });

            // BJ_P MsgInt32{chip} -> BJ_P MsgAddPourRes to the table.
            server.AddCommand("BJ_P", Need.Role, (conn, frame) =>
            {
                int chip = (int)frame.Read<MsgInt32>().id;
                BlackJackTable room;
                TableSeat seat = Pouring(state, conn.Player, out room);
                if (seat == null)
                    return;
                MsgPour one = new MsgPour();
                one.pour = (uint)chip;
                one.num = 1;
                List<MsgPour> after = new List<MsgPour>(seat.Pours);
                after.Add(one);
                if (room.CanBet(conn, conn.Player, after))
                    room.PutChip(seat, chip);
            });

            // BJ_RP MsgBlackJackPourList -> BJ_RP MsgBlackjackPlayerInfo to the table.
            server.AddCommand("BJ_RP", Need.Role, (conn, frame) =>
            {
                List<MsgPour> pours = frame.Read<MsgBlackJackPourList>().pour_list;
                BlackJackTable room;
                TableSeat seat = Pouring(state, conn.Player, out room);
                if (seat != null && room.CanBet(conn, conn.Player, pours))
                    room.SetBets(seat, pours);
            });

            // BJ_CL -> BJ_PI with no chips to the table.
            server.AddCommand("BJ_CL", Need.Role, (conn, frame) =>
            {
                BlackJackTable room;
                TableSeat seat = Pouring(state, conn.Player, out room);
                if (seat != null)
                    room.ClearBets(seat);
            });

            // The turn's actions: BJ_AC MsgBool{first hand}, BJ_STD, BJ_DB (MsgBool), BJ_SC.
            server.AddCommand("BJ_AC", Need.Role, (conn, frame) =>
            {
                BlackJackTable room;
                TableSeat seat = Playing(state, conn.Player, out room);
                if (seat != null)
                    room.Hit(seat);
            });
            server.AddCommand("BJ_STD", Need.Role, (conn, frame) =>
            {
                BlackJackTable room;
                TableSeat seat = Playing(state, conn.Player, out room);
                if (seat != null)
                    room.Stand(seat);
            });
            server.AddCommand("BJ_DB", Need.Role, (conn, frame) =>
            {
                BlackJackTable room;
                TableSeat seat = Playing(state, conn.Player, out room);
                if (seat != null && seat.Active.Count == 2 && Afford(conn, seat, seat.Bet))
                    room.DoubleDown(seat);
            });
            server.AddCommand("BJ_SC", Need.Role, (conn, frame) =>
            {
                BlackJackTable room;
                TableSeat seat = Playing(state, conn.Player, out room);
                if (seat != null && seat.Split == null && seat.Hand.Count == 2
                    && Points(seat.Hand[0]) == Points(seat.Hand[1]) && Afford(conn, seat, seat.Bet))
                    room.SplitPair(seat);
            });

            // BJ_BS / BJ_BSC: take or skip insurance while the dealer's ace is up.
            CommandHandler insure = (conn, frame) =>
            {
                BlackJackTable room = state.TableOf(conn.Player);
                TableSeat seat = room == null ? null : room.SeatOf(conn.Player);
                if (seat == null || room.RoomState != TBlackJackState.BLACKJACKSTATE_DISTRIBUTE || !seat.InRound || seat.InsuranceAnswered)
                    return;
                bool take = frame.Name == "BJ_BS";
                if (take && !Afford(conn, seat, seat.Bet))
                    return;
                room.Insure(seat, take);
            };
            server.AddCommand("BJ_BS", Need.Role, insure);
            server.AddCommand("BJ_BSC", Need.Role, insure);

            // BJ_Tip MsgTip{src, dec, tip type} -> BJ_Tip MsgTip{src, dec, coins} to both and their table,
            // then SPLY to both.
            server.AddCommand("BJ_Tip", Need.Role, (conn, frame) =>
            {
                MsgTip msg = frame.Read<MsgTip>();
                Player src = conn.Player;
                Player dec;
                long coins;
                if (!state.Players.TryGetValue(msg.dec_pid, out dec) || dec == src || !Tips.TryGetValue((int)msg.tip_type, out coins))
                    return;
                BlackJackTable room = state.TableOf(src);
                TableSeat seat = room == null ? null : room.SeatOf(src);
                if (src.Money - (seat == null ? 0 : seat.Committed) < coins)
                {
                    conn.SendError(TErrorType.TEC_MONEY_NOT_ENOUGH, src.Money);
                    return;
                }
                src.Money -= coins;
                dec.Money += coins;
                MsgTip tip = new MsgTip();
                tip.src_pid = src.Pid;
                tip.dec_pid = dec.Pid;
                tip.tip_type = (uint)coins;
                List<Player> told = room == null ? new List<Player>() : room.Everyone();
                foreach (Player player in new[] { src, dec })
                {
                    if (!told.Contains(player))
                        told.Add(player);
                }
                BlackJackTable.Send(server, told, "BJ_Tip", tip);
                server.PushPlayer(src);
                server.PushPlayer(dec);
            });

            state.StartTables();
        }

        private static TableSeat Pouring(State state, Player player, out BlackJackTable room)
        {
            room = state.TableOf(player);
            if (room == null || room.RoomState != TBlackJackState.BLACKJACKSTATE_POUR)
                return null;
            return room.SeatOf(player);
        }

        private static TableSeat Playing(State state, Player player, out BlackJackTable room)
        {
            room = state.TableOf(player);
            return room == null ? null : room.Playing(player);
        }

        /// <summary>
        /// Whether the player's coins cover one more bet of this size on top of the stake.
        /// </summary>
        private static bool Afford(Connection conn, TableSeat seat, long more)
        {
            if (seat.Committed + more <= seat.Coins)
                return true;
            conn.SendError(TErrorType.TEC_MONEY_NOT_ENOUGH, seat.Player.Money);
            return false;
        }

        /// <summary>
        /// Six decks in random order.
        /// </summary>
        public static List<MsgBlackJackCard> ShuffledShoe()
        {
            List<MsgBlackJackCard> shoe = new List<MsgBlackJackCard>();
            for (int deck = 0; deck < Decks; deck++)
            {
                for (int suit = 1; suit <= 4; suit++)
                {
                    for (uint rank = 1; rank <= 13; rank++)
                        shoe.Add(Card((TCardsType)suit, rank));
                }
            }
            for (int i = shoe.Count - 1; i > 0; i--)
            {
                int j = Random.Shared.Next(i + 1);
                MsgBlackJackCard swap = shoe[i];
                shoe[i] = shoe[j];
                shoe[j] = swap;
            }
            return shoe;
        }

        public static MsgBlackJackCard Card(TCardsType suit, uint rank)
        {
            MsgBlackJackCard card = new MsgBlackJackCard();
            card.suit = suit;
            card.index = rank;
            return card;
        }

        public static int Points(MsgBlackJackCard card)
        {
            return card.index >= 10 ? 10 : (int)card.index;
        }

        /// <summary>
        /// The hand's points, aces 11 while that keeps it at 21 or under, else 1.
        /// </summary>
        public static int Value(List<MsgBlackJackCard> hand)
        {
            int sum = 0;
            int aces = 0;
            foreach (MsgBlackJackCard card in hand)
            {
                sum += card.index == 1 ? 11 : Points(card);
                if (card.index == 1)
                    aces++;
            }
            for (; sum > 21 && aces > 0; aces--)
                sum -= 10;
            return sum;
        }

        public static bool IsBlackJack(List<MsgBlackJackCard> hand)
        {
            return hand.Count == 2 && Value(hand) == 21;
        }

        /// <summary>
        /// What the seat wins (or loses, negative) against the dealer's hand: a natural blackjack
        /// pays 3 to 2, a won hand 1 to 1 (a doubled hand on twice the bet), insurance 2 to 1 on
        /// the dealer's blackjack.
        /// </summary>
        public static long Net(TableSeat seat, List<MsgBlackJackCard> dealer)
        {
            long bet = seat.Bet;
            bool dealerBlackJack = IsBlackJack(dealer);
            long net = 0;
            if (seat.Insured)
                net += dealerBlackJack ? 2 * bet : -bet;
            bool natural = seat.Split == null && IsBlackJack(seat.Hand);
            if (natural)
                return net + (dealerBlackJack ? 0 : bet * 3 / 2);
            net += HandNet(seat.Hand, seat.HandDouble ? 2 * bet : bet, dealer, dealerBlackJack);
            if (seat.Split != null)
                net += HandNet(seat.Split, seat.SplitDouble ? 2 * bet : bet, dealer, dealerBlackJack);
            return net;
        }

        private static long HandNet(List<MsgBlackJackCard> hand, long stake, List<MsgBlackJackCard> dealer, bool dealerBlackJack)
        {
            int points = Value(hand);
            int dealerPoints = Value(dealer);
            if (points > 21 || dealerBlackJack)
                return -stake;
            if (dealerPoints > 21 || points > dealerPoints)
                return stake;
            return points == dealerPoints ? 0 : -stake;
        }

        private static void LoadConfig()
        {
            RoomChips.Clear();
            Tips.Clear();
            XmlDocument blackJack = Fortune.ConfigFile("GameBlackJack");
            foreach (XmlNode child in blackJack.DocumentElement.ChildNodes)
            {
                XmlElement node = child as XmlElement;
                if (node == null)
                    continue;
                if (node.Name == "blackjack_state_wait")
                {
                    WaitPour = int.Parse(node.GetAttribute("wait_pour"));
                    WaitDetermine = int.Parse(node.GetAttribute("wait_determine"));
                    WaitInsurance = int.Parse(node.GetAttribute("wait_player_action"));
                    WaitFinish = int.Parse(node.GetAttribute("wait_finish"));
                }
                else if (node.Name == "blackjack_max_bet_rate")
                    MaxBetRate = int.Parse(node.GetAttribute("rate"));
                else if (node.Name == "blackjack_coin_val")
                {
                    List<int> chips = new List<int>();
                    for (int i = 1; i <= 4; i++)
                        chips.Add(int.Parse(node.GetAttribute("coin_" + i)));
                    RoomChips[node.GetAttribute("room_type")] = chips;
                }
            }
            XmlDocument game = Fortune.GameConfig;
            foreach (XmlElement node in game.DocumentElement.GetElementsByTagName("tips"))
                Tips[int.Parse(node.GetAttribute("type"))] = long.Parse(node.GetAttribute("money"));
        }
    }
}
