/*
 * Keeps a client-side blackjack table model (seated players, the dealer, the local role's own
 * entry and a list of watchers) in step with server notifications, and drives a state machine from
 * the room phase. OnLoad builds the state machine, registers one handler per message key, opens
 * the main game UI and sends an enter-room or invite-enter request. OnRelease removes the same
 * handler pairs. Each handler casts its payload, finds entries in the players list by ID, updates
 * those Player objects and then asks MainGameUI to redraw if it is open. The room-info handler
 * compares the incoming phase with the stored one to choose between a light refresh and a full
 * rebuild that switches the FSM state.
 */
using System;
using System.Collections.Generic;
using UnityEngine;
using SolnoVia;

namespace BlackJack
{
    public class GameScene : BaseScene
    {
        /// <summary>
        /// Room phase from the last room-info message; RevcBJRoomInfo compares the next message's
        /// phase against it before overwriting it.
        /// </summary>
        private TBlackJackState m_eGameState;
        public TBlackJackState GameCurState
        {
            get { return m_eGameState; }
            set { this.m_eGameState = value; }
        }

        //状态机
        private StateMachine m_StateMachine;

        public StateMachine FSM
        {
            get { return m_StateMachine; }
        }

        /// <summary>
        /// Table players keyed by ID. The InitOrUpdate methods append or update entries, and
        /// RevcLeaveRoom and ClearData remove them. Handlers scan it linearly and act on every
        /// entry whose ID matches, so list order is arrival order, not seat order.
        /// </summary>
        private List<Player> mlstPlayersList = new List<Player>();

        public List<Player> Players
        {
            get { return mlstPlayersList; }
        }

        /// <summary>
        /// Watchers, kept apart from the players. RevcViewerEnter rebuilds it from a full list, and
        /// RevcViewerleave removes one entry at a time.
        /// </summary>
        private List<PlayerViewer> mlstViewerplayerList = new List<PlayerViewer>();

        public List<PlayerViewer> viewerPlayerList
        {
            get { return mlstViewerplayerList; }
        }

        /// <summary>
        /// Dealer entry, held outside Players. InitOrUpdateDealer creates it on first use and
        /// updates it in place afterwards.
        /// </summary>
        private Player mrDealer;
        public Player Dealer
        {
            get { return this.mrDealer; }
            set { this.mrDealer = value; }
        }

        /// <summary>
        /// Points at the Players entry whose ID equals the "roleID" value in
        /// Game.Instance.GameState. Every merge path that meets that ID reassigns it, and it stays
        /// null until one does.
        /// </summary>
        private Player mrStar;
        public Player Star
        {
            get { return this.mrStar; }
            set { this.mrStar = value; }
        }

        /// <summary>
        /// False until the local role's entry has been merged, and whenever that entry's Type is
        /// not EnumPlayerType.EnumPlayer.
        /// </summary>
        public bool IsCanPlay
        {
            get
            {
                if (Star == null)
                    return false;
                if (Star.Type != EnumPlayerType.EnumPlayer)
                    return false;
                return true;
            }
        }


        /// <summary>
        /// Set to false on the betting phase. While it is false, every room-info message merges the
        /// players again, reassigns seats from list positions and calls ui.InitData.
        /// </summary>
        private bool mbIsStart = false;
        /// <summary>
        /// 游戏开始时需要播放发牌动作
        /// </summary>
        public bool IsStart
        {
            get { return this.mbIsStart; }
            set { this.mbIsStart = value; }
        }

        /// <summary>
        /// Set true when the end phase arrives and false when the betting phase arrives. While it
        /// is true, RevcPlayerInfo skips merging player data.
        /// </summary>
        private bool mbIsEnd = false;
        /// <summary>
        /// 游戏在结算 结算状态时不显示未参与游戏的玩家
        /// </summary>
        public bool IsEnd
        {
            get { return this.mbIsEnd; }
            set { this.mbIsEnd = value; }
        }

        /// <summary>
        /// Recomputed on every room-info message: true when that message's phase equals the stored
        /// one.
        /// </summary>
        private bool mbIsLastState = false;
        /// <summary>
        /// 断线重连时判断是否刷新状态列表
        /// </summary>
        public bool IsLastState
        {
            get { return this.mbIsLastState; }
            set { this.mbIsLastState = value; }
        }

