/*
 * Drives the game's lobby through a GameHarness connected to an in-process server and checks that
 * balances, labels and server-side player fields agree after fortune-wheel spins, the rank list,
 * the timed reward and ad rewards. The server assembly is reached through the extern alias, and
 * its Player type is renamed ServerPlayer here. Each test builds its harness with Start, which
 * pins the server clock before the lobby opens, and disposes it at the end. Time moves only
 * through SetClock, which advances m_Now, swaps the server clock and waits until the game has
 * taken the new time. Server player fields are changed only while holding State.Sync.
 */
extern alias server;
using System;
using Player;
using UnityEngine;
using Xunit;
using Ads = server::GameServer.Ads;
using ServerPlayer = server::GameServer.Player;

namespace BlackJack.Tests
{
    /// <summary>
    /// The lobby's coin sources that trade with the server: the fortune wheel, the money rank, the
    /// timed reward and ad rewards. The server's clock is held still and moved by the test.
    /// </summary>
    public class FortuneTests
    {
        /// <summary>
        /// Label of the lobby's message bar, where server refusals such as "Not Enough Coins" and
        /// "Can Not Get Reward" appear.
        /// </summary>
        const string Board = "Game/BoradMessageUI/lblText";

        // The last noon (UTC) gone by: a few minutes' moves stay within one server day, and the game's
        // login timer, set on the wall clock, does not fire on a server time ahead of it.
        DateTime m_Now = DateTime.UtcNow.Date.AddHours(DateTime.UtcNow.Hour < 12 ? -12 : 12);

        GameHarness Start()
        {
            GameHarness game = new GameHarness();
            // Copied to a local so the clock keeps this moment; a lambda reading m_Now directly
            // would follow every later change to the field.
            DateTime now = m_Now;
            game.Server.State.Clock = () => now;
            // The clock is set before the lobby starts, so the login already sees the pinned time.
            game.StartInLobby();
            return game;
        }

        /// <summary>
        /// Moves the server's clock and tells the game (SyncTime), as the server does each minute.
        /// </summary>
        void SetClock(GameHarness game, double seconds)
        {
            m_Now = m_Now.AddSeconds(seconds);
            // A fresh local on each call, for the same reason as in Start: the clock must return
            // the value set here, not whatever m_Now becomes later.
            DateTime now = m_Now;
            // Swapped under the server's Sync lock, like every other change this file makes to
            // server state.
            lock (game.Server.State.Sync)
                game.Server.State.Clock = () => now;
            long at = game.Server.State.Now;
            game.Server.PushTime();
            // Waits until the game's server time reaches the pushed value, so the next click is
            // judged against the new time.
            Assert.True(game.Until(() => Game.Instance.GetServerTime() >= at));
        }

        static long Money()
        {
            // Reads the game's copy of the balance, not the server's, so the asserts can wait
            // until the game has caught up.
            return Convert.ToInt64(Game.Instance.GameState["roleMoney"]);
        }

        static string Short(long money)
        {
            // The lobby shows money in this short form, so expected labels are built with the same
            // call.
            return ModuleManager.Instance.GetModule<PlayerDataModule>().GetShortMoney(money);
        }

        static void OpenFortune(GameHarness game)
        {
            Host.Click("CasinoMainGUI/BtnFortune");
            // Waits for the spin button to exist; Host.Show() supplies the failure message.
            Assert.True(game.Until(() => Host.Find("FortuneGUI/PanelFortune/BtnSendFortune") != null), Host.Show());
        }

