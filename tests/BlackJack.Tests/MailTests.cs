/*
 * Tests the mailbox and mail writing against the server's mail store, as seen in the rows of the
 * MailGUI table. Helpers find rows by child index and cells by a path under the row, read their
 * labels, and click by sending OnClick. Post puts a mail straight into the server's Mailbox for
 * the player, from Casino and with a reward. OpenMail clicks the lobby mail button and waits for
 * an exact row count. Tests cover reading, claiming and deleting, mail between two players,
 * repeated or stale claims, mail that arrives while the mailbox is open, and seven-day expiry
 * driven by the server's Clock.
 */
extern alias server;
using System;
using Player;
using SolnoVia;
using UnityEngine;
using Xunit;
using Mailbox = server::GameServer.Mailbox;
using ServerMail = server::GameServer.Mail;

namespace BlackJack.Tests
{
    /// <summary>
    /// The mailbox opened from the lobby HUD, and mail written to another player.
    /// </summary>
    public class MailTests
    {
        /// <summary>
        /// Board label where the mail screens show their messages, such as a missing title.
        /// </summary>
        const string Board = "Game/BoradMessageUI/lblText";

        static Transform Table()
        {
            GameObject table = Host.Find("MailGUI/TableMail");
            return table == null ? null : table.transform;
        }

        /// <summary>
        /// Returns -1 while MailGUI is not open, so a wait for a row count cannot pass on a closed
        /// mailbox; 0 means open and empty.
        /// </summary>
        static int Count()
        {
            Transform table = Table();
            return table == null ? -1 : table.childCount;
        }

        /// <summary>
        /// Rows are the table's children in display order, and path names a cell under the row,
        /// such as labelTitle. The mailbox must be open, since Table() is null otherwise.
        /// </summary>
        static GameObject Cell(int index, string path = null)
        {
            Transform cell = Table().GetChild(index);
            return path == null ? cell.gameObject : cell.Find(path).gameObject;
        }

        static string Text(int index, string path)
        {
            return Cell(index, path).GetComponent<UILabel>().text;
        }

        static void Click(GameObject go)
        {
            // DontRequireReceiver lets a click on an object with no OnClick handler pass without
            // an error.
            go.SendMessage("OnClick", SendMessageOptions.DontRequireReceiver);
        }

        static ServerMail Post(GameHarness game, bool system, string title, uint reward)
        {
            // The body is the title followed by " text".
            return Mailbox.Post(game.Server, game.Me, system, 0, "Casino", title, title + " text", reward);
        }

        static void OpenMail(GameHarness game, int count)
        {
            Host.Click("CasinoMainGUI/BtnMail");
            // Waiting for the exact count rather than only the window ensures the fetched list has
            // been drawn.
            Assert.True(game.Until(() => Count() == count), Host.Show());
        }

        [Fact]
        public void MailIsFetchedReadClaimedAndDeletedWithItsCoins()
        {
            using (GameHarness game = new GameHarness())
            {
                game.StartInLobby();
                long money = game.Me.Money;
                ServerMail prize = Post(game, true, "Prize", 1000);
                ServerMail note = Post(game, false, "Note", 0);

                // Common mail is listed before system mail.
                OpenMail(game, 2);
                Assert.Equal("Note", Text(0, "labelTitle"));
                Assert.Equal("Casino", Text(0, "labelName"));
                Assert.Equal("Prize", Text(1, "labelTitle"));
                Assert.Equal("1000", Text(1, "rewardPanel/labelReward"));
                // spriteNotLook marks an unread row. Reading switches it to spriteLook and sets
                // Read on the server's mail.
                Assert.True(Cell(0, "spriteNotLook").activeSelf);

                Click(Cell(0));
                Assert.True(game.Until(() => Cell(0, "spriteLook").activeSelf && note.Read), Host.Show());

                // Claiming the 1000 reward must raise both the label and the server's money by
                // exactly 1000, mark the mail claimed and show its row as read.
                Click(Cell(1, "rewardPanel/buttonReward"));
                Assert.True(game.Until(() => game.Label("CasinoMainGUI/LblMoney") == (money + 1000).ToString()), Host.Show());
                Assert.Equal(money + 1000, game.Me.Money);
                Assert.True(prize.Claimed);
                Assert.True(Cell(1, "spriteLook").activeSelf);

                // Deleting leaves only Note, and the server no longer holds the prize.
                Click(Cell(1, "buttonDelete"));
                Assert.True(game.Until(() => Count() == 1), Host.Show());
                Assert.Equal("Note", Text(0, "labelTitle"));
                Assert.DoesNotContain(prize, game.Me.Mails);
            }
        }

