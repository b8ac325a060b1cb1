/*
 * Drives the game client through a GameHarness and Host clicks, against the in-process server,
 * with RawClient connections acting as other players. Each test starts in the lobby and sets up
 * server state directly under State.Sync, because the server thread changes that state too. It
 * then clicks UI paths and polls with game.Until until a label or server value matches. Results
 * are checked on both sides: what the client shows, what a RawClient receives, and what the
 * server's Player records hold.
 */
extern alias server;
using System;
using System.Collections.Generic;
using BlackJack;
using Player;
using SolnoVia;
using Xunit;

namespace BlackJack.Tests
{
    /// <summary>
    /// Friends, gifts, profiles and rename, room chat and invitations between the game and a second
    /// player speaking the protocol directly.
    /// </summary>
    public class SocialTests
    {
        /// <summary>
        /// These UI path prefixes end in '/' so that a child name can be appended. A Label lookup
        /// that returns null means no such cell is shown.
        /// </summary>
        const string Requests = "FriendGUI/TposAll/PanelRequest/SViewRequest/GridRequest/RequestCellGUI/";
        const string Friends = "FriendGUI/TposAll/SViewFiend/GridFriend/FriendCellGUI/";
        const string Board = "Game/BoradMessageUI/lblText";
        const string ChatList = "RoomChatGUI/m_TP_ChatList/m_SV_Chat/m_Table_Chat/RoomChatCellByList/";
        const string InGameFriend = "MainGameUI/GridFriends/InGameFriendCell/";

        /// <summary>
        /// Returns the names in the order the server listed them, so tests can check the sort
        /// order.
        /// </summary>
        static List<string> Names(MsgFriendList list)
        {
            return list.friend_list.ConvertAll(f => f.name);
        }

        /// <summary>
        /// The game as a player with the second player (Bob) already its friend.
        /// </summary>
        static RawClient Befriend(GameHarness game)
        {
            // The friendship is written on both sides straight into server state, which skips the
            // request flow. Opening the friend window then makes the client fetch the list, and
            // the wait confirms that Bob's cell has arrived. The caller disposes the returned
            // client.
            RawClient bob = new RawClient(game.Server, "bob", "Bob");
            lock (game.Server.State.Sync)
            {
                game.Me.Friends.Add(bob.Pid);
                game.Server.State.Players[bob.Pid].Friends.Add(game.Me.Pid);
            }
            Host.Click("FriendGUI/BtnFriend");
            Assert.True(game.Until(() => game.Label(Friends + "LblName") == "Bob"), Host.Show());
            return bob;
        }

        /// <summary>
        /// Looks up the server-side record for a raw player; callers that change it take State.Sync
        /// themselves.
        /// </summary>
        static server::GameServer.Player Server(GameHarness game, RawClient raw)
        {
            return game.Server.State.Players[raw.Pid];
        }

        /// <summary>
        /// Another player's profile, as a seat at the table opens it (RPI).
        /// </summary>
        static void OpenProfile(GameHarness game, RawClient raw, string name)
        {
            // Opens the panel as the table does, with the lowercased name, and then asks the
            // server for the details. The wait also needs BtnAdd, which is only present on another
            // player's profile (see the own-profile test).
            ModuleManager.Instance.GetModule<PlayerDataModule>().GameInsideOpenDetail(name.ToLower());
            ModuleManager.Instance.GetModule<BlackJackModule>().SendAskPlyDetail(raw.Pid);
            Assert.True(game.Until(() => game.Label("FriendDetailGUI/PanelData/LblDetailName") == name && Host.Find("FriendDetailGUI/PanelData/BtnAdd") != null), Host.Show());
        }

