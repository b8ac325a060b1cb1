/*
 * Covers login as a new guest and as a saved guest, how protocol frames are split out of a stream,
 * the failure path when the server list cannot be fetched, and how an account's password is saved.
 * The game tests run through GameHarness and its server. The framing test needs no game: it reads
 * two frames from a stream that yields at most three bytes per Read.
 */
extern alias server;
using System.Collections.Generic;
using System.IO;
using System.Text;
using Net;
using Player;
using Xunit;

namespace BlackJack.Tests
{
    public class LoginTests
    {
        [Fact]
        public void NewGuestCreatesARoleAndLandsInTheLobbyWithTheServersNameAndMoney()
        {
            using (GameHarness game = new GameHarness())
            {
                game.StartInLobby();

                server::GameServer.Player me = game.Me;
                // A fresh start must have had the server create the player and its role; the lobby
                // shows the server's own name and money.
                Assert.True(me.HasRole);
                Assert.Equal(me.Name, game.Label("CasinoMainGUI/LblName"));
                Assert.Equal(me.Money.ToString(), game.Label("CasinoMainGUI/LblMoney"));
                Assert.Equal("BlackJack", game.Label("LoginScene/SViewGames/Grid_Games/Game0/LblGameName"));
                // The connecting dialog shown during login has closed and stopped listening.
                Assert.Null(Host.Find("MtConnectingGUI"));
                Assert.False(MessageController.Instance.HasNotificationHandler("refresh_connect_log", false));
            }
        }

        [Fact]
        public void SecondStartLogsInToTheSameSavedGuest()
        {
            using (GameHarness game = new GameHarness())
            {
                game.StartInLobby();
                ulong pid = game.Me.Pid;
                lock (game.Server.State.Sync)
                    game.Me.Money = 777;

                game.StartInLobby();

                // A single player shows that the saved guest was reused and no new one was
                // created.
                Assert.Single(game.Server.State.Players);
                Assert.Equal(pid, game.Me.Pid);
                Assert.Equal("777", game.Label("CasinoMainGUI/LblMoney"));
            }
        }

        /// <summary>
        /// Hands out what it holds a few bytes at a time, as a socket may.
        /// </summary>
        class Trickle : MemoryStream
        {
            public Trickle(byte[] data) : base(data) { }

            public override int Read(byte[] buffer, int offset, int count)
            {
                // Capping each read at three bytes makes ReadFrame loop until a frame is whole.
                return base.Read(buffer, offset, System.Math.Min(count, 3));
            }
        }

        [Fact]
        public void FramesSplitAcrossReadsOrSharingOneReadComeApartWhole()
        {
            MemoryStream wire = new MemoryStream();
            // Payload 1 to 9: the first four bytes read little-endian as 0x04030201, then one byte
            // gives 5, and the last four come back as bytes. The empty SyncData payload reads back
            // empty.
            byte[] first = Message.BuildFrame("LOGIN", 5, 99, new byte[] { 1, 2, 3, 4, 5, 6, 7, 8, 9 });
            byte[] second = Message.BuildFrame("SyncData", 0, 0, new byte[0]);
            wire.Write(first, 0, first.Length);
            wire.Write(second, 0, second.Length);

            Trickle read = new Trickle(wire.ToArray());
            // Both frames sit in one buffer, so each ReadFrame must stop exactly at its frame's
            // end; any overread would leave the second frame misaligned.
            Message login = Message.ReadFrame(read);
            Message sync = Message.ReadFrame(read);

            Assert.Equal("LOGIN", login.Name);
            Assert.Equal(5, login.Seed);
            Assert.Equal(99ul, login.Session);
            Assert.Equal(0x04030201, login.ReadInt32());
            Assert.Equal(5, login.ReadByte());
            Assert.Equal(new byte[] { 6, 7, 8, 9 }, login.ReadBytes());
            Assert.Equal("SyncData", sync.Name);
            Assert.Empty(sync.ReadBytes());
        }

        [Fact]
        public void AServerListThatCannotBeHadShowsTheNetworkErrorAndGoesNoFurther()
        {
            using (GameHarness game = new GameHarness())
            {
                StringWriter log = new StringWriter();
                TextWriter console = System.Console.Out;
                // Console output is captured and restored in finally so later tests keep the real
                // console. No Exception text may appear in what was captured.
                System.Console.SetOut(log);
                try
                {
                    // Port 1 on loopback gives a server list address that cannot be fetched; the
                    // test waits for the message box, then steps half a second more.
                    Host.Start(game.DataPath, "http://127.0.0.1:1/");
                    Assert.True(game.Until(() => Host.Find("MtMessageBoxGUI") != null), Host.Show());
                    game.Until(() => false, 0.5);
                }
                finally
                {
                    System.Console.SetOut(console);
                }
                Assert.DoesNotContain("Exception", log.ToString());
            }
        }

        [Fact]
        public void AnAccountsPasswordIsNotKeptAsItIs()
        {
            using (GameHarness game = new GameHarness())
            {
                game.StartInLobby();
                ModuleManager.Instance.GetModule<LoginModule>().SaveUserAccount("ann", "secret");
                // The name is saved as given, while pwd must be non-empty and must not contain the
                // password text.
                Assert.Equal("ann", UnityEngine.PlayerPrefs.GetString("name"));
                Assert.NotEmpty(UnityEngine.PlayerPrefs.GetString("pwd"));
                Assert.DoesNotContain("secret", UnityEngine.PlayerPrefs.GetString("pwd"));
            }
        }
    }
}
