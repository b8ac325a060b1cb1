/*
 * Drives the client through the store, purchases, Facebook linking, sharing and tournaments
 * against the game server from the server alias, and asserts on both the client's UI labels and
 * the server's State. Each test builds a GameHarness and starts in the lobby. It changes server
 * state under State.Sync, sends it with PushPlayer or PushTime, clicks UI paths through Host and
 * polls with game.Until until the client shows the result. Helpers find store cells, open the
 * store or a tournament notice, leave a table, set the server clock and build card shoes;
 * LeaveTable is internal, so other test classes in the assembly can reach it.
 */
extern alias server;
using System;
using System.Collections.Generic;
using Player;
using UnityEngine;
using Xunit;
using Store = server::GameServer.Store;

namespace BlackJack.Tests
{
    public class StoreTests
    {
        /// <summary>
        /// Returns the store grid's child at the given zero-based index, or null while the grid is
        /// absent or has no more than index children; OpenStore polls it with 4, so the store
        /// counts as loaded once five cells exist.
        /// </summary>
        static GameObject StoreCell(int index)
        {
            GameObject grid = Host.Find("StoreGUI/m_Grid_StoreItem");
            return grid == null || grid.transform.childCount <= index ? null : grid.transform.GetChild(index).gameObject;
        }

        /// <summary>
        /// Reads the UILabel text at the path under a store cell; the cell and the label must both
        /// exist, so call it only after OpenStore.
        /// </summary>
        static string CellLabel(int index, string path)
        {
            return StoreCell(index).transform.Find(path).GetComponent<UILabel>().text;
        }

        // Opens the store from the lobby HUD and waits for its packs.
        static void OpenStore(GameHarness game)
        {
            Host.Click("CasinoMainGUI/BtnStore");
            // Host.Show() supplies the assertion's message, so a timed-out wait reports the
            // current screen.
            Assert.True(game.Until(() => StoreCell(4) != null), Host.Show());
        }

        [Fact]
        public void StoreShowsAPackWithTheServersBonusTimesTheVipBonusAndTheVipScreenTheLevel()
        {
            using (GameHarness game = new GameHarness())
            {
                game.StartInLobby();
                // Server state is changed only under State.Sync; the bonus and VIP experience
                // reach the client through PushPlayer, and the test waits for roleVipExp to read
                // 60 before it opens the store.
                lock (game.Server.State.Sync)
                {
                    game.Server.State.Shop["coins_tier3"].Bonus = 2;
                    game.Me.VipExp = 60;
                }
                game.Server.PushPlayer(game.Me);
                Assert.True(game.Until(() => Convert.ToDouble(Game.Instance.GameState["roleVipExp"]) == 60));

                OpenStore(game);

                // Packs by weight: coins_tier3 (300,000) is third; VIP 2 gives x1.3.
                Assert.Equal("300,000", CellLabel(2, "PanelOnSale/LblOnSaleOld"));
                // Bonus 2 doubles the base: 300,000 × 2 = 600,000, and the VIP rate gives 600,000
                // × 1.3 = 780,000.
                Assert.Equal("600,000", CellLabel(2, "PanelOnSale/LblOnSaleNew"));
                Assert.Equal("780,000", CellLabel(2, "LblTotalMoney"));
                // The second pack has no bonus set here: 156,000 = 120,000 × 1.3.
                Assert.Equal("156,000", CellLabel(1, "LblTotalMoney"));

                // The store is closed first, so the lobby HUD's VIP button can be clicked.
                Host.Click("StoreGUI/m_Btn_Close");
                Host.Click("CasinoMainGUI/BtnVip");
                Assert.True(game.Until(() => game.Label("CasinoVIPGUI/LblVipLevel") != null), Host.Show());
                Assert.Equal("VIP 2", game.Label("CasinoVIPGUI/LblVipLevel"));
                Assert.Equal("×1.3", game.Label("CasinoVIPGUI/LblVipBonus"));
            }
        }