        [Fact]
        public void RequestsAcceptedAndRejectedShowInBothLists()
        {
            using (GameHarness game = new GameHarness())
            {
                game.StartInLobby();
                using (RawClient bob = new RawClient(game.Server, "bob", "Bob"))
                using (RawClient carol = new RawClient(game.Server, "carol", "Carol"))
                {
                    // The server answers each application with an ERR frame carrying
                    // TEC_APPLY_FRIEND, so the test reads that code as the acknowledgment. Waiting
                    // for it before Carol applies fixes the order of the requests.
                    bob.Send("APF", game.Me.Pid);
                    Assert.Equal((int)TErrorType.TEC_APPLY_FRIEND, bob.Wait("ERR").ReadInt32());
                    carol.Send("APF", game.Me.Pid);
                    Assert.Equal((int)TErrorType.TEC_APPLY_FRIEND, carol.Wait("ERR").ReadInt32());

                    Host.Click("FriendGUI/BtnFriend");
                    Host.Click("FriendGUI/TposAll/TogRequestPage");
                    // Requests show oldest first: Bob, who applied first, is at the top, and Carol
                    // appears only after Bob is accepted.
                    Assert.True(game.Until(() => game.Label(Requests + "LblRequest") == "Bob"), Host.Show());
                    Host.Click(Requests + "BtnYes");
                    Assert.True(game.Until(() => game.Label(Requests + "LblRequest") == "Carol"), Host.Show());
                    Host.Click(Requests + "BtnNo");
                    Assert.True(game.Until(() => game.Label(Requests + "LblRequest") == null), Host.Show());
                    Host.Click("FriendGUI/TposAll/TogFriendPage");
                    Assert.True(game.Until(() => game.Label(Friends + "LblName") == "Bob"), Host.Show());

                    // Accepting sends the new friend an AF frame with the accepter's name.
                    Assert.Equal(game.Me.Name, RawClient.Read<MsgFriendBase>(bob.Wait("AF")).name);
                    lock (game.Server.State.Sync)
                    {
                        Assert.Empty(game.Me.Requests);
                        Assert.Equal(new[] { bob.Pid }, game.Me.Friends);
                        Assert.Empty(Server(game, carol).Friends);
                        // An offline friend of Bob's comes after the online one.
                        server::GameServer.Player dave = game.Server.State.GetOrCreateAccount("dave", 0);
                        game.Server.State.CreateRole(dave, "Dave");
                        Server(game, bob).Friends.Insert(0, dave.Pid);
                    }
                    bob.Send("FL");
                    MsgFriendList list = RawClient.Read<MsgFriendList>(bob.Wait("FL"));
                    Assert.Equal(new[] { game.Me.Name, "Dave" }, Names(list));
                    Assert.Equal(new[] { true, false }, list.friend_list.ConvertAll(f => f.state));
                }
            }
        }

        [Fact]
        public void RequestFromAProfileAndTheServersRefusalsShowAsTheirCodes()
        {
            using (GameHarness game = new GameHarness())
            {
                game.StartInLobby();
                using (RawClient bob = new RawClient(game.Server, "bob", "Bob"))
                {
                    // Each application below meets a different server refusal. Each step undoes
                    // the condition of the one before, so the steps must stay in this order: first
                    // success, then a pending request, then a one-sided friendship, then a friend
                    // limit of 0, then a missing target.
                    OpenProfile(game, bob, "Bob");
                    Host.Click("FriendDetailGUI/PanelData/BtnAdd");
                    Assert.True(game.Until(() => game.Label(Board) == " apply friend succeed "));
                    lock (game.Server.State.Sync)
                        Assert.Equal(new[] { game.Me.Pid }, Server(game, bob).Requests);

                    // Bob's request from the first step is still pending, so this second
                    // application is refused.
                    OpenProfile(game, bob, "Bob");
                    Host.Click("FriendDetailGUI/PanelData/BtnAdd");
                    Assert.True(game.Until(() => game.Label(Board) == " friend relation "));

                    // Clearing the request and making Bob a friend of the game's side only tests
                    // the refusal for an existing friendship.
                    lock (game.Server.State.Sync)
                    {
                        Server(game, bob).Requests.Clear();
                        game.Me.Friends.Add(bob.Pid);
                    }
                    OpenProfile(game, bob, "Bob");
                    Host.Click("FriendDetailGUI/PanelData/BtnAdd");
                    Assert.True(game.Until(() => game.Label(Board) == " apply friend faile "));

                    lock (game.Server.State.Sync)
                    {
                        game.Me.Friends.Clear();
                        game.Server.State.MaxFriends = 0;
                    }
                    OpenProfile(game, bob, "Bob");
                    Host.Click("FriendDetailGUI/PanelData/BtnAdd");
                    Assert.True(game.Until(() => game.Label(Board) == " add friend faile"));

                    // The profile is opened while Bob still exists, because OpenProfile needs the
                    // server's reply. Bob is removed just before the click, so only the
                    // application finds him missing.
                    OpenProfile(game, bob, "Bob");
                    lock (game.Server.State.Sync)
                        game.Server.State.Players.Remove(bob.Pid);
                    Host.Click("FriendDetailGUI/PanelData/BtnAdd");
                    Assert.True(game.Until(() => game.Label(Board) == " target does not exist "));
                }
            }
        }

