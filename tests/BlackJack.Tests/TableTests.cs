/*
 * Tests the blackjack table in two ways. Whole rounds are played through the client UI against the
 * game server, using a set shoe and a stopped server clock. The client-side rules for hand value,
 * blackjack, split, the insurance offer, the shuffle and seat coins are checked on
 * BlackJack.Player and Deck directly. FixTable is called before EnterTable in each round test, and
 * Advance then moves the stopped clock and calls TickTables to pass the dealer and round-end
 * phases. Other players are RawClient connections that join BJ_C0 and send protocol messages by
 * name.
 */
extern alias server;
using System;
using System.Collections.Generic;
using BlackJack;
using Player;
using SolnoVia;
using UnityEngine;
using Xunit;
using ServerTable = server::GameServer.Table;
using ServerState = server::GameServer.State;

namespace BlackJack.Tests
{
    public class TableTests
    {
        /// <summary>
        /// Root of the table screen; every UI path in these tests is relative to it.
        /// </summary>
        const string Ui = "MainGameUI/";

        static MsgBlackJackCard Card(string text)
        {
            // "10H": rank (A, 2..10, J, Q, K), then suit H, C, S or D.
            string rank = text.Substring(0, text.Length - 1);
            // Example: "10H" gives rank "10" and index 10; "KD" gives 13; A counts as 1. Any other
            // text goes to uint.Parse, which throws on non-numbers.
            uint index = rank == "A" ? 1u : rank == "J" ? 11u : rank == "Q" ? 12u : rank == "K" ? 13u : uint.Parse(rank);
            MsgBlackJackCard card = new MsgBlackJackCard();
            // Suit letters map by their position in "HCSD" plus one: H=1, C=2, S=3, D=4, cast to
            // TCardsType.
            card.suit = (TCardsType)("HCSD".IndexOf(text[text.Length - 1]) + 1);
            card.index = index;
            return card;
        }

        static List<MsgBlackJackCard> Cards(string text)
        {
            // Cards are separated by single spaces, so "5H 6S" gives two cards.
            return new List<MsgBlackJackCard>(Array.ConvertAll(text.Split(' '), Card));
        }

        /// <summary>
        /// Stops the server clock, and deals every round from this shoe (player's first card,
        /// dealer's up card, player's second, dealer's hole card, then the draws).
        /// </summary>
        static void FixTable(GameHarness game, string shoe)
        {
            ServerState state = game.Server.State;
            // The lock keeps the server from reading Clock or NewShoe while they are swapped.
            lock (state.Sync)
            {
                DateTime now = state.Clock();
                // The current time is captured once, so the clock stands still and no betting or
                // turn deadline passes until Advance.
                state.Clock = () => now;
                // NewShoe builds a fresh list from the string on each call, so every round starts
                // from the same cards.
                state.NewShoe = () => ConvertShoe(shoe);
            }
        }

        static List<server::SolnoVia.MsgBlackJackCard> ConvertShoe(string shoe)
        {
            List<server::SolnoVia.MsgBlackJackCard> cards = new List<server::SolnoVia.MsgBlackJackCard>();
            foreach (MsgBlackJackCard card in Cards(shoe))
                cards.Add(ServerTable.Card((server::SolnoVia.TCardsType)card.suit, card.index));
            return cards;
        }

        static void Advance(GameHarness game, int seconds)
        {
            ServerState state = game.Server.State;
            lock (state.Sync)
            {
                // The new time is captured in a local, so the lambda keeps returning it.
                DateTime at = state.Clock().AddSeconds(seconds);
                state.Clock = () => at;
            }
            // TickTables runs outside the lock, letting the tables act on any deadlines reached by
            // the new time.
            state.TickTables();
        }

        /// <summary>
        /// Picks the room as the room list does and loads the table.
        /// </summary>
        internal static void EnterTable(GameHarness game, string roomType)
        {
            // The same steps the room list takes: store the room type, load the scene, then wait
            // for the bet panel.
            ModuleManager.Instance.GetModule<PlayerDataModule>().SetGameRoomIndex(roomType);
            Game.Instance.CreateScene("jiuguan", typeof(GameScene));
            Assert.True(game.Until(() => Host.Find(Ui + "BetPanel") != null), Host.Show());
        }

        static void BetAHundred(GameHarness game)
        {
            // Chip 2 is worth 100 at BJ_C0; the test waits for the bet label before pressing
            // Confirm.
            Host.Click(Ui + "BetPanel/BtnChip2");
            Assert.True(game.Until(() => game.Label(Ui + "Seat0/LblBet0") == "Bet 100"), Host.Show());
            Host.Click(Ui + "BetPanel/BtnConfirm");
        }