        [Fact]
        public void APaidBuyIsCreditedOnceAndItsStoredPurchaseDroppedWhenTheServerAnswers()
        {
            using (GameHarness game = new GameHarness())
            {
                game.StartInLobby();
                // The balance before the buy, compared after the server answers.
                long money = game.Me.Money;
                OpenStore(game);
                // One click on the second pack lights its toggle alone and selects it for Buy.
                game.Until(() => false, 0.2);
                Host.Click("StoreGUI/m_Grid_StoreItem/StoreCellGUI(Clone)#2");
                Assert.True(StoreCell(1).GetComponent<UIToggle>().value);
                Assert.False(StoreCell(0).GetComponent<UIToggle>().value);

                // The payment call is set to succeed, and the server marks coins_tier2 paid before
                // Buy is pressed, so the server credits it.
                CymevelSDK.PayNextPurchase = true;
                Store.MarkPaid(game.Server, game.Me, "coins_tier2");
                Host.Click("StoreGUI/m_Btn_Buy");
                // Waits for the client's roleMoney to change, which happens once the server's
                // answer arrives.
                Assert.True(game.Until(() => Convert.ToInt64(Game.Instance.GameState["roleMoney"]) != money));

                Assert.Equal(money + 120000, game.Me.Money);
                Assert.Equal(4.99, game.Me.VipExp);
                // The purchase that was stored locally before paying must be gone after the
                // answer; a leftover row would be sent again at the next start.
                Assert.Empty(db.UnityDBCS.GetInstance().m_google);
            }
        }

        [Fact]
        public void AStoredPurchaseIsCreditedOnlyOnceTheBillingPaidIt()
        {
            using (GameHarness game = new GameHarness())
            {
                game.StartInLobby();
                long money = game.Me.Money;
                // A stored purchase row saved directly, with no payment marked on the server.
                db.GooglePay pay = new db.GooglePay();
                pay.orderId = "order-1";
                pay.sku = "coins_tier1";
                db.UnityDBCS.GetInstance().onSaveGooglePay(pay);

                // A row written by hand, with no payment, is refused and kept.
                game.Server.PushPlayer(game.Me);
                // After PushPlayer the test waits for the refusal's board message; the balance
                // stays unchanged and the row is kept for a later try.
                Assert.True(game.Until(() => game.Label("Game/BoradMessageUI/lblText") == "Not Enough Money"), Host.Show());
                Assert.Equal(money, game.Me.Money);
                Assert.Single(db.UnityDBCS.GetInstance().m_google);

                // Once the billing has paid it, the next start sends it again, and it is credited
                // once.
                Store.MarkPaid(game.Server, game.Me, "coins_tier1");
                // A second StartInLobby restarts the client, which sends the stored row again; the
                // row is dropped once the server accepts it.
                game.StartInLobby();
                Assert.True(game.Until(() => db.UnityDBCS.GetInstance().m_google.Count == 0));
                game.Server.PushPlayer(game.Me);
                // The wait gives any duplicate credit time to arrive before the balance is
                // checked: 20,000 must be added exactly once.
                game.Until(() => false, 0.5);

                Assert.Equal(money + 20000, game.Me.Money);
            }
        }

        [Fact]
        public void AFirstFacebookLinkGrantsItsRewardOnceTakesTheNameAndLaterStartsLogInThroughFacebook()
        {
            using (GameHarness game = new GameHarness())
            {
                game.StartInLobby();
                // The server's Player object is kept, so the test can check that linking reuses
                // the same instance.
                server::GameServer.Player me = game.Me;
                long money = me.Money;
                // The Facebook sign-in is set before Connect is pressed; its id later becomes the
                // account key that FindAccount looks up.
                FB.SignInAs("1001", "John Smith");

                Host.Click("CasinoMainGUI/BtnFaceBook");
                Assert.True(game.Until(() => Host.Find("FaceBookGUI/BtnConnect") != null), Host.Show());
                Host.Click("FaceBookGUI/BtnConnect");
                // The reloaded lobby shows its HUD with the Facebook name and the reward at once.
                Assert.True(game.Until(() => game.Label("CasinoMainGUI/LblName") == "SmithJohn"
                    && game.Label("CasinoMainGUI/LblMoney") == (money + 20000).ToString()), Host.Show());

                // Linking moves the player to channel 10 and files it under the Facebook id as the
                // same Player object.
                Assert.Equal(10u, me.Channel);
                Assert.Equal(money + 20000, me.Money);
                Assert.Same(me, game.Server.State.FindAccount("1001"));

                // StartGame restarts the client. Signing in again with the same id must log into
                // the existing player, without creating a second one or granting the reward again.
                game.StartGame();
                FB.SignInAs("1001", "John Smith");
                Assert.True(game.Until(() => game.Label("CasinoMainGUI/LblName") != null), Host.Show());
                game.Until(() => false, 0.5);

                Assert.True(FB.IsLoggedIn);
                // A single player in State shows that no new account was made.
                Assert.Single(game.Server.State.Players);
                Assert.Equal(money + 20000, me.Money);
                Assert.Equal("SmithJohn", game.Label("CasinoMainGUI/LblName"));
            }
        }