        [Fact]
        public void DailyGiftMovesCoinsBetweenFriends()
        {
            using (GameHarness game = new GameHarness())
            {
                game.StartInLobby();
                using (RawClient bob = Befriend(game))
                {
                    Host.Click(Friends + "BtnGift");
                    // The starting balance is 50000, and one daily gift takes 1000 from it.
                    Assert.True(game.Until(() => game.Label("CasinoMainGUI/LblMoney") == "49000"), Host.Show());
                    MsgFriendGiftResult got = RawClient.Read<MsgFriendGiftResult>(bob.Wait("GF"));
                    Assert.Equal(game.Me.Name, got.name);
                    Assert.Equal(1000ul, got.money);

                    // Bob's gift arrives.
                    MsgFriendGift back = new MsgFriendGift();
                    back.roleid = game.Me.Pid;
                    back.money = 1;
                    bob.Send("GF", back);
                    Assert.True(game.Until(() => game.Label("CasinoMainGUI/LblMoney") == "50000"), Host.Show());
                    Assert.True(game.Until(() => game.Label(Board) == "Bob gave you 1000 coins."), Host.Show());
                }
            }
        }

        [Fact]
        public void GiftAllGivesEveryFriendTheDailyGift()
        {
            using (GameHarness game = new GameHarness())
            {
                game.StartInLobby();
                using (RawClient bob = new RawClient(game.Server, "bob", "Bob"))
                using (RawClient carol = new RawClient(game.Server, "carol", "Carol"))
                {
                    lock (game.Server.State.Sync)
                    {
                        foreach (RawClient friend in new[] { bob, carol })
                        {
                            game.Me.Friends.Add(friend.Pid);
                            Server(game, friend).Friends.Add(game.Me.Pid);
                        }
                    }
                    Host.Click("FriendGUI/BtnFriend");
                    // The wait makes sure the client holds both friends before Gift All. Otherwise
                    // it would send to fewer, and the balance would not reach 50000 − 2 × 1000 =
                    // 48000.
                    Assert.True(game.Until(() => ModuleManager.Instance.GetModule<FriendModule>().getFriendList().Count == 2), Host.Show());
                    Host.Click("FriendGUI/TposAll/BtnGiftAll");

                    Assert.True(game.Until(() => game.Label("CasinoMainGUI/LblMoney") == "48000"), Host.Show());
                    Assert.Equal(1000ul, RawClient.Read<MsgFriendGiftResult>(bob.Wait("GF")).money);
                    Assert.Equal(1000ul, RawClient.Read<MsgFriendGiftResult>(carol.Wait("GF")).money);
                }
            }
        }