        /// <summary>
        /// Written by RevcWhoseTurn: true only when the announced ID equals the local roleID.
        /// </summary>
        private bool mbIsMyTurn = false;
        /// <summary>
        /// 是否自己的响应时间
        /// </summary>
        public bool IsMyTurn
        {
            get { return this.mbIsMyTurn; }
            set { this.mbIsMyTurn = value; }
        }

        /// <summary>
        /// Updated only when a turn message matches a listed player. RevcHitCard compares it with
        /// each hit result's pid to detect a split.
        /// </summary>
        private ulong mnLastTurn = 0;
        /// <summary>
        /// 上一个轮到的玩家Id
        /// </summary>
        public ulong LastTurn
        {
            get { return mnLastTurn; }
            set { this.mnLastTurn = value; }
        }


        /// <summary>
        /// Read by RevcHitCard. A hit for the player whose turn it is counts as a split when its
        /// is_hand flag differs from this value, which starts as true.
        /// </summary>
        private bool mbIsHitHandCard = true;
        public bool IsHitHandCard
        {
            get { return mbIsHitHandCard; }
            set { this.mbIsHitHandCard = value; }
        }

        /// <summary>
        /// Filled in OnLoad. Every player merge reads m_ChallengeModule.IsChallenge, so the
        /// handlers rely on OnLoad having run first.
        /// </summary>
        private PlayerDataModule m_PlyDataModule;
        private ChallengeModule m_ChallengeModule;
        

        /// <summary>
        /// 场景更新
        /// </summary>
        /// <param name="ElapsedSeconds">距离上一帧过去的时间</param>
        public override void OnUpdate(float ElapsedSeconds)
        {
            // The state machine is created in OnLoad, so this guard lets update frames that come
            // before loading pass without ticking it.
            if (FSM != null)
                FSM.SMUpdate(ElapsedSeconds);
            base.OnUpdate(ElapsedSeconds);
        }

        protected override void OnLoad()
        {
            base.OnLoad();

            // Must exist before any room-info message is handled, because RevcBJRoomInfo assigns
            // FSM.CurrentState.
            m_StateMachine = new StateMachine(this);

            //服务器信息
            MessageController.Instance.AddNotification("BJ_GI",
                new ControllerHandler(RevcBJRoomInfo));
            // Each key is bound to one handler on this instance. OnRelease removes the same key
            // and handler pairs, so a new key added here needs a matching removal there.
            MessageController.Instance.AddNotification("BJ_P", new ControllerHandler(RevcPutBets));
            MessageController.Instance.AddNotification("BJ_RP",
                new ControllerHandler(RevcBetsList));
            MessageController.Instance.AddNotification("BJ_AC",
                new ControllerHandler(RevcHitCard));
            MessageController.Instance.AddNotification("BJ_PI",
                new ControllerHandler(RevcPlayerInfo));
            MessageController.Instance.AddNotification("BJ_TR",
                new ControllerHandler(RevcWhoseTurn));
            MessageController.Instance.AddNotification("LR",
                new ControllerHandler(RevcLeaveRoom));
            MessageController.Instance.AddNotification("BJ_Tip", new ControllerHandler(RevcGiveTip));
            MessageController.Instance.AddNotification("EV",
                new ControllerHandler(RevcViewerEnter));
            MessageController.Instance.AddNotification("LV",
                new ControllerHandler(RevcViewerleave));

            MessageController.Instance.AddNotification("CBR", new ControllerHandler(RevcAllPlyRank));

            // The handlers look this UI up by EnumUIType.MainGameGUI and skip drawing when it is
            // absent. The model still updates either way.
            UIManager.GetInstance().OpenMutexUI(true, EnumUIType.MainGameGUI);

            m_PlyDataModule = ModuleManager.Instance.GetModule<PlayerDataModule>();
            m_ChallengeModule = ModuleManager.Instance.GetModule<ChallengeModule>();

            BlackJackModule module = ModuleManager.Instance.GetModule<BlackJackModule>();
            // The request below depends on IsInvitGoin, which works as a one-shot flag: it is
            // cleared after the invite request, so the next load sends a plain enter request.
            m_PlyDataModule.IsGaming = true;

            if (m_PlyDataModule.IsInvitGoin)
            {
                module.SendInvitEnterRoom();
                m_PlyDataModule.IsInvitGoin = false;
            }
            else
            {
                module.SendEnterRoom();
            }
        }