        [Fact]
        public void SpinCollectAndASecondMultiplierSpinTheSameDayIsCharged()
        {
            using (GameHarness game = Start())
            {
                ServerPlayer me = game.Me;
                long money = me.Money;
                OpenFortune(game);
                // In a fresh lobby the multiplier spin is shown as free.
                Assert.True(game.Until(() => game.Label("FortuneGUI/LblRateTime") == "Free Now!"), Host.Show());

                Host.Click("FortuneGUI/PanelFortune/BtnSendFortune");
                // The coin spin closes the spin panel and fills in the coin countdown.
                Assert.True(game.Until(() => Host.Find("FortuneGUI/PanelFortune") == null && game.Label("FortuneGUI/LblFortuneTime") != ""), Host.Show());
                uint coin = me.RouletteMoney;
                // The server keeps the won coin in RouletteMoney, and it must be one of the
                // configured prizes.
                Assert.Contains(coin, game.Server.State.FortuneCoins);

                // The coin wheel turns for 8 s and stops inside the segment GameConfig gives the coin.
                Host.Wait(9);
                FortuneValueDetail segment = PlayerDataModule.FortuneCoinDict[(int)coin];
                float angle = Host.Find("FortuneGUI/TexZhuanpan").transform.localRotation.eulerAngles.z;
                // Allows 2.9 degrees inside each edge, so a segment from 0 to 45 accepts any stop
                // from 2.9 to 42.1.
                Assert.InRange(angle, segment.startAngle + 2.9f, segment.overAngle - 2.9f);

                SetClock(game, 30);
                Host.Click("FortuneGUI/PanelGet/BtnSendRate");
                Assert.True(game.Until(() => game.Label("FortuneGUI/LblRateTime").StartsWith("Next Free Time")), Host.Show());
                // The free multiplier spin leaves the balance unchanged.
                Assert.Equal(money, me.Money);

                // A balance past the 32-bit range buys the paid spin too.
                money = 3000000000L;
                lock (game.Server.State.Sync)
                    me.Money = money;
                // 3,000,000,000 exceeds int.MaxValue (2,147,483,647); the change is pushed so the
                // game shows it before paying.
                game.Server.PushPlayer(me);
                Assert.True(game.Until(() => Money() == money), Host.Show());
                SetClock(game, 30);
                Host.Click("FortuneGUI/PanelGet/BtnSendRate");
                // With a cost of 10,000 this would be 2,999,990,000, kept in a long throughout.
                long charged = money - game.Server.State.FortuneRateCost;
                Assert.True(game.Until(() => Money() == charged && game.Label("CasinoMainGUI/LblMoney") == Short(charged)), Host.Show());
                Assert.Equal(charged, me.Money);
                float rate = me.RouletteRate;
                // The multiplier comes from the server and must be one of its configured rates.
                Assert.Contains(rate, game.Server.State.FortuneRates);

                SetClock(game, 30);
                Host.Click("FortuneGUI/PanelGet/BtnGetReward");
                // The prize is the coin times the multiplier, cut to a whole number: a coin of 500
                // at rate 1.5 gives 750.
                long won = (long)(coin * rate);
                Assert.True(game.Until(() => Money() == charged + won && game.Label("CasinoMainGUI/LblMoney") == Short(charged + won)), Host.Show());
                Assert.Equal(charged + won, me.Money);
                Assert.Equal("+ " + won, game.Label("FortuneGUI/PanelGetTexiao/LblRewardCoins"));
                Assert.Equal(0u, me.RouletteMoney);
                // Collecting clears the server's pending coin and closes the reward panel.
                Assert.Null(Host.Find("FortuneGUI/PanelGet"));
            }
        }

        [Fact]
        public void CoinSpinWaitsForItsCooldownAndThePaidSpinForTheCoins()
        {
            using (GameHarness game = Start())
            {
                ServerPlayer me = game.Me;
                OpenFortune(game);
                Host.Click("FortuneGUI/PanelFortune/BtnSendFortune");
                // Waits until the coin countdown is shown (its text starts with 0).
                Assert.True(game.Until(() => game.Label("FortuneGUI/LblFortuneTime").StartsWith("0")), Host.Show());
                SetClock(game, game.Server.State.FortuneRefreshSeconds - 60);
                // One minute before FortuneRefreshSeconds the spin panel is still closed; with a
                // refresh of 3,600 s the clock has moved 3,540 s here.
                Assert.Null(Host.Find("FortuneGUI/PanelFortune"));
                SetClock(game, 60);
                // The last minute ends the cooldown and empties the countdown.
                Assert.True(game.Until(() => game.Label("FortuneGUI/LblFortuneTime") == ""), Host.Show());
                Host.Click("FortuneGUI/PanelFortune/BtnSendFortune");
                // The server stamps the spin with its current time in seconds.
                Assert.True(game.Until(() => me.RouletteMoneyTime == (uint)game.Server.State.Now), Host.Show());

                // A paid multiplier spin the server finds unpaid resets the game's balance.
                SetClock(game, 30);
                Host.Click("FortuneGUI/PanelGet/BtnSendRate");
                Assert.True(game.Until(() => game.Label("FortuneGUI/LblRateTime").StartsWith("Next Free Time")), Host.Show());
                float rate = me.RouletteRate;
                lock (game.Server.State.Sync)
                    me.Money = 100;
                SetClock(game, 30);
                Host.Click("FortuneGUI/PanelGet/BtnSendRate");
                Assert.True(game.Until(() => game.Label(Board) == "Not Enough Coins"), Host.Show());
                Assert.Equal("100", game.Label("CasinoMainGUI/LblMoney"));
                Assert.Equal(100, me.Money);
                // The refused spin leaves the server's balance and multiplier as they were, and
                // the game takes the server's 100.
                Assert.Equal(rate, me.RouletteRate);

                // The next server day the multiplier spin is free again.
                SetClock(game, 24 * 60 * 60);
                Assert.True(game.Until(() => game.Label("FortuneGUI/LblRateTime") == "Free Now!"), Host.Show());
                Host.Click("FortuneGUI/PanelGet/BtnSendRate");
                // The free spin is stamped with the new server time and charges nothing.
                Assert.True(game.Until(() => me.RouletteRateTime == (uint)game.Server.State.Now), Host.Show());
                Assert.Equal(100, me.Money);
            }
        }