        [Fact]
        public void LinkingAFacebookLoginThatHasItsOwnRoleOffersTheChoiceAndKeepsTheGuestsData()
        {
            using (GameHarness game = new GameHarness())
            {
                game.StartInLobby();
                server::GameServer.Player me = game.Me;
                lock (game.Server.State.Sync)
                {
                    // A separate account, with its own role, under the same Facebook id and
                    // channel 10, so linking meets a conflict and shows PanelBind.
                    server::GameServer.Player other = game.Server.State.GetOrCreateAccount("2002", 10);
                    game.Server.State.CreateRole(other, "Old Facebook");
                    // The guest's money gets a distinct value, so keeping the guest data can be
                    // told apart from taking the old role.
                    me.Money = 1234;
                }
                FB.SignInAs("2002", "Jane Doe");

                Host.Click("CasinoMainGUI/BtnFaceBook");
                Assert.True(game.Until(() => Host.Find("FaceBookGUI/BtnConnect") != null), Host.Show());
                Host.Click("FaceBookGUI/BtnConnect");
                Assert.True(game.Until(() => Host.Find("FaceBookGUI/PanelBind/BtnUseGuestData") != null), Host.Show());
                Host.Click("FaceBookGUI/PanelBind/BtnUseGuestData");

                // The guest keeps its 1,234 and also gets the 20,000 link reward: 21,234.
                Assert.True(game.Until(() => me.Channel == 10 && me.Money == 1234 + 20000), Host.Show());
                Assert.Same(me, game.Server.State.FindAccount("2002"));
                // The client's roleID must equal the guest's Pid, so the client stays on the
                // guest's role.
                Assert.Equal(me.Pid, Convert.ToUInt64(Game.Instance.GameState["roleID"]));
            }
        }

        [Fact]
        public void TheFacebookScreensShareHandsTheConfiguredTextsToTheShareStandIn()
        {
            using (GameHarness game = new GameHarness())
            {
                game.StartInLobby();
                // The expected title, text and link come from the share section of the platform
                // configuration.
                CymevelShareConfig config = PlatformTools.GetIns().cymevelConfig.share;

                Host.Click("CasinoMainGUI/BtnFaceBook");
                Assert.True(game.Until(() => Host.Find("FaceBookGUI/BtnShare") != null), Host.Show());
                Host.Click("FaceBookGUI/BtnShare");
                Assert.True(game.Until(() => game.Label("ShardGUI/mLblText") != null), Host.Show());
                Assert.Equal(config.bindShareDesc, game.Label("ShardGUI/mLblText"));
                Host.Click("ShardGUI/mBtnShare");
                game.Until(() => false, 0.2);

                // The SDK class records exactly one share, carrying the configured title,
                // description and link.
                CymevelSDK.SharedContent shared = Assert.Single(CymevelSDK.Shares);
                Assert.Equal(config.bindShareName, shared.Title);
                Assert.Equal(config.bindShareDesc, shared.Content);
                Assert.Equal(config.bindShareUrl, shared.ContentUrl);
                // The share dialog closes after sharing.
                Assert.Null(Host.Find("ShardGUI"));
            }
        }

        /// <summary>
        /// Path prefix of the room entries in the room list; OpenTournament appends the room type.
        /// </summary>
        const string Rooms = "BlackJackScene/SViewRooms/Grid_Rooms/";

        // Inside BJ_C3's first window, and not ahead of the wall clock: the game's login timer runs
        // on the wall clock and would fire on a server time ahead of it.
        static DateTime LastNoon()
        {
            // Example: at 15:00 UTC this returns today's 12:10; at 09:00 UTC, before 12:10 has
            // passed, it returns yesterday's 12:10, so the server time never runs ahead of the
            // wall clock.
            DateTime noon = DateTime.UtcNow.Date.AddHours(12).AddMinutes(10);
            return noon > DateTime.UtcNow ? noon.AddDays(-1) : noon;
        }

        static void SetClock(GameHarness game, DateTime at)
        {
            // Clock is replaced by a lambda that always returns at, so server time stands still
            // until it is set again; PushTime then sends it to the client.
            lock (game.Server.State.Sync)
                game.Server.State.Clock = () => at;
            game.Server.PushTime();
        }