        protected override void OnRelease()
        {
            // Mirrors the registrations in OnLoad key for key, so that after release no message
            // reaches this scene's handlers.
            MessageController.Instance.RemoveNotification("BJ_GI",
                new ControllerHandler(RevcBJRoomInfo));
            MessageController.Instance.RemoveNotification("BJ_P",
                new ControllerHandler(RevcPutBets));
            MessageController.Instance.RemoveNotification("BJ_RP",
                new ControllerHandler(RevcBetsList));
            MessageController.Instance.RemoveNotification("BJ_AC",
                new ControllerHandler(RevcHitCard));
            MessageController.Instance.RemoveNotification("BJ_PI",
                new ControllerHandler(RevcPlayerInfo));
            MessageController.Instance.RemoveNotification("BJ_TR",
                new ControllerHandler(RevcWhoseTurn));
            MessageController.Instance.RemoveNotification("LR",
                new ControllerHandler(RevcLeaveRoom));
            MessageController.Instance.RemoveNotification("BJ_Tip", new ControllerHandler(RevcGiveTip));
            MessageController.Instance.RemoveNotification("EV",
                new ControllerHandler(RevcViewerEnter));
            MessageController.Instance.RemoveNotification("LV",
                new ControllerHandler(RevcViewerleave));

            MessageController.Instance.RemoveNotification("CBR", new ControllerHandler(RevcAllPlyRank));

            // The base release runs only after every notification handler has been unregistered.
            base.OnRelease();
        }

        /// <summary>
        /// 进入房间信息
        /// </summary>
        /// <param name="notify"></param>
        public void RevcBJRoomInfo(Notification notify)
        {
            // Every handler in this class ignores a message whose content is null or of the wrong
            // type, without logging it.
            if (notify.Content == null)
                return;
            MsgBlackjackRoomInfo info = notify.Content as MsgBlackjackRoomInfo;
            if (info == null)
                return;

            // Example: stored E_ST_DEAL and incoming E_ST_DEAL give true, which takes the light
            // refresh below. An incoming E_ST_AWARD gives false, which rebuilds the model and
            // enters BalanceState.
            if (m_eGameState == info.room_state)
            {
                mbIsLastState = true;
            }
            else
            {
                mbIsLastState = false;
            }

            // Stored only after the comparison, so the next message is compared against this one.
            this.m_eGameState = info.room_state;


            MainGameUI ui = UIManager.GetInstance().GetUI<MainGameUI>(EnumUIType.MainGameGUI);
            BlackJackModule module = ModuleManager.Instance.GetModule<BlackJackModule>();
            // Same-phase path: players, seats and the phase timer are refreshed, then
            // RefreshPlayer is called. The dealer is not touched and the FSM stays in its current
            // state.
            if (mbIsLastState)
            {
                InitOrUpdatePlayers(info.player_list);
                InitOrUpdateSeats(info.seats);
                module.UpdateRoomStateTime(info.room_state, info.sur_time);
                if (ui != null)
                {
                    ui.RefreshPlayer();
                }
            }
            else
            {
                // Each case merges players, then the dealer, then seats, and only then assigns the
                // FSM state, so the state being entered sees the updated model. A phase that
                // matches no case leaves the FSM where it was. E_ST_DETEMINE does not update the
                // phase timer.
                switch (info.room_state)
                {
                    case TBlackJackState.E_ST_PUTPOUR:
                        // Resetting IsStart here means the block after the switch runs for this
                        // same message, merging players again and calling ui.InitData.
                        IsStart = false;
                        IsEnd = false;
                        InitOrUpdatePlayers(info.player_list);
                        InitOrUpdateDealer(info.makers);
                        InitOrUpdateSeats(info.seats);
                        // Card types are reset once the players are merged, so entries added by
                        // this message are reset as well.
                        ResetPlayerCardType();
                        module.UpdateRoomStateTime(info.room_state, info.sur_time);
                        FSM.CurrentState = StartState.Instance();
                        break;
                    case TBlackJackState.E_ST_DEAL:
                        InitOrUpdatePlayers(info.player_list);
                        InitOrUpdateDealer(info.makers);
                        InitOrUpdateSeats(info.seats);
                        // Runs after the merge so that each Player checks the cards that this
                        // message just delivered.
                        StartCheckBlackJack();
                        module.UpdateRoomStateTime(info.room_state, info.sur_time);
                        FSM.CurrentState = DealState.Instance();
                        break;
                    case TBlackJackState.E_ST_DETEMINE:
                        InitOrUpdatePlayers(info.player_list);
                        InitOrUpdateDealer(info.makers);
                        InitOrUpdateSeats(info.seats);
                        FSM.CurrentState = DetermineState.Instance();
                        break;
                    case TBlackJackState.E_ST_AWARD:
                        InitOrUpdatePlayers(info.player_list);
                        InitOrUpdateDealer(info.makers);
                        InitOrUpdateSeats(info.seats);
                        module.UpdateRoomStateTime(info.room_state, info.sur_time);
                        FSM.CurrentState = BalanceState.Instance();
                        break;
                    case TBlackJackState.E_ST_END:
                        // Set before the merge, so any RevcPlayerInfo that arrives from now on
                        // skips merging until the betting phase clears the flag.
                        IsEnd = true;
                        // Existing entries go through the end-state update instead of
                        // UpdatePlayer; new entries are built the same way as in the other phases.
                        EndInitOrUpdatePlayers(info.player_list);
                        InitOrUpdateDealer(info.makers);
                        InitOrUpdateSeats(info.seats);
                        module.UpdateRoomStateTime(info.room_state, info.sur_time);
                        FSM.CurrentState = EndState.Instance();
                        break;
                }
            }
           
            // Seats here come from SetPlayersSeats, which writes Seat directly from list
            // positions, while InitOrUpdateSeats above goes through UpdateSeat.
            if (!IsStart)
            {
                InitOrUpdatePlayers(info.player_list);
                SetPlayersSeats(info.seats);
                if (ui != null)
                {
                    ui.InitData();
                }
            }
        }