        [Fact]
        public void ATipAtTheTableMovesItsCoinsAndTheLobbyShowsThemAfterLeaving()
        {
            using (GameHarness game = new GameHarness())
            {
                game.StartInLobby();
                using (RawClient bob = new RawClient(game.Server, "bob", "Bob"))
                {
                    long money = game.Me.Money;
                    long bobMoney = Server(game, bob).Money;
                    // Enters the room the way the room list does: the room index is set first, and
                    // then the scene is created.
                    ModuleManager.Instance.GetModule<PlayerDataModule>().SetGameRoomIndex("BJ_C0");
                    Game.Instance.CreateScene("jiuguan", typeof(GameScene));
                    Assert.True(game.Until(() => Host.Find("MainGameUI/BtnOption") != null), Host.Show());
                    lock (game.Server.State.Sync)
                        game.Server.State.TableOf(game.Me).Enter(Server(game, bob));

                    OpenProfile(game, bob, "Bob");
                    Host.Click("FriendDetailGUI/PanelData/BtnGift");
                    // The check polls the server's money for Bob; a tip at the table moves 100.
                    Assert.True(game.Until(() => Server(game, bob).Money == bobMoney + 100), Host.Show());

                    Host.Click("MainGameUI/BtnOption");
                    Assert.True(game.Until(() => Host.Find("OptionGUI/BScriptHome") != null), Host.Show());
                    Host.Click("OptionGUI/BScriptHome");
                    // Back in the lobby, roleMoney must already show the 100 the tip took away,
                    // without any other refresh.
                    Assert.True(game.Until(() => Host.Find("BlackJackScene/SViewRooms") != null
                        && Convert.ToInt64(Game.Instance.GameState["roleMoney"]) == money - 100), Host.Show());
                }
            }
        }

        [Fact]
        public void FriendsProfileFromTheListAndDeletingTheFriend()
        {
            using (GameHarness game = new GameHarness())
            {
                game.StartInLobby();
                using (RawClient bob = Befriend(game))
                {
                    lock (game.Server.State.Sync)
                        Server(game, bob).Money = 1234;
                    // Without the trailing '/', the path names the friend cell itself, and
                    // clicking it opens that friend's profile.
                    Host.Click(Friends.TrimEnd('/'));
                    Assert.True(game.Until(() => game.Label("FriendDetailGUI/PanelData/LblDetailCoin") == "1234"), Host.Show());
                    Assert.Equal("Bob", game.Label("FriendDetailGUI/PanelData/LblDetailName"));
                    Assert.NotNull(Host.Find("FriendDetailGUI/PanelData/BtnGift"));

                    Host.Click("FriendDetailGUI/PanelData/BtnDelete");
                    Assert.True(game.Until(() => Host.Find("FriendDetailGUI") == null && game.Label(Friends + "LblName") == null), Host.Show());
                    // Deleting sends Bob a DF frame carrying the deleter's pid as a 64-bit
                    // integer. The lists on both sides are emptied, as the checks below show.
                    Assert.Equal((long)game.Me.Pid, bob.Wait("DF").ReadInt64());
                    lock (game.Server.State.Sync)
                    {
                        Assert.Empty(game.Me.Friends);
                        Assert.Empty(Server(game, bob).Friends);
                    }
                }
            }
        }

        [Fact]
        public void OwnProfileShowsTheCountsAndRenameChecksTheName()
        {
            using (GameHarness game = new GameHarness())
            {
                game.StartInLobby();
                string old = game.Me.Name;
                // The counts are set before the profile opens, so the first detail reply already
                // carries them.
                lock (game.Server.State.Sync)
                {
                    game.Me.WinCount = 3;
                    game.Me.WinMoney = 1500;
                }
                Host.Click("CasinoMainGUI/LblName");
                Assert.True(game.Until(() => game.Label("FriendDetailGUI/PanelData/LblDetailCoin") == "50000"), Host.Show());
                // The history label has four lines. The last two are WinCount and WinMoney as set
                // above, and the first two are 0 for a fresh player.
                Assert.True(game.Until(() => game.Label("FriendDetailGUI/PanelData/LblGameHistory") == "0\n0\n3\n1500"), Host.Show());
                Assert.Null(Host.Find("FriendDetailGUI/PanelData/BtnAdd"));

                Host.Click("FriendDetailGUI/PanelData/BtnChangeName");
                string input = "FriendDetailGUI/PanelChangeName/InputChangeName";
                string confirm = "FriendDetailGUI/PanelChangeName/BtnConfirmChangeName";
                // Three refusals, each checked by its banner text: 33 characters, an empty name,
                // and the current name. The 32-character name below is accepted, so 32 is the
                // longest name allowed.
                foreach ((string name, string refusal) in new[] {
                    (new string('x', 33), "YOUR NAME IS TOO LONG"), ("", "PLEASE INPUT A NEW NAME"), (old, "SAME AS THE OLD ONE...") })
                {
                    Host.Type(input, name);
                    Host.Click(confirm);
                    Assert.True(game.Until(() => game.Label(Board) == refusal), Host.Show());
                }
                Host.Type(input, new string('y', 32));
                Host.Click(confirm);
                Assert.True(game.Until(() => game.Label("CasinoMainGUI/LblName") == new string('y', 32)), Host.Show());
                Assert.Equal(new string('y', 32), game.Label("FriendDetailGUI/PanelData/LblDetailName"));
                Assert.Null(Host.Find("FriendDetailGUI/PanelChangeName"));
                // The new name reaches the main label, the open profile and the server record, and
                // the rename panel closes.
                Assert.Equal(new string('y', 32), game.Me.Name);
            }
        }