        bool Shown(string path)
        {
            return Host.Find(Ui + path) != null;
        }

        /// <summary>
        /// Another player at the game's table, speaking the protocol.
        /// </summary>
        static RawClient Join(GameHarness game, string name)
        {
            // The protocol client joins BJ_C0 with EG and waits for BJ_GI, so it is at the table
            // when Join returns.
            RawClient raw = new RawClient(game.Server, name.ToLower(), name);
            raw.Send("EG", SocialTests.Room("BJ_C0"));
            raw.Wait("BJ_GI");
            return raw;
        }

        [Fact]
        public void OneDoubledHandFromBetToSettlementPaysWhatTheCardsSay()
        {
            using (GameHarness game = new GameHarness())
            {
                game.StartInLobby();
                long before = game.Me.Money;
                // Me 5H 6S (11), dealer 10C up and 7D; the double draws 10H: 21 against 17.
                FixTable(game, "5H 10C 6S 7D 10H");
                EnterTable(game, "BJ_C0");
                Assert.Equal("50", game.Label(Ui + "BetPanel/BtnChip1/LblChip1"));

                // Two chips clicked without a pause are both bet.
                Host.Click(Ui + "BetPanel/BtnChip1");
                Host.Click(Ui + "BetPanel/BtnChip1");
                Assert.True(game.Until(() => game.Label(Ui + "Seat0/LblBet0") == "Bet 100"), Host.Show());
                // The stake leaves the seat's coins at once: before − 100.
                Assert.Equal((before - 100).ToString(), game.Label(Ui + "Seat0/LblCoin0"));
                Host.Click(Ui + "BetPanel/BtnConfirm");

                // The only bet is confirmed: the cards are dealt at once and the turn is mine.
                Assert.True(game.Until(() => Shown("ActionPanel/BtnDouble")), Host.Show());
                Assert.Equal("5H 6S", game.Label(Ui + "Seat0/LblCards0"));
                Assert.Equal("11", game.Label(Ui + "Seat0/LblValue0"));
                Assert.Equal("10C ??", game.Label(Ui + "Dealer/LblDealerCards"));
                // 5 and 6 are no pair and the dealer's 10 is no ace, so neither split nor
                // insurance is offered.
                Assert.False(Shown("ActionPanel/BtnSplit"));
                Assert.False(Shown("InsurancePanel"));

                // Doubling raises the stake to 200, draws one card and ends the turn.
                Host.Click(Ui + "ActionPanel/BtnDouble");
                Assert.True(game.Until(() => game.Label(Ui + "LblState") == "DEALER PLAYS"), Host.Show());
                Assert.Equal("5H 6S 10H", game.Label(Ui + "Seat0/LblCards0"));
                Assert.Equal("21", game.Label(Ui + "Seat0/LblValue0"));
                Assert.Equal("10C 7D", game.Label(Ui + "Dealer/LblDealerCards"));
                Assert.Equal("17", game.Label(Ui + "Dealer/LblDealerValue"));
                Assert.False(Shown("ActionPanel"));

                // Three seconds pass the dealer-plays phase; 21 beats 17, and the doubled 200 is
                // won.
                Advance(game, 3);
                Assert.True(game.Until(() => game.Label(Ui + "LblState") == "ROUND OVER"), Host.Show());
                Assert.Equal(before + 200, game.Me.Money);
                Assert.Equal("WIN +200", game.Label(Ui + "Seat0/LblResult0"));
                Assert.Equal((before + 200).ToString(), game.Label(Ui + "Seat0/LblCoin0"));

                // The next round opens betting again once the end is shown.
                Advance(game, 5);
                Assert.True(game.Until(() => Shown("BetPanel/BtnChip0")), Host.Show());
                Assert.Equal(string.Empty, game.Label(Ui + "Seat0/LblCards0"));
            }
        }

        [Fact]
        public void AfterAnotherPlayerLeavesThePlayerStillBets()
        {
            using (GameHarness game = new GameHarness())
            {
                game.StartInLobby();
                EnterTable(game, "BJ_C0");
                using (RawClient bob = Join(game, "Bob"))
                {
                    Assert.True(game.Until(() => game.Label(Ui + "Seat1/LblName1") == "Bob"), Host.Show());
                    // LR is the leave message; the test waits for the seat to go before betting.
                    bob.Send("LR");
                    Assert.True(game.Until(() => !Shown("Seat1")), Host.Show());
                    BetAHundred(game);
                }
            }
        }