        // From the lobby or the room list: the tournament room's notice.
        static void OpenTournament(GameHarness game, string roomType)
        {
            // In the lobby the room entry is absent, so the first game is opened to show the room
            // list; when the room list is already showing, this click is skipped.
            if (Host.Find(Rooms + roomType) == null)
                Host.Click("LoginScene/SViewGames/Grid_Games/Game0");
            Assert.True(game.Until(() => Host.Find(Rooms + roomType) != null), Host.Show());
            Host.Click(Rooms + roomType);
            Assert.True(game.Until(() => Host.Find("ChallengePreEnterGUI/BtnGoin") != null), Host.Show());
        }

        internal static void LeaveTable(GameHarness game)
        {
            Host.Click("MainGameUI/BtnOption");
            Assert.True(game.Until(() => Host.Find("OptionGUI/BScriptHome") != null), Host.Show());
            Host.Click("OptionGUI/BScriptHome");
            // Waits for both the client to leave the table screen and the server to drop the
            // player's table, so the next step starts with the player at no table.
            Assert.True(game.Until(() => Host.Find("MainGameUI") == null && game.Server.State.TableOf(game.Me) == null), Host.Show());
        }

        [Fact]
        public void ATournamentEnteredInsideItsWindowChargesTheFeeOnceAndIsRefusedOutsideIt()
        {
            using (GameHarness game = new GameHarness())
            {
                // The clock stands at 12:10 UTC, inside BJ_C3's window, for the entries below.
                DateTime noon = LastNoon();
                SetClock(game, noon);
                game.StartInLobby();
                long money = game.Me.Money;

                OpenTournament(game, "BJ_C3");
                Assert.Equal("1000", game.Label("ChallengePreEnterGUI/PanelNotice/LblCost"));
                Assert.Equal("30 minutes", game.Label("ChallengePreEnterGUI/PanelNotice/LblTime"));
                Host.Click("ChallengePreEnterGUI/BtnGoin");
                Assert.True(game.Until(() => Host.Find("MainGameUI") != null && game.Server.State.TableOf(game.Me) != null), Host.Show());
                // The fee of 1,000 comes off both the client's roleMoney and the server balance,
                // and it goes into the BJ_C3 prize pool.
                Assert.True(game.Until(() => Convert.ToInt64(Game.Instance.GameState["roleMoney"]) == money - 1000));
                Assert.Equal(money - 1000, game.Me.Money);
                Assert.Equal(1000ul, game.Server.State.PrizePools["BJ_C3"]);
                // An entry in the same window the day before is not this day's fee.
                ChallengeModule challenges = ModuleManager.Instance.GetModule<ChallengeModule>();
                // ifHasBeenTakeOffMoney is checked at the current server time and at the same
                // moment 86,400 seconds earlier.
                int now = (int)Game.Instance.GetCurrentServerTime();
                Assert.True(challenges.ifHasBeenTakeOffMoney(now));
                Assert.False(challenges.ifHasBeenTakeOffMoney(now - 24 * 60 * 60));

                // Entering again in the same window must not charge a second time: the money and
                // the pool keep their first values.
                LeaveTable(game);
                OpenTournament(game, "BJ_C3");
                Host.Click("ChallengePreEnterGUI/BtnGoin");
                Assert.True(game.Until(() => Host.Find("MainGameUI") != null && game.Server.State.TableOf(game.Me) != null), Host.Show());
                Assert.Equal(money - 1000, game.Me.Money);
                Assert.Equal(1000ul, game.Server.State.PrizePools["BJ_C3"]);

                LeaveTable(game);
                // Two hours later, at 14:10 UTC, falls outside the window: the notice's button is
                // disabled and a click opens no table.
                SetClock(game, noon.AddHours(2));
                OpenTournament(game, "BJ_C3");
                game.Until(() => false, 0.2);
                Assert.False(Host.Find("ChallengePreEnterGUI/BtnGoin").GetComponent<UIButton>().isEnabled);
                Host.Click("ChallengePreEnterGUI/BtnGoin");
                game.Until(() => false, 0.5);
                Assert.Null(Host.Find("MainGameUI"));

                // The server refuses a table entry outside the window too.
                ModuleManager.Instance.GetModule<PlayerDataModule>().SetGameRoomIndex("BJ_C3");
                Game.Instance.CreateScene("jiuguan", typeof(BlackJack.GameScene));
                game.Until(() => false, 1);
                // No table is created, and no second fee is taken.
                Assert.Null(game.Server.State.TableOf(game.Me));
                Assert.Equal(money - 1000, game.Me.Money);
            }
        }

        static List<server::SolnoVia.MsgBlackJackCard> Shoe(params uint[] ranks)
        {
            // Builds a server shoe of spades with the given ranks; the cards are dealt in the
            // listed order.
            List<server::SolnoVia.MsgBlackJackCard> cards = new List<server::SolnoVia.MsgBlackJackCard>();
            foreach (uint rank in ranks)
                cards.Add(server::GameServer.Table.Card(server::SolnoVia.TCardsType.GAMECARDTYPE_SPADE, rank));
            return cards;
        }