        [Fact]
        public void ChatLineReachesTheLobbyAndTheHistoryAndABroadcastShowsAsTheBanner()
        {
            using (GameHarness game = new GameHarness())
            {
                game.StartInLobby();
                using (RawClient bob = new RawClient(game.Server, "bob", "Bob"))
                {
                    Host.Type("RoomChatGUI/m_Input_Text", "hello all");
                    Host.Click("RoomChatGUI/m_Btn_SendText");
                    // Bob in the lobby receives the line as CHAT with the sender's pid and the
                    // MSG_CHAT channel.
                    MsgChat heard = RawClient.Read<MsgChat>(bob.Wait("CHAT"));
                    Assert.Equal(game.Me.Pid, heard.pid);
                    Assert.Equal("hello all", heard.text);
                    Assert.Equal(TMsgChannel.MSG_CHAT, heard.channel);
                    string me = game.Me.Account;
                    // The lobby banner shows the account, not the role name, in front of the text.
                    Assert.True(game.Until(() => game.Label("RoomChatGUI/m_Panel_ShowMessage/RoomChatCell/m_TP_Move/m_Lbl_ChatInfo") == me + ":hello all"), Host.Show());
                    Assert.Equal("", Host.Find("RoomChatGUI/m_Input_Text").GetComponent<UIInput>().value);

                    MsgChat say = new MsgChat();
                    say.text = "hi";
                    bob.Send("CR", say);
                    ChatModule chat = ModuleManager.Instance.GetModule<ChatModule>();
                    // The count reaches 2 only once Bob's CR line has come back to the game. The
                    // history keeps both lines in arrival order under their rolename, which for
                    // Bob is "bob".
                    Assert.True(game.Until(() => chat.getChatList().Count == 2), Host.Show());
                    Assert.Equal(new[] { me + ":hello all", "bob:hi" }, chat.getChatList().ConvertAll(c => c.rolename + ":" + c.text));
                    Assert.Equal("hello all", game.Label("RoomChatGUI/m_TP_ChatList/m_SV_Chat/m_Table_Chat/RoomChatCellByList/m_Lbl_ChatInfo"));

                    // A server broadcast shows in the system banner and is not added to the chat
                    // history, so the count stays at 2.
                    server::GameServer.Social.Broadcast(game.Server, "Maintenance at noon");
                    Assert.True(game.Until(() => game.Label("Game/BoradMessageUI/m_Panel_SystemInfo/m_Lbl_SystemInfo") == "Maintenance at noon"), Host.Show());
                    Assert.Equal(2, chat.getChatList().Count);
                }
            }
        }