        [Fact]
        public void WithTwoPlayersAnEarlyConfirmWaitsForTheOtherPlayersBet()
        {
            using (GameHarness game = new GameHarness())
            {
                game.StartInLobby();
                // Me 5H 6S, Bob 9C 8D, dealer 10C 7D; the clock stands, so no deadline deals.
                FixTable(game, "5H 9C 10C 6S 8D 7D");
                EnterTable(game, "BJ_C0");
                using (RawClient bob = Join(game, "Bob"))
                {
                    BetAHundred(game);
                    // The other client waits for my bet to be broadcast. The table must still be
                    // in the betting state, because the other player has not bet and the clock
                    // stands still.
                    bob.Wait("BJ_RP");
                    lock (game.Server.State.Sync)
                        Assert.Equal(server::SolnoVia.TBlackJackState.BLACKJACKSTATE_POUR, game.Server.State.TableOf(game.Me).RoomState);

                    // One 100 chip from the other player, after which both hands are dealt.
                    MsgBlackJackPourList bet = new MsgBlackJackPourList();
                    bet.pour_list.Add(new MsgPour { pour = 100, num = 1 });
                    bob.Send("BJ_RP", bet);
                    Assert.True(game.Until(() => game.Label(Ui + "Seat0/LblCards0") == "5H 6S" && game.Label(Ui + "Seat1/LblCards1") == "9C 8D"), Host.Show());
                }
            }
        }

        [Fact]
        public void ASeatedPlayerSeesAViewerComeAndGo()
        {
            using (GameHarness game = new GameHarness())
            {
                game.StartInLobby();
                EnterTable(game, "BJ_C0");
                List<RawClient> others = new List<RawClient>();
                try
                {
                    // Four more seats fill the table's five; the fifth newcomer views.
                    foreach (string name in new[] { "Ann", "Bob", "Cid", "Dee", "Eve" })
                        others.Add(Join(game, name));
                    Assert.True(game.Until(() => game.Label(Ui + "LblViewers") == "Viewers: 1 (Eve)"), Host.Show());
                    // The viewer leaving drops the count to zero.
                    others[4].Send("LR");
                    Assert.True(game.Until(() => game.Label(Ui + "LblViewers") == "Viewers: 0"), Host.Show());
                }
                finally
                {
                    // Each connection is disposed even when a wait fails.
                    others.ForEach(o => o.Dispose());
                }
            }
        }

        [Fact]
        public void InsuranceOnTheDealersAcePaysTwoToOneWhenTheDealerHasBlackJack()
        {
            using (GameHarness game = new GameHarness())
            {
                game.StartInLobby();
                long before = game.Me.Money;
                // Me 10H 9S, dealer AC up and KD: blackjack, checked once insurance is answered.
                FixTable(game, "10H AC 9S KD");
                EnterTable(game, "BJ_C0");
                BetAHundred(game);

                Assert.True(game.Until(() => Shown("InsurancePanel/BtnInsurance")), Host.Show());
                Assert.False(Shown("ActionPanel"));
                Host.Click(Ui + "InsurancePanel/BtnInsurance");

                // No turns: the dealer's blackjack settles the round; the bet is lost, insurance
                // pays twice its stake (the bet).
                Assert.True(game.Until(() => game.Label(Ui + "LblState") == "DEALER PLAYS"), Host.Show());
                Assert.Equal("AC KD", game.Label(Ui + "Dealer/LblDealerCards"));
                Advance(game, 3);
                Assert.True(game.Until(() => game.Label(Ui + "LblState") == "ROUND OVER"), Host.Show());
                // The bet of 100 is lost and the insurance pays 2 × 100: −100 + 200 = +100.
                Assert.Equal(before + 100, game.Me.Money);
                Assert.Equal("WIN +100", game.Label(Ui + "Seat0/LblResult0"));
            }
        }

