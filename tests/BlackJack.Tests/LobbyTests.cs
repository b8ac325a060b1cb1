/*
 * Drives the lobby through its screens on a running game: the room list and entering a table, the
 * entry-score check, tournament rooms, a scene opened with a screen, the audio options, the help
 * grant, notices and their links, board messages, the first-purchase offer and the debug viewer.
 * Each test starts a GameHarness, reaches the lobby, acts through Host.Click or direct calls, and
 * then waits with game.Until. That method steps frames until its condition holds or its time runs
 * out. Server state is read and changed under game.Server.State.Sync, the same lock that
 * GameHarness.Me takes.
 */
extern alias server;
using System.IO;
using System.Text;
using Player;
using UnityEngine;
using Xunit;

namespace BlackJack.Tests
{
    public class LobbyTests
    {
        /// <summary>
        /// Adds a notice to the server's list. Its image bytes are text naming its link, so a test
        /// can compare a cached file with notice.Image byte for byte.
        /// </summary>
        static server::GameServer.Notice AddNotice(GameHarness game, string open, string image)
        {
            server::GameServer.Notice notice = new server::GameServer.Notice();
            notice.ImageName = image;
            notice.Image = Encoding.UTF8.GetBytes("image of " + open);
            notice.Open = open;
            lock (game.Server.State.Sync)
                game.Server.State.Notices.Add(notice);
            return notice;
        }

        /// <summary>
        /// Returns the table the server has seated this player at, or null while there is none.
        /// </summary>
        static server::GameServer.BlackJackTable TableOf(GameHarness game)
        {
            lock (game.Server.State.Sync)
                return game.Server.State.TableOf(game.Me);
        }

        /// <summary>
        /// Opens the options screen and returns only after its debug button carries a ButtonScript,
        /// plus one more frame.
        /// </summary>
        static void OpenOption(GameHarness game)
        {
            Host.Click("CasinoMainGUI/BtnOption");
            // Its buttons take their handlers when it has loaded, its toggles their groups when they
            // have started, a frame later.
            Assert.True(game.Until(() => Host.Find("OptionGUI/BtnDebug") != null
                && Host.Find("OptionGUI/BtnDebug").GetComponent<ButtonScript>() != null), Host.Show());
            PlayerLoop.Step(Host.FrameTime);
        }

        // Clicks the game and waits for the room list.
        static void OpenRoomList(GameHarness game)
        {
            // Waiting on BJ_C6 rather than on the first room means the grid has been filled at
            // least that far.
            Host.Click("LoginScene/SViewGames/Grid_Games/Game0");
            Assert.True(game.Until(() => Host.Find("BlackJackScene/SViewRooms/Grid_Rooms/BJ_C6") != null), Host.Show());
        }

        /// <summary>
        /// Path prefix of the room cells; each room is a child named by its room type.
        /// </summary>
        const string Rooms = "BlackJackScene/SViewRooms/Grid_Rooms/";