        /// <summary>
        /// 通知轮到哪个玩家了
        /// </summary>
        /// <param name="notify"></param>
        public void RevcWhoseTurn(Notification notify)
        {
            if (notify.Content == null)
                return;
            MsgInt64 info = notify.Content as MsgInt64;
            if (info == null)
                return;
            // No break follows a match, so every entry with the announced ID gets the light and
            // the button refresh. An ID that matches no player leaves LastTurn and IsMyTurn
            // unchanged.
            for(int i = 0; i < mlstPlayersList.Count; i++)
            {
                Player player = mlstPlayersList[i];
                if (player != null && player.ID == info.dbid)
                {
                    this.mnLastTurn = info.dbid;
                    // Unboxing to ulong succeeds only if the stored object is a boxed ulong; any
                    // other type throws InvalidCastException.
                    ulong roleID = (ulong)Game.Instance.GameState["roleID"];
                    if (info.dbid == roleID)
                    {
                        this.mbIsMyTurn = true;
                    }
                    else
                    {
                        this.mbIsMyTurn = false;
                    }

                    MainGameUI ui = UIManager.GetInstance().GetUI<MainGameUI>(EnumUIType.MainGameGUI);
                    if (null != ui)
                    {
                        ui.setLightPos(player.Seat);
                        // Called after mbIsMyTurn is written, so the buttons reflect the turn just
                        // announced.
                        ui.ShowOrHideButtons();
                    }
                }
            }
        }

        /// <summary>
        /// 玩家离开消息
        /// </summary>
        /// <param name="notify"></param>
        public void RevcLeaveRoom(Notification notify) {
            if (notify.Content == null)
                return;

            MsgInt64 info = notify.Content as MsgInt64;
            if (info == null)
                return;
            // Removes every entry with the ID. The i-- after RemoveAt revisits the index the next
            // item shifted into: with [A,B,B,C] and B leaving, both B entries go and C is still
            // checked.
            for (int i = 0; i < mlstPlayersList.Count; i++) {
                if (mlstPlayersList[i].ID == info.dbid) {
                    MainGameUI ui = UIManager.GetInstance().GetUI<MainGameUI>(EnumUIType.MainGameGUI);
                    if (null != ui)
                    {
                        // The seat is read from the entry before it is removed from the list.
                        ui.RemovePlayer(mlstPlayersList[i].Seat);
                    }
                    mlstPlayersList.RemoveAt(i);
                    i--;
                }
            }
        }