        [Fact]
        public void ASplitPairPlaysTwoHandsEachOnItsOwnBet()
        {
            using (GameHarness game = new GameHarness())
            {
                game.StartInLobby();
                long before = game.Me.Money;
                // Me 8H 8S, dealer 6C 10D; hand one 8H 10S, hand two 8S 9H; the dealer draws 10C.
                FixTable(game, "8H 6C 8S 10D 10S 9H 10C");
                EnterTable(game, "BJ_C0");
                BetAHundred(game);

                Assert.True(game.Until(() => Shown("ActionPanel/BtnSplit")), Host.Show());
                Assert.False(Shown("InsurancePanel"));
                Host.Click(Ui + "ActionPanel/BtnSplit");
                Assert.True(game.Until(() => game.Label(Ui + "Seat0/LblSplitCards0") == "8S"), Host.Show());
                Assert.Equal("8H 10S", game.Label(Ui + "Seat0/LblCards0"));
                // The split adds a second bet of 100, so the label shows Bet 200.
                Assert.Equal("Bet 200", game.Label(Ui + "Seat0/LblBet0"));
                Assert.False(Shown("ActionPanel/BtnSplit"));

                // Standing on hand one moves play to the split hand, which then draws its second
                // card.
                Host.Click(Ui + "ActionPanel/BtnStand");
                Assert.True(game.Until(() => game.Label(Ui + "Seat0/LblSplitCards0") == "8S 9H"), Host.Show());
                Assert.Equal("18 / 17 (split hand)", game.Label(Ui + "Seat0/LblValue0"));
                Host.Click(Ui + "ActionPanel/BtnStand");

                Assert.True(game.Until(() => game.Label(Ui + "LblState") == "DEALER PLAYS"), Host.Show());
                Assert.Equal("6C 10D 10C", game.Label(Ui + "Dealer/LblDealerCards"));
                Advance(game, 3);
                Assert.True(game.Until(() => game.Label(Ui + "LblState") == "ROUND OVER"), Host.Show());
                // Both hands beat the busted dealer, 100 each: before + 200.
                Assert.Equal(before + 200, game.Me.Money);
            }
        }

        [Fact]
        public void ABetOverTheTableLimitOrTheCoinsIsRefusedBeforeItIsSent()
        {
            using (GameHarness game = new GameHarness())
            {
                game.StartInLobby();
                List<string> messages = new List<string>();
                // Board messages are collected in order, to check which refusal each click
                // produced.
                MessageController.Instance.AddNotification("board_message", n => messages.Add((string)n.Content));
                lock (game.Server.State.Sync)
                    game.Me.Money = 15;
                // The room's maximum is its smallest chip (10) times the rate: 20.
                BlackJackModule.BJBetRate = 2;
                FixTable(game, "5H 10C 6S 7D");
                EnterTable(game, "BJ_C0");

                // The first chip of 10 fits within both the 15 coins and the limit of 20.
                Host.Click(Ui + "BetPanel/BtnChip0");
                Assert.True(game.Until(() => game.Label(Ui + "Seat0/LblBet0") == "Bet 10"), Host.Show());
                // A second 10 needs 20 coins, but only 5 remain free, giving Not Enough Coins. A
                // 50 chip would then make 60, over the limit of 20, giving Over The Table Limit.
                Host.Click(Ui + "BetPanel/BtnChip0");
                Host.Click(Ui + "BetPanel/BtnChip1");
                game.Until(() => false, 0.5);

                Assert.Equal(new[] { "Not Enough Coins", "Over The Table Limit" }, messages);
                Assert.Equal("Bet 10", game.Label(Ui + "Seat0/LblBet0"));
                // The server seat still holds 10, so neither refused chip reached it.
                Assert.Equal(10, game.Server.State.TableOf(game.Me).SeatOf(game.Me).Bet);
            }
        }

        // A seat with a bet of 100.
        static MsgBlackjackPlayerInfo Seated(long money, string cards)
        {
            // Seat info with the given balance and cards; money is the server balance, and it
            // includes the 100 staked.
            MsgBlackjackPlayerInfo info = new MsgBlackjackPlayerInfo();
            info.player_base = new MsgPlayerInfo();
            info.player_base.money = money;
            MsgPour pour = new MsgPour();
            pour.pour = 100;
            pour.num = 1;
            info.pour.Add(pour);
            info.hand_cards.AddRange(Cards(cards));
            return info;
        }

        static BlackJack.Player Seated(string cards)
        {
            // Money 0, with the flags true and false that the seated tests use.
            return new BlackJack.Player(Seated(0, cards), true, false);
        }

        [Theory]
        [InlineData("A 9", 20)]
        [InlineData("A A 9", 21)]
        [InlineData("A K 5", 16)]
        [InlineData("K Q 5", 25)]
        public void HandValueCountsAcesAsOneOrElevenAndPastTwentyOneIsBust(string ranks, int value)
        {
            // Each rank gets suit S, so "A A 9" becomes "AS AS 9S". An ace counts 11 unless that
            // passes 21: A A 9 = 11+1+9 = 21, A K 5 = 1+10+5 = 16, and K Q 5 = 25 stays over 21.
            BlackJack.Player player = Seated(string.Join(" ", Array.ConvertAll(ranks.Split(' '), r => r + "S")));

            Assert.Equal(value, player.GetSumOfHand(player.CurCards));
        }