        [Fact]
        public void RoomListShowsTheRoomsAndAClickEntersTheTable()
        {
            using (GameHarness game = new GameHarness())
            {
                game.StartInLobby();
                // Someone else already sits at the tournament room BJ_C4's table.
                using RawClient other = new RawClient(game.Server, "other", "Other");
                lock (game.Server.State.Sync)
                {
                    server::GameServer.State state = game.Server.State;
                    // The table is built with its room's chips from Table.RoomChips and filled on
                    // the server directly, so the room list can learn of it only from the server.
                    server::GameServer.BlackJackTable table = new server::GameServer.BlackJackTable(game.Server, "BJ_C4", server::GameServer.Table.RoomChips["BJ_C4"]);
                    state.Tables.Add("BJ_C4", table);
                    table.Enter(state.Players[other.Pid]);
                }

                OpenRoomList(game);

                // Each room cell shows its minimum and maximum bet in the game's short form, with
                // a line break between them.
                Assert.Equal("MIN BET : 10\nMAX BET : 2K", game.Label(Rooms + "BJ_C0/LblRoomName"));
                Assert.Equal("MIN BET : 1K\nMAX BET : 200K", game.Label(Rooms + "BJ_C2/LblRoomName"));
                // The participant count may arrive after the list is drawn, so it is waited for
                // rather than read at once. BJ_C3, which has no table, shows 0.
                Assert.True(game.Until(() => game.Label(Rooms + "BJ_C4/PanelChallenge/LblParticipant") == "5"), Host.Show());
                Assert.Equal("0", game.Label(Rooms + "BJ_C3/PanelChallenge/LblParticipant"));

                Host.Click(Rooms + "BJ_C1");

                // The server seats the player at the room's table on EG.
                Assert.True(game.Until(() => TableOf(game) != null), Host.Show());
                // RoomType confirms the seat is in the clicked room, and the client must have
                // switched to the table scene.
                Assert.Equal("BJ_C1", TableOf(game).RoomType);
                Assert.IsType<BlackJack.GameScene>(Game.Instance.GetCurScene());
            }
        }

        [Fact]
        public void APlayerShortOfTheRoomsEntryScoreGetsTheCodesMessageAndStays()
        {
            using (GameHarness game = new GameHarness())
            {
                game.StartInLobby();
                // Money is lowered on the server, then pushed. The money label is waited on so
                // that the entry check runs against 1999 on the client.
                lock (game.Server.State.Sync)
                    game.Me.Money = 1999;
                game.Server.PushPlayer(game.Me);
                Assert.True(game.Until(() => game.Label("CasinoMainGUI/LblMoney") == "1999"));
                OpenRoomList(game);

                Host.Click(Rooms + "BJ_C1");
                // A condition that never holds, so this only steps frames for half a second, time
                // enough for any reply or scene change to happen.
                game.Until(() => false, 0.5);

                // The message shows on the board, the server has not seated the player, and the
                // room list is still there.
                Assert.Equal("NOT ENOUGH COINS", game.Label("Game/BoradMessageUI/lblText"));
                Assert.Null(TableOf(game));
                Assert.NotNull(Host.Find(Rooms + "BJ_C1"));
            }
        }

        [Fact]
        public void ATournamentRoomOpensItsNoticeInsteadOfTheTable()
        {
            using (GameHarness game = new GameHarness())
            {
                game.StartInLobby();
                OpenRoomList(game);

                // A tournament room: the click opens ChallengePreEnterGUI's notice with its cost
                // and participant count instead of a seat.
                Host.Click(Rooms + "BJ_C3");

                Assert.True(game.Until(() => game.Label("ChallengePreEnterGUI/PanelNotice/LblCost") != null), Host.Show());
                Assert.Equal("1000", game.Label("ChallengePreEnterGUI/PanelNotice/LblCost"));
                Assert.Equal("0", game.Label("ChallengePreEnterGUI/PanelNotice/LblParticipants"));
                Assert.Null(TableOf(game));
            }
        }

        [Fact]
        public void ATableOpenedWithAScreenShowsItOnceLoadedAndScreensClosedForALoginOpenAgain()
        {
            using (GameHarness game = new GameHarness())
            {
                game.StartInLobby();
                // The room index is set as the room list would set it, before the table scene
                // opens.
                ModuleManager.Instance.GetModule<PlayerDataModule>().SetGameRoomIndex("BJ_C0");
                Game.Instance.OpenSceneAndUI("jiuguan", typeof(BlackJack.GameScene), false, EnumObjectState.Ready, EnumUIType.OptionGUI, null);
                // Both the scene's bet panel and the requested OptionGUI must appear, and loading
                // must have finished.
                Assert.True(game.Until(() => Host.Find("MainGameUI/BetPanel") != null && Host.Find("OptionGUI") != null), Host.Show());
                Assert.False(Game.Instance.IsLoading);

                // A new login (LPLY) closes the game's screens first.
                UIManager.GetInstance().CloseGameUI();
                Assert.True(game.Until(() => Host.Find("OptionGUI") == null), Host.Show());
                // Reopening after CloseGameUI checks that a screen closed this way can be opened
                // again.
                UIManager.GetInstance().OpenUI(EnumUIType.OptionGUI);
                Assert.True(game.Until(() => Host.Find("OptionGUI") != null), Host.Show());
            }
        }