        /// <summary>
        /// Moves a tip between two players. The receiver gets DecUpdateCoin and the sender gets
        /// SrcUpdateCoin, both with tip_type as the amount, and then the UI plays the transfer
        /// between their seats.
        /// </summary>
        public void RevcGiveTip(Notification notify)
        {
            if (notify.Content == null)
                return;

            MsgTip info = notify.Content as MsgTip;
            if (info == null)
                return;
            // The message is ignored unless both IDs are specified. decIndex and srcIndex hold list
            // indexes, not seat numbers. The seats for the animation are read from the entries at
            // those indexes.
            if (info.dec_pidSpecified && info.src_pidSpecified)
            {
                // -1 marks "not found". If either ID is missing, any coin update already applied
                // to the other player stays, but no animation is shown. If both IDs are the same,
                // one entry gets both updates.
                int decIndex = -1, srcIndex = -1;
                //更新玩家身上的金额
                for (int i = 0;i < mlstPlayersList.Count;i++)
                {
                    if (mlstPlayersList[i].ID == info.dec_pid)
                    {
                        mlstPlayersList[i].DecUpdateCoin(Convert.ToInt32(info.tip_type));
                        decIndex = i;
                    }
                    if (mlstPlayersList[i].ID == info.src_pid)
                    {
                        mlstPlayersList[i].SrcUpdateCoin(Convert.ToInt32(info.tip_type));
                        srcIndex = i;
                    }
                }
                if (decIndex == -1 || srcIndex == -1) return;
                MainGameUI ui = UIManager.GetInstance().GetUI<MainGameUI>(EnumUIType.MainGameGUI);
                if (null != ui)
                {
                    // Arguments go in this order: sender seat, receiver seat, amount, sender list
                    // index, receiver list index.
                    ui.ShowGiveTips(mlstPlayersList[srcIndex].Seat, mlstPlayersList[decIndex].Seat, Convert.ToInt32(info.tip_type),srcIndex,decIndex);
                }
            }
        }

        /// <summary>
        /// 观察员进入(观察的)房间
        /// </summary>
        /// <param name="notify"></param>
        public void RevcViewerEnter(Notification notify)
        {
            // The message carries the whole watcher list, so the local list is cleared and
            // rebuilt. Because clearing comes before the null check, an empty message empties the
            // list without a redraw.
            mlstViewerplayerList.Clear();
            if (notify.Content == null)
                return;
            MsgViewerlist info = notify.Content as MsgViewerlist;
            for (int i = 0; i < info.player_list.Count; i++)
            {
                PlayerViewer player = new PlayerViewer();
                player.roleID = info.player_list[i].pid;
                player.name = info.player_list[i].name;
                player.money = info.player_list[i].money;
                mlstViewerplayerList.Add(player);
            }

            MainGameUI ui = UIManager.GetInstance().GetUI<MainGameUI>(EnumUIType.MainGameGUI);
            if (null != ui)
            {
                ui.ShowViewPlayer();
            }
        }

        /// <summary>
        /// 观察员离开(观察的)房间
        /// </summary>
        /// <param name="notify"></param>
        public void RevcViewerleave(Notification notify)
        {
            if (notify.Content == null)
                return;
            MsgViewerlist info = notify.Content as MsgViewerlist;
            // Only the first pid in the message is used, and only the first watcher with that pid
            // is removed.
            if (info.player_list.Count <= 0) return;
            ulong roleID = info.player_list[0].pid;
            for (int i = 0; i < mlstViewerplayerList.Count; i++)
            {
                if (mlstViewerplayerList[i].roleID == roleID)
                {
                    mlstViewerplayerList.RemoveAt(i);
                    break;
                }
            }

            MainGameUI ui = UIManager.GetInstance().GetUI<MainGameUI>(EnumUIType.MainGameGUI);
            if (null != ui)
            {
                ui.ShowViewPlayer();
            }
        }

        public void RevcAllPlyRank(Notification notify)
        {
            if (notify.Content == null)
                return;
            MsgCBJRankInfo info = notify.Content as MsgCBJRankInfo;
            if (info == null)
                return;
            // Each rank entry is drawn separately, with its pid and the rank converted to int.
            for (int i = 0; i < info.info_list.Count; i++)
            {
                MainGameUI ui = UIManager.GetInstance().GetUI<MainGameUI>(EnumUIType.MainGameGUI);
                if (ui != null)
                    ui.ShowOtherPlyRank(info.info_list[i].pid, Convert.ToInt32(info.info_list[i].rank));
            }
        }

        /// <summary>
        /// 看见玩家下注呆馆
        /// </summary>
        /// <param name="notify"></param>
        public void RevcPutBets(Notification notify)
        {
            if (notify.Content == null)
                return;
            MsgAddPourRes info = notify.Content as MsgAddPourRes;
            if (info == null)
                return;
            // Every entry whose ID matches the pid receives the bet amount and the matching UI
            // update.
            for (int i = 0; i < mlstPlayersList.Count; i++)
            {
                if (info.pid == mlstPlayersList[i].ID)
                {
                    mlstPlayersList[i].UpdateBetsCoins(Convert.ToInt32(info.pour));
                    MainGameUI ui = UIManager.GetInstance().GetUI<MainGameUI>(EnumUIType.MainGameGUI);
                    if (ui != null)
                    {
                        ui.ShowPlyCoinsBets(info.pid, mlstPlayersList[i],Convert.ToInt32(info.pour));
                    }
                }
            }
        }