        [Fact]
        public void MailWrittenByOnePlayerIsFetchedByTheOther()
        {
            using (GameHarness game = new GameHarness())
            {
                game.StartInLobby();
                using (RawClient bob = new RawClient(game.Server, "bob", "Bob"))
                {
                    // As FriendDetailGUI's mail button does for the profile shown.
                    MailModule module = ModuleManager.Instance.GetModule<MailModule>();
                    // Receiver id and name are filled in before the screen opens, so WriteMailGUI
                    // shows Bob as receiver.
                    module.SendMailData.recvid = bob.Pid;
                    module.SendMailData.recvname = "Bob";
                    UIManager.GetInstance().OpenUI(EnumUIType.WriteMailGUI);
                    Assert.True(game.Until(() => game.Label("WriteMailGUI/LblReciver") == "Bob"), Host.Show());

                    Host.Type("WriteMailGUI/InputContent", "See you at the table");
                    // Sending with content but no title is refused with a board message and the
                    // screen stays open; once a title is typed, sending closes it.
                    Host.Click("WriteMailGUI/BtnSend");
                    Assert.True(game.Until(() => game.Label(Board) == "Please Input Your Title"), Host.Show());
                    Host.Type("WriteMailGUI/InputTitle", "Hi");
                    Host.Click("WriteMailGUI/BtnSend");
                    Assert.True(game.Until(() => Host.Find("WriteMailGUI") == null), Host.Show());

                    // Bob fetches his list over the protocol; the one common mail must carry the
                    // game's player as sender, with the title and content typed.
                    bob.Send("RMAIL", new MsgRequestMail());
                    MsgMailList list = RawClient.Read<MsgMailList>(bob.Wait("RMAIL"));
                    MsgCommonMail mail = Assert.Single(list.commonList);
                    Assert.Equal(game.Me.Pid, mail.sendid);
                    Assert.Equal(game.Me.Name, mail.name);
                    Assert.Equal("Hi", mail.title);
                    Assert.Equal("See you at the table", mail.content);

                    // Bob's answer is pushed to the game (RCM) and listed when the mailbox opens.
                    MsgCommonMail answer = new MsgCommonMail();
                    answer.recvid = game.Me.Pid;
                    answer.title = "Re: Hi";
                    answer.content = "Sure";
                    bob.Send("SCM", answer);
                    // The server must have stored the answer before the mailbox opens, or the
                    // fetch could list nothing.
                    Assert.True(game.Until(() => game.Me.Mails.Count == 1));
                    OpenMail(game, 1);
                    Assert.Equal("Bob", Text(0, "labelName"));
                    Assert.Equal("Re: Hi", Text(0, "labelTitle"));
                }
            }
        }