        [Fact]
        public void MusicSwitchedOffStaysOffAfterARestart()
        {
            using (GameHarness game = new GameHarness())
            {
                game.StartInLobby();
                OpenOption(game);
                // The click takes effect at once, without a frame step.
                Host.Click("OptionGUI/TogMusicOff");
                Assert.False(AudioManager.Instance.BackgroundState);

                // A second start runs on the same DataPath, so only what was saved carries over.
                // Music must stay off while effects stay on, and the toggles must show that saved
                // state.
                game.StartInLobby();

                Assert.False(AudioManager.Instance.BackgroundState);
                Assert.True(AudioManager.Instance.EffectState);
                OpenOption(game);
                Assert.True(Host.Find("OptionGUI/TogMusicOff").GetComponent<UIToggle>().value);
                Assert.False(Host.Find("OptionGUI/TogMusicOn").GetComponent<UIToggle>().value);
                Assert.True(Host.Find("OptionGUI/TogSoundOn").GetComponent<UIToggle>().value);
            }
        }

        [Fact]
        public void MuteHoldsForSoundsStartedAfterIt()
        {
            using (GameHarness game = new GameHarness())
            {
                game.StartInLobby();
                // Set after the game has made its audio sources; every AudioSource on the Game
                // object must then report muted.
                AudioManager.Instance.Mute = true;
                try
                {
                    AudioSource[] sources = Game.Instance.gameObject.GetComponents<AudioSource>();
                    Assert.NotEmpty(sources);
                    Assert.All(sources, source => Assert.True(source.mute));
                }
                finally
                {
                    // Restored in finally because the game keeps its state in statics, and a mute
                    // left on would carry into later tests.
                    AudioManager.Instance.Mute = false;
                }
            }
        }

        [Fact]
        public void HelpRaisesTheCoinsShownByWhatTheServerGrants()
        {
            using (GameHarness game = new GameHarness())
            {
                game.StartInLobby();
                OpenOption(game);

                // The server grants the coins. The label shows the amount in its display form,
                // while the server holds the plain 150000.
                Host.Click("OptionGUI/BScriptHelp");

                Assert.True(game.Until(() => game.Label("CasinoMainGUI/LblMoney") == "150,K"), Host.Show());
                Assert.Equal(150000, game.Me.Money);
            }
        }

        [Fact]
        public void ANoticesUiLinkOpensThatScreen()
        {
            using (GameHarness game = new GameHarness())
            {
                // Added before the game starts so that the first lobby load lists it as row 0; its
                // ui: link names the screen to open.
                AddNotice(game, "ui:OptionGUI", "a.png");
                game.StartInLobby();
                Assert.True(game.Until(() => Host.Find("NoticeGUI/m_Grid_Notices/0") != null), Host.Show());

                Host.Click("NoticeGUI/m_Grid_Notices/0");

                // The debug button's presence shows that OptionGUI opened straight from the click.
                Assert.NotNull(Host.Find("OptionGUI/BtnDebug"));
            }
        }