        [Theory]
        [InlineData("AS KH", true)]
        [InlineData("QD AC", true)]
        [InlineData("5S 6H QC", false)]
        [InlineData("AS 5H 5C", false)]
        public void BlackJackIsAnAceAndATenPointCardAsTheFirstTwoCards(string cards, bool blackJack)
        {
            BlackJack.Player player = Seated(cards);

            // CheckBlackJack sets CardType, which is read afterwards; "AS 5H 5C" reaches 21 with
            // three cards and so is not blackjack.
            player.CheckBlackJack();

            Assert.Equal(blackJack, player.CardType == EnumCardType.EnumBlackJack);
        }

        [Theory]
        [InlineData("8S 8H", true)]
        [InlineData("8S 9H", false)]
        [InlineData("8S 8H 8C", false)]
        public void OnlyAPairOfTwoCardsMaySplit(string cards, bool canSplit)
        {
            // A split needs exactly two cards of the same rank; three eights do not qualify.
            Assert.Equal(canSplit, Seated(cards).IsCanSplit());
        }

        [Fact]
        public void InsuranceIsOfferedOnlyOnTheDealersAceShowing()
        {
            MsgBlackjackPlayerInfo info = new MsgBlackjackPlayerInfo();
            info.hand_cards.AddRange(Cards("AS 7H"));
            // When built with false as the second argument, the first card counts as the one
            // showing: AS first brings the offer, and 7H first does not.
            BlackJack.Player aceUp = new BlackJack.Player(info, false, false);
            info.hand_cards.Reverse();
            BlackJack.Player aceDown = new BlackJack.Player(info, false, false);

            Assert.True(aceUp.IsCanSurrender());
            Assert.False(aceDown.IsCanSurrender());
            // A player's own ace is no offer of insurance.
            Assert.False(Seated("AS 7H").IsCanSurrender());
        }

        class ThreeCards : Deck
        {
            public ThreeCards()
            {
                // Three spades, Ace, Two and Three, set directly into the deck's card list.
                cards = new List<Card>();
                foreach (FaceValue face in new[] { FaceValue.Ace, FaceValue.Two, FaceValue.Three })
                    cards.Add(new Card(TCardsType.CardsSpade, face, true));
            }

            public string Order
            {
                // The three FaceValue numbers joined in deck order; each of the 3! = 6 orders
                // gives a different string.
                get { return "" + (int)this[0].FaceVal + (int)this[1].FaceVal + (int)this[2].FaceVal; }
            }
        }

        [Fact]
        public void AShuffleMakesEveryOrderOfTheCardsAlike()
        {
            Dictionary<string, int> seen = new Dictionary<string, int>();
            // 60,000 shuffles over 6 orders expect 10,000 each. The standard deviation is about
            // √(60,000 × 1/6 × 5/6) ≈ 91, so the accepted 9,400–10,600 spans more than six
            // deviations on each side.
            for (int i = 0; i < 60000; i++)
            {
                ThreeCards deck = new ThreeCards();
                deck.Shuffle();
                int n;
                seen.TryGetValue(deck.Order, out n);
                seen[deck.Order] = n + 1;
            }
            Assert.Equal(6, seen.Count);
            Assert.All(seen.Values, n => Assert.InRange(n, 9400, 10600));
        }

        [Fact]
        public void APlayerSeatedWithABetShowsItsFreeChipsIsSettledOnThemAndBustsPast21()
        {
            // The server's balance holds the 100 staked.
            BlackJack.Player player = new BlackJack.Player(Seated(1000, "10H 6C"), true, false);
            // The balance of 1,000 less the 100 staked leaves 900 free chips.
            Assert.Equal(900, player.Coin);
            Assert.False(player.HasBust());

            // The end update reports a balance of 1,100, and the win of 100 comes from it, even
            // though the cards 10+6+9 = 25 are a bust.
            player.EndStateUpdatePlayer(Seated(1100, "10H 6C 9S"), true, false);
            Assert.Equal(EnumWinType.EnumWIn, player.WinType);
            Assert.Equal(100, player.WinCoin);
            Assert.Equal(1100, player.Coin);
            Assert.True(player.HasBust());
        }
    }
}