        /// <summary>
        /// 打开界面为玩家下注初始化牌
        /// </summary>
        /// <param name="notify"></param>
        public void RevcBetsList(Notification notify)
        {
            if (notify.Content == null)
                return;
            MsgBlackjackPlayerInfo info = notify.Content as MsgBlackjackPlayerInfo;
            if (info == null)
                return;

            // Carries one player's full bet state. The entry is updated with the challenge flag,
            // and then the UI lays out that player's bets from info.pour.
            for (int i = 0; i < mlstPlayersList.Count; i++)
            {
                if(info.player_base.pid == mlstPlayersList[i].ID)
                {
                    mlstPlayersList[i].UpdateBetsList(info,m_ChallengeModule.IsChallenge);
                    MainGameUI ui = UIManager.GetInstance().GetUI<MainGameUI>(EnumUIType.MainGameGUI);
                    if (ui != null)
                    {
                        ui.SetPlyBetsList(info.player_base.pid,mlstPlayersList[i],info.pour);
                    }
                }
            }
        }

        /// <summary>
        /// 玩家请求牌
        /// </summary>
        /// <param name="notify"></param>
        public void RevcHitCard(Notification notify) {
            if (notify.Content == null)
                return;
            MsgAskforCardsRes info = notify.Content as MsgAskforCardsRes;
            if (info == null)
                return;

            for (int i = 0; i < mlstPlayersList.Count; i++)
            {
                Player player = mlstPlayersList[i];
                if (player != null && player.ID == info.pid)
                {
                    // The cards are added to the hand named by is_hand before the UI reads the
                    // entry.
                    mlstPlayersList[i].UpdateCurCards(info.cards, info.is_hand, true);
                    MainGameUI ui = UIManager.GetInstance().GetUI<MainGameUI>(EnumUIType.MainGameGUI);
                    if(null != ui)
                    {
                        //是分牌
                        if(mnLastTurn == info.pid && info.is_hand != IsHitHandCard)
                        {
                            ui.SetSplitCardScale(player.Seat);
                        }

                        // Receives the list index i, not the seat, so it depends on Players order
                        // matching what the UI holds.
                        ui.SetHitCardsInfo(i,info.is_hand);
                    }
                }
                
            }
        }


        /// <summary>
        /// 服务器发来玩家信息并刷新
        /// 有加倍，停牌 ，爆牌 等状态， 需要刷新界面的情况
        /// </summary>
        /// <param name="notify"></param>
        public void RevcPlayerInfo(Notification notify)
        {
            if (notify.Content == null)
                return;
            MsgBlackjackPlayerInfo info = notify.Content as MsgBlackjackPlayerInfo;
            if (info == null)
                return;

            // While IsEnd is set, the entry is not updated, and a player who is not yet listed is
            // not added; the redraw below still runs for a listed player.
            if (!IsEnd) RevcPIInitOrUpdatePlayers(info);

            for (int i = 0; i < mlstPlayersList.Count; i++)
            {
                Player player = mlstPlayersList[i];
                if (player != null && player.ID == info.player_base.pid)
                {
                    MainGameUI ui = UIManager.GetInstance().GetUI<MainGameUI>(EnumUIType.MainGameGUI);
                    if(ui != null)
                    {
                        // Cards are redrawn first, then the bet display for that seat is cleared.
                        ui.RefreshPlayerCardsInfo(mlstPlayersList[i],player.Seat);
                        ui.ClearPlayerBets(mlstPlayersList[i],player.Seat);
                    }
                }
            }
        }

        /// <summary>
        /// 加倍
        /// </summary>
        public void DoubleCards()
        {

        }

        /// <summary>
        /// 分牌
        /// </summary>
        public void SplitCards()
        {

        }


        //方法