        [Fact]
        public void NoticeImagesAreCachedByMd5AndAnHttpOrHttpsLinkGoesToTheBrowser()
        {
            using (GameHarness game = new GameHarness())
            {
                server::GameServer.Notice notice = AddNotice(game, "url:http://127.0.0.1/news", "b.png");
                AddNotice(game, "url:https://127.0.0.1/secure", "c.png");
                // The cache file name is the server's base URL with dots, slashes and colons
                // removed, followed by filesbpng for the image b.png.
                string cached = Path.Combine(game.DataPath, game.Server.HttpBase.Replace(".", "").Replace("/", "").Replace(":", "") + "filesbpng");
                Directory.CreateDirectory(game.DataPath);
                // A stale file is written under that name first. It must be replaced with the
                // server's image rather than kept because it exists.
                File.WriteAllText(cached, "stale");
                game.StartInLobby();
                Assert.True(game.Until(() => File.Exists(cached) && File.ReadAllText(cached) != "stale"), Host.Show());
                Assert.Equal(notice.Image, File.ReadAllBytes(cached));

                Host.Click("NoticeGUI/m_Grid_Notices/0");

                // Application.OpenedUrls collects each URL the game handed to the browser; the
                // url: prefix must be gone for both http and https.
                Assert.Contains("http://127.0.0.1/news", Application.OpenedUrls);
                Host.Click("NoticeGUI/m_Grid_Notices/1");
                Assert.Contains("https://127.0.0.1/secure", Application.OpenedUrls);
            }
        }

        [Fact]
        public void BoardMessagesAreShownOneAfterAnotherInTheOrderTheyCame()
        {
            using (GameHarness game = new GameHarness())
            {
                game.StartInLobby();
                string board = "Game/BoradMessageUI/lblText";
                // Board messages queue: while first shows, second and third wait, and each appears
                // only after the one before it is replaced.
                GameMessage.ShowMessage("first");
                Assert.True(game.Until(() => game.Label(board) == "first"), Host.Show());

                GameMessage.ShowMessage("second");
                GameMessage.ShowMessage("third");
                Assert.Equal("first", game.Label(board));
                Assert.True(game.Until(() => game.Label(board) != "first"), Host.Show());
                Assert.Equal("second", game.Label(board));
                Assert.True(game.Until(() => game.Label(board) != "second"), Host.Show());
                Assert.Equal("third", game.Label(board));
            }
        }

        [Fact]
        public void ClosingTheNoticesOffersTheFirstPurchaseWhoseUnpaidBuyGrantsNothing()
        {
            using (GameHarness game = new GameHarness())
            {
                game.StartInLobby();
                // The notice screen opens on its own after login, and closing it brings up the
                // first-purchase offer.
                Assert.True(game.Until(() => Host.Find("NoticeGUI/m_Btn_Close") != null), Host.Show());

                Host.Click("NoticeGUI/m_Btn_Close");
                Assert.True(game.Until(() => Host.Find("FirstChongGUI/m_Btn_FirstChong") != null), Host.Show());
                // Buying without paying closes the offer. After half a second of frames, the
                // server must still hold the new-player money and the label must still show 50000.
                Host.Click("FirstChongGUI/m_Btn_FirstChong");
                game.Until(() => false, 0.5);

                Assert.Null(Host.Find("FirstChongGUI"));
                Assert.Equal(server::GameServer.State.NewPlayerMoney, game.Me.Money);
                Assert.Equal("50000", game.Label("CasinoMainGUI/LblMoney"));
            }
        }

        [Fact]
        public void TheDebugViewerListsWhatGameDebugLoggedAtTheDebugLevel()
        {
            using (GameHarness game = new GameHarness())
            {
                game.StartInLobby();
                // Logged before the level is raised to DEBUG, so this line must not reach the
                // viewer, while the next one must, after a colon.
                GameDebug.Log("dropped at the default level");
                GameDebug.logLevel = GameDebug.LogLevel.DEBUG;
                GameDebug.Log("lobby test line");
                OpenOption(game);

                Host.Click("OptionGUI/BtnDebug");

                Assert.True(game.Until(() => game.Label("MtDebugGUI/TextListDebug") != null), Host.Show());
                Assert.Contains(": lobby test line", game.Label("MtDebugGUI/TextListDebug"));
                Assert.DoesNotContain("dropped", game.Label("MtDebugGUI/TextListDebug"));
            }
        }
    }
}