        [Fact]
        public void ALobbyLineAfterATableIsShownUnderItsSendersName()
        {
            using (GameHarness game = new GameHarness())
            {
                game.StartInLobby();
                using (RawClient bob = new RawClient(game.Server, "bob", "Bob"))
                {
                    // Enters a table, leaves it, and goes back to the main screen, so the lobby
                    // chat must work again after the table chat was in use.
                    TableTests.EnterTable(game, "BJ_C0");
                    StoreTests.LeaveTable(game);
                    Assert.True(game.Until(() => Host.Find("BlackJackScene/SViewRooms/Grid_Rooms/BJ_C0") != null), Host.Show());
                    Host.Click("BlackJackScene/BtnBack");
                    Assert.True(game.Until(() => Host.Find("CasinoMainGUI/LblName") != null), Host.Show());

                    MsgChat say = new MsgChat();
                    say.text = "hi";
                    bob.Send("CR", say);
                    Assert.True(game.Until(() => game.Label("RoomChatGUI/m_Panel_ShowMessage/RoomChatCell/m_TP_Move/m_Lbl_ChatInfo") == "bob:hi"), Host.Show());
                }
            }
        }

        /// <summary>
        /// Types into the chat input and presses send, in the same way for the lobby and the table.
        /// </summary>
        static void Say(string text)
        {
            Host.Type("RoomChatGUI/m_Input_Text", text);
            Host.Click("RoomChatGUI/m_Btn_SendText");
        }

        /// <summary>
        /// Builds the room-entry message that a raw player sends with EG.
        /// </summary>
        internal static MsgEnterGame Room(string roomType)
        {
            MsgEnterGame msg = new MsgEnterGame();
            msg.room_type = roomType;
            return msg;
        }

        [Fact]
        public void InviteFromTheTableSeatsTheFriendAndTheTableChatStaysAtTheTable()
        {
            using (GameHarness game = new GameHarness())
            {
                game.StartInLobby();
                using (RawClient bob = Befriend(game))
                {
                    // Dave is offline and put first in the game's own friend list, to check the
                    // order and the disabled cell in the table's friend grid.
                    lock (game.Server.State.Sync)
                    {
                        server::GameServer.Player dave = game.Server.State.GetOrCreateAccount("dave", 0);
                        game.Server.State.CreateRole(dave, "Dave");
                        game.Me.Friends.Insert(0, dave.Pid);
                    }
                    // Into a room as the room list does it.
                    ModuleManager.Instance.GetModule<PlayerDataModule>().SetGameRoomIndex("BJ_C0");
                    Game.Instance.CreateScene("jiuguan", typeof(GameScene));
                    Assert.True(game.Until(() => Host.Find("MainGameUI/BtnFriends") != null && Host.Find("RoomChatGUI") != null), Host.Show());

                    // Online friends first; an offline friend can't be invited.
                    Host.Click("MainGameUI/BtnFriends");
                    // Two cells with Bob first: the online friend is sorted before Dave, even
                    // though Dave was inserted at index 0.
                    Assert.True(game.Until(() => Host.Find("MainGameUI/GridFriends").transform.childCount == 2 && game.Label(InGameFriend + "LblName") == "Bob"), Host.Show());
                    Assert.False(Host.Find("MainGameUI/GridFriends").transform.GetChild(1).GetComponent<InGameFriendCell>().BtnThis.isEnabled);
                    Host.Click(InGameFriend + "BtnThis");
                    // The invitation carries the inviter's pid, the inviter's name and the room
                    // type of the table.
                    MsgFriendDetail invite = RawClient.Read<MsgFriendDetail>(bob.Wait("IVF"));
                    Assert.Equal(game.Me.Pid, invite.roleid);
                    Assert.Equal(game.Me.Name, invite.info.name);
                    Assert.Equal("BJ_C0", invite.gametype);

                    // The table's chat does not reach Bob in the lobby.
                    Say("before");
                    // The table's chat list shows the role name, while the lobby banner shows the
                    // account.
                    Assert.True(game.Until(() => game.Label(ChatList + "m_Lbl_Name") == game.Me.Name), Host.Show());
                    MsgChat lobby = new MsgChat();
                    lobby.text = "anyone?";
                    bob.Send("CR", lobby);
                    // Wait takes the oldest CHAT frame of that name. If "before" had reached Bob,
                    // it would be taken here instead of his own echoed "anyone?".
                    Assert.Equal("anyone?", RawClient.Read<MsgChat>(bob.Wait("CHAT")).text);

                    // Bob answers and enters with the invitation's room.
                    bob.Send("IVE", game.Me.Pid);
                    MsgInviteEnter enter = new MsgInviteEnter();
                    enter.tarID = game.Me.Pid;
                    enter.roomType = invite.gametype;
                    bob.Send("IVE", enter);
                    // BJ_GI confirms that Bob was seated; the server check below shows it is the
                    // inviter's table.
                    bob.Wait("BJ_GI");
                    lock (game.Server.State.Sync)
                        Assert.Same(game.Server.State.TableOf(game.Me), game.Server.State.TableOf(Server(game, bob)));
                    // Once both are at one table, the table chat reaches Bob.
                    Say("welcome");
                    Assert.Equal("welcome", RawClient.Read<MsgChat>(bob.Wait("CHAT")).text);
                }
            }
        }