        /// <summary>
        /// 设置玩家游戏椅子号
        /// </summary>
        private void SetPlayersSeats(List<ulong> seatList)
        {
            // A player's seat is the position of its ID in seatList. With seatList [7,3,9], the
            // player with ID 9 gets Seat 2.
            for (int i = 0; i < Players.Count; i++ )
            {
                Player player = Players[i];
                if (player != null)
                {
                    // IndexOf returns the first position, so a repeated ID takes its earliest
                    // index. An absent ID logs and leaves Seat as it was.
                    int index = seatList.IndexOf(player.ID);
                    if (index >= 0)//= -1 则人对玩家不可见
                    {
                        player.Seat = index;
                    }
                    else
                    {
                        GameDebug.Log("seat error");
                    }
                }
            }
        }

        /// <summary>
        /// 更新 清除 玩家数据
        /// </summary>
        /// <param name="player_list"></param>
        private void ClearData(List<MsgBlackjackPlayerInfo> player_list)
        {
            // Removes every player whose ID appears in player_list, with i-- compensating for the
            // shift, and then clears IsStart so the next room-info message runs the initial setup
            // again.
            for (int i = 0; i < Players.Count; i++)
            {
                Player player = Players[i];
                if (player != null)
                {
                    if (GetIsHave(player_list, player) != null)
                    {
                        Players.Remove(player);
                        i--;
                    }
                }
            }
            IsStart = false;
        }
        /// <summary>
        /// Returns the first message entry whose pid equals the player's ID, or null when none
        /// matches, which is Find's default for a reference type.
        /// </summary>
        public MsgBlackjackPlayerInfo GetIsHave(List<MsgBlackjackPlayerInfo> player_list, Player player)
        {
            return player_list.Find(delegate(MsgBlackjackPlayerInfo obj)
            {
                if (obj.player_base.pid == player.ID)
                {
                    return true;
                }
                return false;
            });
        }

        /// <summary>
        /// Returns the first Player whose ID matches the message pid, or null. The merges use it,
        /// so a known ID updates its existing entry instead of being added again.
        /// </summary>
        public Player GetIsHave(List<Player> playerList,MsgBlackjackPlayerInfo player)
        {
            return playerList.Find(delegate(Player obj)
            {
                if (obj.ID == player.player_base.pid)
                    return true;
                return false;
            });
        }

        /// <summary>
        /// 玩家身上显示钱为0时，清除下注的钱显示
        /// </summary>
        public void ClearAllPlayersBets()
        {
            // Clears bets on every listed player; the dealer is not in this list and is left
            // alone.
            for (int i = 0; i < mlstPlayersList.Count; i++)
            {
                mlstPlayersList[i].ClearBets();
            }
        }

        /// <summary>
        /// 初始化 或 更新玩家信息
        /// </summary>
        /// <param name="player_list"></param>
        public void InitOrUpdatePlayers(List<MsgBlackjackPlayerInfo> player_list)
        {
            // A null or empty list is logged and ignored, leaving Players and Star as they were.
            if (player_list == null || player_list.Count == 0)
            {
                GameDebug.LogError("player info error");
                return;
            }
            ulong roleID = (ulong)Game.Instance.GameState["roleID"];
            for (int i = 0; i < player_list.Count; i++)
            {
                MsgBlackjackPlayerInfo playerInfo = player_list[i];
                if(playerInfo !=  null){
                    Player player = GetIsHave(Players,playerInfo);
                    if (player != null)//更新玩家
                    {
                        // The true flag is passed for table players; the dealer path passes false.
                        player.UpdatePlayer(playerInfo, true,m_ChallengeModule.IsChallenge);

                        if (roleID == player.ID)
                        {
                            //记录自己身上的信息
                            mrStar = player;
                        }
                    }
                    else
                    {
                        // New entries are appended, so the list keeps the order in which players
                        // were first seen.
                        player = new Player(playerInfo, true, m_ChallengeModule.IsChallenge);
                        Players.Add(player);
                        if (roleID == player.ID)
                        {
                            //记录自己身上的信息
                            Star = player;
                        }
                    }
                }
            }

        }

        /// <summary>
        /// Same merge as InitOrUpdatePlayers, except that existing entries use
        /// EndStateUpdatePlayer; used only for the end phase.
        /// </summary>
        public void EndInitOrUpdatePlayers(List<MsgBlackjackPlayerInfo> player_list)
        {
            if (player_list == null || player_list.Count == 0)
            {
                GameDebug.LogError("player info error");
                return;
            }
            ulong roleID = (ulong)Game.Instance.GameState["roleID"];
            for (int i = 0; i < player_list.Count; i++)
            {
                MsgBlackjackPlayerInfo playerInfo = player_list[i];
                if (playerInfo != null)
                {
                    Player player = GetIsHave(Players, playerInfo);
                    if (player != null)//更新玩家
                    {
                        player.EndStateUpdatePlayer(playerInfo, true, m_ChallengeModule.IsChallenge);

                        if (roleID == player.ID)
                        {
                            //记录自己身上的信息
                            mrStar = player;
                        }
                    }
                    else
                    {
                        player = new Player(playerInfo, true, m_ChallengeModule.IsChallenge);
                        Players.Add(player);
                        if (roleID == player.ID)
                        {
                            //记录自己身上的信息
                            Star = player;
                        }
                    }
                }
            }

        }