        [Fact]
        public void ASecondClaimOrAClaimOfADeletedMailReachesThePlayer()
        {
            using (GameHarness game = new GameHarness())
            {
                game.StartInLobby();
                long money = game.Me.Money;
                Post(game, true, "Gone", 300);
                Post(game, false, "Pot", 500);
                // Common mail is listed first, so row 0 is Pot with 500 and row 1 is Gone with
                // 300.
                OpenMail(game, 2);

                // A claimed common mail is marked read and saved so; a second claim pays nothing.
                Click(Cell(0, "rewardPanel/buttonReward"));
                Assert.True(game.Until(() => game.Label("CasinoMainGUI/LblMoney") == (money + 500).ToString()), Host.Show());
                Assert.True(game.Until(() => Cell(0, "spriteLook").activeSelf), Host.Show());
                // roleID keys the local database rows; the one common mail saved there must have
                // isLook set.
                ulong roleId = (ulong)Game.Instance.GameState["roleID"];
                Assert.True(Assert.Single(db.UnityDBCS.GetInstance().queryCommonMail(roleId)).isLook);
                // A second claim; the checks below show that money rose by 500 in all.
                Click(Cell(0, "rewardPanel/buttonReward"));

                lock (game.Server.State.Sync)
                    game.Me.Mails.RemoveAll(m => m.System);
                Click(Cell(1, "rewardPanel/buttonReward"));
                Assert.True(game.Until(() => Count() == 1), Host.Show());
                Assert.Equal(money + 500, game.Me.Money);
                Assert.Equal((money + 500).ToString(), game.Label("CasinoMainGUI/LblMoney"));
            }
        }

        [Fact]
        public void AMailThatArrivesWhileTheMailboxIsOpenGetsItsOwnRow()
        {
            using (GameHarness game = new GameHarness())
            {
                game.StartInLobby();
                Post(game, false, "Note", 0);
                OpenMail(game, 1);
                MailModule module = ModuleManager.Instance.GetModule<MailModule>();
                Post(game, false, "New", 0);
                // The module must hold both mails before the list is redrawn.
                Assert.True(game.Until(() => module.GetMaillist().Count == 2));

                // Reading a mail redraws the list, now one row longer: the new row is laid out in its place.
                Click(Cell(0));
                Assert.True(game.Until(() => Count() == 2), Host.Show());
                // One more frame, then Reposition must leave the new row where it was drawn; a
                // changed position would show it had been laid out elsewhere first.
                PlayerLoop.Step(Host.FrameTime);
                Vector3 drawn = Cell(1).transform.localPosition;
                Table().GetComponent<UITable>().Reposition();
                Assert.Equal(Cell(1).transform.localPosition, drawn);
            }
        }

        [Fact]
        public void CommonMailLeavesTheListAfterSevenDays()
        {
            using (GameHarness game = new GameHarness())
            {
                // Taken before the mails are posted. Old, posted just after now, is under seven
                // days old at now plus 6.9 days and past seven at now plus 7.1. New, posted at
                // 6.9, is then about 0.2 days old.
                DateTime now = DateTime.UtcNow;
                game.StartInLobby();
                Post(game, false, "Old", 0);
                OpenMail(game, 1);
                Host.Click("MailGUI/BtnCloseMail");
                Assert.True(game.Until(() => Host.Find("MailGUI") == null));

                lock (game.Server.State.Sync)
                    game.Server.State.Clock = () => now.AddDays(6.9);
                // The game is sent the moved server time before the mailbox reopens.
                game.Server.PushTime();
                Post(game, false, "New", 0);
                OpenMail(game, 2);
                Host.Click("MailGUI/BtnCloseMail");
                Assert.True(game.Until(() => Host.Find("MailGUI") == null));

                lock (game.Server.State.Sync)
                    game.Server.State.Clock = () => now.AddDays(7.1);
                game.Server.PushTime();
                OpenMail(game, 1);
                Assert.Equal("New", Text(0, "labelTitle"));
                ulong roleId = (ulong)Game.Instance.GameState["roleID"];
                // The expired mail must also be gone from the local database, not only from the
                // list shown.
                Assert.Equal("New", Assert.Single(db.UnityDBCS.GetInstance().queryCommonMail(roleId)).title);
            }
        }
    }
}