        [Fact]
        public void InvitationInTheRoomChatTakesThePlayerToTheTableUnlessTheCodeRefuses()
        {
            using (GameHarness game = new GameHarness())
            {
                game.StartInLobby();
                using (RawClient bob = Befriend(game))
                {
                    server::GameServer.State state = game.Server.State;
                    string join = ChatList + "m_Panel_Invite/m_Btn_Invite";
                    // A tournament table: the code refuses it.
                    lock (state.Sync)
                    {
                        // The tournament table is built and registered directly on the server, and
                        // Bob is seated at it, so the invitation names BJ_C3.
                        server::GameServer.BlackJackTable tournament = new server::GameServer.BlackJackTable(game.Server, "BJ_C3", server::GameServer.Table.RoomChips["BJ_C3"]);
                        state.Tables.Add("BJ_C3", tournament);
                        tournament.Enter(Server(game, bob));
                    }
                    bob.Send("IVF", game.Me.Pid);
                    Assert.True(game.Until(() => game.Label(ChatList + "m_Lbl_ChatInfo") == "He invite you join his table"), Host.Show());
                    Assert.Equal("Bob", game.Label(ChatList + "m_Lbl_Name"));
                    Host.Click(join);
                    // The refusal comes from the client's code on clicking join, shown on the
                    // board.
                    Assert.True(game.Until(() => game.Label(Board) == "CAN NOT GO IN"), Host.Show());

                    // A normal table, but too few coins for its room.
                    bob.Send("EG", Room("BJ_C1"));
                    bob.Wait("BJ_GI");
                    lock (state.Sync)
                        game.Me.Money = 1999;
                    // Money set in server state reaches the client only when pushed, and the label
                    // wait confirms it arrived before the invitation.
                    game.Server.PushPlayer(game.Me);
                    Assert.True(game.Until(() => game.Label("CasinoMainGUI/LblMoney") == "1999"), Host.Show());
                    bob.Send("IVF", game.Me.Pid);
                    // The wait makes sure the new invitation has replaced the old one before
                    // clicking join. Otherwise the click would act on BJ_C3 again.
                    Assert.True(game.Until(() => ModuleManager.Instance.GetModule<FriendModule>().inviteDetail.gametype == "BJ_C1"), Host.Show());
                    Host.Click(join);
                    Assert.True(game.Until(() => game.Label(Board) == "NOT ENOUGH COINS"), Host.Show());

                    lock (state.Sync)
                        game.Me.Money = 2000;
                    game.Server.PushPlayer(game.Me);
                    Assert.True(game.Until(() => game.Label("CasinoMainGUI/LblMoney") == "2000"), Host.Show());
                    Host.Click(join);
                    Assert.True(game.Until(() => Host.Find("MainGameUI") != null), Host.Show());
                    Assert.True(game.Until(() => state.TableOf(game.Me) != null), Host.Show());
                    lock (state.Sync)
                        Assert.Equal("BJ_C1", state.TableOf(game.Me).RoomType);
                    // A condition that never holds keeps the loop running for 0.5, so any late
                    // refusal has time to reach the board before the check.
                    game.Until(() => false, 0.5);
                    Assert.NotEqual(" Not Enough Rooms!!! ", game.Label(Board));
                }
            }
        }
    }
}