        /// <summary>
        /// Single-entry merge for RevcPlayerInfo. An existing entry is updated through
        /// PIRevcUpdatePlayer; an unknown pid is constructed and appended.
        /// </summary>
        public void RevcPIInitOrUpdatePlayers(MsgBlackjackPlayerInfo msgPly)
        {
            if (msgPly == null)
            {
                GameDebug.LogError("player info error");
                return;
            }
            ulong roleID = (ulong)Game.Instance.GameState["roleID"];
            Player player = GetIsHave(Players, msgPly);
            if (player != null)//更新玩家
            {
                player.PIRevcUpdatePlayer(msgPly, true, m_ChallengeModule.IsChallenge);

                if (roleID == player.ID)
                {
                    //记录自己身上的信息
                    mrStar = player;
                }
            }
            else
            {
                player = new Player(msgPly, true, m_ChallengeModule.IsChallenge);
                Players.Add(player);
                if (roleID == player.ID)
                {
                    //记录自己身上的信息
                    Star = player;
                }
            }

        }

        /// <summary>
        /// Called on entering the betting phase, so each player's card type starts fresh for the
        /// new round.
        /// </summary>
        public void ResetPlayerCardType()
        {
            for (int i = 0; i < mlstPlayersList.Count; i++)
            {
                mlstPlayersList[i].ResetCardType();
            }
        }

        /// <summary>
        /// 客户端发牌时设定玩家牌道类型； 1-8 黑杰克牌；0 普通牌； -1 爆牌；-2 停牌
        /// </summary>
        public void StartCheckBlackJack()
        {
            // Called on entering the deal phase, after the players are merged; the dealer is not
            // included.
            for (int i = 0; i < mlstPlayersList.Count; i++)
            {
                mlstPlayersList[i].CheckBlackJack();
            }
        }

        /// <summary>
        /// 初始化或刷新 庄家
        /// </summary>
        /// <param name="dealer"></param>
        public void InitOrUpdateDealer(MsgBlackjackPlayerInfo dealer)
        {
            // The dealer is built once and then updated in place. The message is passed on without
            // a null check, with the non-player flag false.
            if (Dealer != null)
            {
                Dealer.UpdatePlayer(dealer, false,m_ChallengeModule.IsChallenge);
            }
            else
            {
                Dealer = new Player(dealer,false,m_ChallengeModule.IsChallenge);
            }
        }

        /// <summary>
        /// 改变玩家坐位
        /// </summary>
        /// <param name="SeatList"></param>
        public void InitOrUpdateSeats(List<ulong> SeatList)
        {
            // The seat is the index in SeatList. With SeatList [5,0,8], the player with ID 8 gets
            // UpdateSeat(2). If an ID appears twice, the later index wins. Players missing from
            // the list keep their seat, and nothing is logged.
            for (int i = 0; i < SeatList.Count; i++)
            {
                for (int j = 0; j < Players.Count; j++)
                {
                    if (SeatList[i] == Players[j].ID)
                    {
                        Players[j].UpdateSeat(i);
                        // Read on each match; a match on the local role also resets Star to that
                        // entry.
                        ulong roleID = (ulong)Game.Instance.GameState["roleID"];
                        if (roleID == Players[j].ID)
                        {
                            //记录自己身上的信息
                            mrStar = Players[j];
                        }
                    }
                } 
            }
        }



        //判断玩家是否在玩家列表中？ 不在则返回玩家昵称
        public string IfPlayerInGame(ulong id)
        {
            // Has no break, so if IDs repeat the last match's name is returned. An ID that is not
            // listed gives string.Empty.
            string name = string.Empty;
            for (int i = 0; i < mlstPlayersList.Count; ++i)
            {
                if (mlstPlayersList[i].ID == id)
                {
                    name = mlstPlayersList[i].Name;
                }
            }
            return name;
        }
    }
}