        [Fact]
        public void ATournamentIsPlayedWithItsCoinsAndEndsWithTheRankThePrizeByMailAndAShare()
        {
            using (GameHarness game = new GameHarness())
            {
                DateTime noon = LastNoon();
                SetClock(game, noon);
                lock (game.Server.State.Sync)
                    game.Server.State.NewShoe = () => Shoe(10, 10, 10, 7);
                game.StartInLobby();
                server::GameServer.Player me = game.Me;
                lock (game.Server.State.Sync)
                {
                    me.Channel = 10;
                    me.Flags |= 1;
                }
                game.Server.PushPlayer(me);
                // The expected balance for the rest of the test: the entry fee of 1,000 is its
                // only change, because play uses tournament coins.
                long money = me.Money - 1000;

                OpenTournament(game, "BJ_C3");
                Host.Click("ChallengePreEnterGUI/BtnGoin");
                Assert.True(game.Until(() => Host.Find("MainGameUI/BetPanel/BtnChip2") != null), Host.Show());
                // The seat shows the tournament's 1,000 coins, not the player's balance.
                Assert.True(game.Until(() => game.Label("MainGameUI/Seat0/LblCoin0") == "1000"), Host.Show());

                // 100 on 20 against the dealer's 17: the win goes to the tournament coins.
                Host.Click("MainGameUI/BetPanel/BtnChip2");
                Host.Click("MainGameUI/BetPanel/BtnConfirm");
                Assert.True(game.Until(() => Host.Find("MainGameUI/ActionPanel/BtnStand") != null), Host.Show());
                Host.Click("MainGameUI/ActionPanel/BtnStand");
                // 20 beats 17, so the 100 won lifts the entry's coins from 1,000 to 1,100, and the
                // name label gains the rank #1.
                Assert.True(game.Until(() => game.Server.State.EntryOf(me, "BJ_C3").Coins == 1100
                    && game.Label("MainGameUI/Seat0/LblName0") == me.Name + " #1"), Host.Show());
                Assert.Equal(money, me.Money);

                LeaveTable(game);
                // Settlement runs at 12:35, 25 minutes into the window, after the player has left
                // the table.
                SetClock(game, noon.AddMinutes(25));
                server::GameServer.Challenge.Settle(game.Server);
                Assert.True(game.Until(() => Host.Find("ChallengeShowRankGUI/BtnCollect") != null), Host.Show());

                // No.1 of one: 20,000 and 40% of the 1,000 pool, by mail.
                server::GameServer.Mail prize = Assert.Single(me.Mails);
                // 20,000 plus 40% of 1,000 gives 20,400, and the pool is emptied.
                Assert.Equal(20400u, prize.Reward);
                Assert.Equal(0ul, game.Server.State.PrizePools["BJ_C3"]);
                Assert.Equal("1", ModuleManager.Instance.GetModule<ChallengeModule>().GetShareDetail().sRank);
                Assert.Equal("20400", ModuleManager.Instance.GetModule<ChallengeModule>().GetShareDetail().sMoney);

                Host.Click("ChallengeShowRankGUI/BtnShare");
                Assert.True(game.Until(() => game.Label("ShardGUI/mLblText") != null), Host.Show());
                // The share text built from the player's name, rank and prize.
                string text = me.Name + " finished No.1 in a blackjack tournament and won 20400 coins!";
                Assert.Equal(text, game.Label("ShardGUI/mLblText"));
                Host.Click("ShardGUI/mBtnShare");
                // The share is recorded at once, titled BlackJack Tournament and carrying the same
                // text.
                CymevelSDK.SharedContent shared = Assert.Single(CymevelSDK.Shares);
                Assert.Equal("BlackJack Tournament", shared.Title);
                Assert.Equal(text, shared.Content);

                // Collect lists the prize, and claiming it adds the coins.
                Host.Click("ChallengeShowRankGUI/BtnCollect");
                Assert.True(game.Until(() => Host.Find("MailGUI/TableMail/MailCellGUI/rewardPanel/buttonReward") != null), Host.Show());
                Host.Click("MailGUI/TableMail/MailCellGUI/rewardPanel/buttonReward");
                // The prize reaches Money only when the mail is claimed: money + 20,400.
                Assert.True(game.Until(() => me.Money == money + 20400), Host.Show());
            }
        }
    }
}