        [Fact]
        public void RankListsThePlayersByCoinsWithThePlayersOwnRank()
        {
            using (GameHarness game = Start())
            {
                ServerPlayer me = game.Me;
                server::GameServer.State state = game.Server.State;
                // Two more players are added, one richer and one poorer than this one.
                lock (state.Sync)
                {
                    ServerPlayer ann = state.GetOrCreateAccount("ann", 0);
                    state.CreateRole(ann, "Ann");
                    ann.Money = 90000;
                    ServerPlayer cid = state.GetOrCreateAccount("cid", 0);
                    state.CreateRole(cid, "Cid");
                    cid.Money = 1000;
                }

                Host.Click("CasinoMainGUI/BtnRank");
                // Rank 2 holds only while the starting balance lies between Cid's 1,000 and Ann's
                // 90,000.
                Assert.True(game.Until(() => game.Label("RankGUI/LblMyRank") == "2"), Host.Show());
                Assert.Equal(me.Money.ToString(), game.Label("RankGUI/LblMyMoney"));
                Transform grid = Host.Find("RankGUI/SVRank/GridRank").transform;
                Assert.Equal(3, grid.childCount);
                string[] names = { "Ann", me.Name, "Cid" };
                // The "#,#" format groups thousands, so 90000 is expected as "90,000".
                string[] coins = { "90,000", me.Money.ToString("#,#"), "1,000" };
                for (int i = 0; i < 3; i++)
                {
                    Transform row = grid.GetChild(i);
                    Assert.Equal(names[i], row.Find("LblName").GetComponent<UILabel>().text);
                    Assert.Equal(coins[i], row.Find("LblMoney").GetComponent<UILabel>().text);
                    // Each row's place is drawn by the sprite Num_Chal_1, _2 or _3 in list order.
                    Assert.Equal("Num_Chal_" + (i + 1), row.Find("GridRank").GetChild(0).GetComponent<UISprite>().spriteName);
                }
            }
        }

        [Fact]
        public void TimedRewardIsRefusedEarlyAndGrantedAfterItsInterval()
        {
            using (GameHarness game = Start())
            {
                ServerPlayer me = game.Me;
                long money = me.Money;
                long coins = game.Server.State.RewardCoins;
                // In a fresh lobby the timed reward is ready.
                Assert.True(game.Until(() => game.Label("CasinoMainGUI/BtnReward/LblRewardTime") == "FREE"), Host.Show());
                Host.Click("CasinoMainGUI/BtnReward");
                Assert.True(game.Until(() => game.Label("CasinoMainGUI/LblMoney") == (money + coins).ToString()), Host.Show());
                // After the claim the button shows a countdown instead of FREE.
                Assert.NotEqual("FREE", game.Label("CasinoMainGUI/BtnReward/LblRewardTime"));

                // A second start forgets the claim; the server refuses and the lobby counts down.
                game.StartInLobby();
                Host.Click("CasinoMainGUI/BtnReward");
                Assert.True(game.Until(() => game.Label(Board) == "Can Not Get Reward"), Host.Show());
                Assert.True(game.Until(() => game.Label("CasinoMainGUI/BtnReward/LblRewardTime") != "FREE"), Host.Show());
                // The refused claim adds nothing on the server.
                Assert.Equal(money + coins, me.Money);

                // Moving the clock by the full interval makes the reward claimable again.
                SetClock(game, game.Server.State.RewardSeconds);
                Assert.True(game.Until(() => game.Label("CasinoMainGUI/BtnReward/LblRewardTime") == "FREE"), Host.Show());
                Host.Click("CasinoMainGUI/BtnReward");
                // Two claims give two rewards: 1,000 plus 2 × 500 would show 2000.
                Assert.True(game.Until(() => game.Label("CasinoMainGUI/LblMoney") == (money + 2 * coins).ToString()), Host.Show());
                Assert.Equal(money + 2 * coins, me.Money);
            }
        }

        [Fact]
        public void AdRewardsAddTheirCoinsAndCountUpToTheDaysAds()
        {
            using (GameHarness game = Start())
            {
                ServerPlayer me = game.Me;
                server::GameServer.State state = game.Server.State;
                long money = me.Money;
                // Each video watched adds AdMoney and raises the game's ADCount by one, up to
                // AdNumber; with 3 ads of 100 coins the balance ends 300 higher.
                for (int i = 1; i <= state.AdNumber; i++)
                {
                    Assert.True(Ads.VideoWatched(game.Server, me));
                    // A local per pass, so the wait compares against this pass's expected balance.
                    long now = money + i * state.AdMoney;
                    Assert.True(game.Until(() => Money() == now && Convert.ToInt32(Game.Instance.GameState["ADCount"]) == i));
                }
                long watched = money + state.AdNumber * state.AdMoney;

                Ads.WallAward(game.Server, me, 700);
                Assert.True(game.Until(() => Money() == watched + 700), Host.Show());
                // The message bar shows the wall award of 700 coins.
                Assert.Equal("+ 700", game.Label("Game/BoradMessageUI/LblRewardCoins"));
            }
        }
    }
}
