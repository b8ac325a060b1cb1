using System;
using System.Collections.Generic;
using UnityEngine;
using BlackJack;
using SolnoVia;

/// <summary>
/// The blackjack table HUD (EnumUIType.MainGameGUI), opened by GameScene: each seat's player, coins,
/// bet, cards, hand value and result, the dealer, whose turn, the countdown, viewers and tips. The
/// chip, bet, action and insurance buttons show only where the table allows them. Clicking a seat
/// opens that player's profile (where a tip is given); the option button opens OptionGUI.
/// </summary>
public class MainGameUI : BaseUI
{
    public GameObject[] Seat;
    public UILabel[] LblName;
    public UILabel[] LblCoin;
    public UILabel[] LblBet;
    public UILabel[] LblCards;
    public UILabel[] LblSplitCards;
    public UILabel[] LblValue;
    public UILabel[] LblResult;
    public GameObject[] Light;
    public UILabel LblDealerCards;
    public UILabel LblDealerValue;
    public UILabel LblState;
    public UILabel LblTurn;
    public UILabel LblCountDown;
    public UILabel LblViewers;
    public UILabel LblTip;
    public GameObject BetPanel;
    public UIButton[] BtnChip;
    public UILabel[] LblChip;
    public UIButton BtnConfirm;
    public UIButton BtnClear;
    public GameObject ActionPanel;
    public UIButton BtnHit;
    public UIButton BtnStand;
    public UIButton BtnDouble;
    public UIButton BtnSplit;
    public GameObject InsurancePanel;
    public UIButton BtnInsurance;
    public UIButton BtnSkipInsurance;
    public UIButton BtnOption;
    public UIButton BtnFriends;
    public UIGrid GridFriends;

    // Seats whose split hand is the one being played.
    private bool[] m_SplitInPlay;
    private Dictionary<ulong, int> m_Ranks = new Dictionary<ulong, int>();
    private bool m_bInsuranceAnswered;
    // A chip has been put this betting round (the bet list then holds this round's chips).
    private bool m_bChipPut;
    private float m_fCountDownEnd;
    // The room state the countdown runs for; another state shows none.
    private TBlackJackState m_eCountDownState;

    public override EnumUIType GetUIType()
    {
        return EnumUIType.MainGameGUI;
    }

    protected override void OnLoad()
    {
        m_SplitInPlay = new bool[Seat.Length];
        MessageController.Instance.AddNotification(NotificationNames.START_COUNT_DOWN, StartCountDown);
        for (int i = 0; i < Seat.Length; i++)
            UIManager.SetButtonEventHandler(Seat[i], EnumButtonEvent.OnClick, OpenPlayerDetail, i, 0);
        for (int i = 0; i < BtnChip.Length; i++)
            UIManager.SetButtonEventHandler(BtnChip[i].gameObject, EnumButtonEvent.OnClick, PutChip, i, 0);
        UIManager.SetButtonEventHandler(BtnConfirm.gameObject, EnumButtonEvent.OnClick, ConfirmBets, 0, 0);
        UIManager.SetButtonEventHandler(BtnClear.gameObject, EnumButtonEvent.OnClick, ClearBets, 0, 0);
        UIManager.SetButtonEventHandler(BtnHit.gameObject, EnumButtonEvent.OnClick, Hit, 0, 0);
        UIManager.SetButtonEventHandler(BtnStand.gameObject, EnumButtonEvent.OnClick, Stand, 0, 0);
        UIManager.SetButtonEventHandler(BtnDouble.gameObject, EnumButtonEvent.OnClick, DoubleDown, 0, 0);
        UIManager.SetButtonEventHandler(BtnSplit.gameObject, EnumButtonEvent.OnClick, Split, 0, 0);
        UIManager.SetButtonEventHandler(BtnInsurance.gameObject, EnumButtonEvent.OnClick, Insure, 1, 0);
        UIManager.SetButtonEventHandler(BtnSkipInsurance.gameObject, EnumButtonEvent.OnClick, Insure, 0, 0);
        UIManager.SetButtonEventHandler(BtnOption.gameObject, EnumButtonEvent.OnClick, OpenOption, 0, 0);
        MessageController.Instance.AddNotification(NotificationNames.REFRESH_INSIDE_FRIEND_GUI, ShowFriends);
        // The room chat, as the lobby has it.
        UIManager.GetInstance().OpenUI(EnumUIType.RoomChatGUI);
        UIManager.SetButtonEventHandler(BtnFriends.gameObject, EnumButtonEvent.OnClick, AskFriends, 0, 0);
        base.OnLoad();
    }

    protected override void OnRelease()
    {
        MessageController.Instance.RemoveNotification(NotificationNames.START_COUNT_DOWN, StartCountDown);
        MessageController.Instance.RemoveNotification(NotificationNames.REFRESH_INSIDE_FRIEND_GUI, ShowFriends);
        UIManager.GetInstance().CloseUI(EnumUIType.RoomChatGUI);
        base.OnRelease();
    }

    protected override void OnUpdate(float deltaTime)
    {
        GameScene scene = Scene;
        int left = (int)Math.Ceiling(m_fCountDownEnd - Time.time);
        bool running = scene != null && scene.GameCurState == m_eCountDownState && left > 0;
        LblCountDown.text = running ? left.ToString() : string.Empty;
    }

    private GameScene Scene
    {
        get { return Game.Instance.GetCurScene() as GameScene; }
    }

    private static BlackJackModule Module
    {
        get { return ModuleManager.Instance.GetModule<BlackJackModule>(); }
    }

    /// <summary>
    /// The chip values of the room being played (Config/GameBlackJack blackjack_coin_val).
    /// </summary>
    private static List<int> Chips
    {
        get
        {
            List<int> chips;
            PlayerDataModule.RoomCoinDict.TryGetValue(Module.GameingType, out chips);
            return chips ?? new List<int>();
        }
    }

    //******************************GameScene calls*****************************

    /// <summary>
    /// Draws the table afresh (a new round or the first room info).
    /// </summary>
    public void InitData()
    {
        List<int> chips = Chips;
        for (int i = 0; i < LblChip.Length; i++)
            LblChip[i].text = i < chips.Count ? chips[i].ToString() : string.Empty;
        RefreshPlayer();
        ShowViewPlayer();
    }

    public void RefreshPlayer()
    {
        GameScene scene = Scene;
        if (scene == null)
            return;
        for (int seat = 0; seat < Seat.Length; seat++)
            DrawSeat(scene, seat);
        DrawDealer(scene);
        ShowOrHideButtons();
    }

    public void RefreshPlayerCardsInfo(Player player, int seat)
    {
        RefreshPlayer();
    }

    public void ClearPlayerBets(Player player, int seat)
    {
        RefreshPlayer();
    }

    public void SetPlyBetsList(ulong pid, Player player, List<MsgPour> pour)
    {
        RefreshPlayer();
    }

    public void ShowPlyCoinsBets(ulong pid, Player player, int pour)
    {
        RefreshPlayer();
    }

    /// <summary>
    /// A card for the player at list index index, on the first hand or the split hand.
    /// </summary>
    public void SetHitCardsInfo(int index, bool isHand)
    {
        RefreshPlayer();
    }

    /// <summary>
    /// Called before the player leaves the list, so the seat is emptied here.
    /// </summary>
    public void RemovePlayer(int seat)
    {
        if (seat >= 0 && seat < Seat.Length)
        {
            Seat[seat].SetActive(false);
            m_SplitInPlay[seat] = false;
        }
    }

    public void setLightPos(int seat)
    {
        GameScene scene = Scene;
        Player player = scene == null ? null : FindSeat(scene, seat);
        LblTurn.text = player == null ? string.Empty : player.Name + "'s turn";
        for (int i = 0; i < Light.Length; i++)
            Light[i].SetActive(i == seat);
    }

    /// <summary>
    /// The split hand of this seat is now the one being played.
    /// </summary>
    public void SetSplitCardScale(int seat)
    {
        if (seat >= 0 && seat < m_SplitInPlay.Length)
            m_SplitInPlay[seat] = true;
    }

    public void ShowGiveTips(int srcSeat, int decSeat, int tipType, int srcIndex, int decIndex)
    {
        GameScene scene = Scene;
        if (scene == null)
            return;
        LblTip.text = scene.Players[srcIndex].Name + " tipped " + scene.Players[decIndex].Name + " " + tipType;
        RefreshPlayer();
    }

    public void ShowOtherPlyRank(ulong pid, int rank)
    {
        m_Ranks[pid] = rank;
        RefreshPlayer();
    }

    public void ShowViewPlayer()
    {
        GameScene scene = Scene;
        if (scene == null)
            return;
        List<string> names = new List<string>();
        foreach (PlayerViewer viewer in scene.viewerPlayerList)
            names.Add(viewer.name);
        LblViewers.text = "Viewers: " + names.Count + (names.Count > 0 ? " (" + string.Join(", ", names) + ")" : string.Empty);
    }

    /// <summary>
    /// Chips while betting is open; on your turn hit and stand, double on two cards and split as
    /// Player.IsCanSplit allows; insurance once the deal shows the dealer's ace.
    /// </summary>
    public void ShowOrHideButtons()
    {
        GameScene scene = Scene;
        if (scene == null || scene.FSM == null)
            return;
        FSMState state = scene.FSM.CurrentState;
        Player star = scene.Star;
        LblState.text = StateText(state);
        if (state is StartState)
            m_bInsuranceAnswered = false;
        else
            m_bChipPut = false;

        bool betting = state is StartState && star != null;
        BetPanel.SetActive(betting);
        BtnClear.gameObject.SetActive(betting && star.AllBet > 0);

        if (!(state is DetermineState))
            setLightPos(-1);
        bool acting = state is DetermineState && scene.IsMyTurn && scene.IsCanPlay;
        ActionPanel.SetActive(acting);
        if (acting)
        {
            BtnDouble.gameObject.SetActive(ActiveHand(star).Count == 2);
            BtnSplit.gameObject.SetActive(star.IsCanSplit());
        }

        InsurancePanel.SetActive(state is DealState && scene.IsCanPlay && !m_bInsuranceAnswered
            && scene.Dealer != null && scene.Dealer.IsCanSurrender());
    }

    //******************************drawing*************************************

    private static string StateText(FSMState state)
    {
        if (state is StartState) return "PLACE YOUR BETS";
        if (state is DealState) return "DEALING";
        if (state is DetermineState) return "PLAYING";
        if (state is BalanceState) return "DEALER PLAYS";
        if (state is EndState) return "ROUND OVER";
        return string.Empty;
    }

    private static Player FindSeat(GameScene scene, int seat)
    {
        foreach (Player player in scene.Players)
        {
            if (player.Seat == seat)
                return player;
        }
        return null;
    }

    private void DrawSeat(GameScene scene, int seat)
    {
        Player player = FindSeat(scene, seat);
        // At the round's end the players who sat it out are not shown.
        bool shown = player != null && !(scene.IsEnd && player.CurCards.Count == 0);
        Seat[seat].SetActive(shown);
        if (!shown)
            return;
        if (player.SplitCards.Count == 0)
            m_SplitInPlay[seat] = false;
        int rank;
        LblName[seat].text = player.Name + (m_Ranks.TryGetValue(player.ID, out rank) ? " #" + rank : string.Empty);
        LblCoin[seat].text = player.Coin.ToString();
        LblBet[seat].text = player.AllBet > 0 ? "Bet " + player.AllBet : string.Empty;
        LblCards[seat].text = CardsText(player.CurCards, false);
        LblSplitCards[seat].text = CardsText(player.SplitCards, false);
        string value = HandValue(player, player.CurCards, false);
        if (player.SplitCards.Count > 0)
            value += " / " + HandValue(player, player.SplitCards, false) + (m_SplitInPlay[seat] ? " (split hand)" : string.Empty);
        LblValue[seat].text = value;
        LblResult[seat].text = scene.FSM.CurrentState is EndState ? ResultText(player) : string.Empty;
    }

    private void DrawDealer(GameScene scene)
    {
        Player dealer = scene.Dealer;
        FSMState state = scene.FSM.CurrentState;
        // The hole card is turned over once the dealer plays.
        bool reveal = state is BalanceState || state is EndState;
        LblDealerCards.text = dealer == null ? string.Empty : CardsText(dealer.CurCards, reveal);
        LblDealerValue.text = dealer == null ? string.Empty : HandValue(dealer, dealer.CurCards, reveal);
    }

    private static string ResultText(Player player)
    {
        string text = player.CardType == EnumCardType.EnumBlackJack ? "BLACKJACK " : string.Empty;
        switch (player.WinType)
        {
            case EnumWinType.EnumWIn:
                return text + "WIN +" + player.WinCoin;
            case EnumWinType.EnumLose:
                return text + "LOSE";
            case EnumWinType.EnumPush:
                return text + "PUSH";
        }
        return text;
    }

    private static string CardsText(List<Card> cards, bool reveal)
    {
        List<string> names = new List<string>();
        foreach (Card card in cards)
            names.Add(card.IsCardUp || reveal ? CardText(card) : "??");
        return string.Join(" ", names);
    }

    private static string CardText(Card card)
    {
        string rank;
        switch (card.FaceVal)
        {
            case FaceValue.Ace: rank = "A"; break;
            case FaceValue.Jack: rank = "J"; break;
            case FaceValue.Queen: rank = "Q"; break;
            case FaceValue.King: rank = "K"; break;
            default: rank = ((int)card.FaceVal).ToString(); break;
        }
        switch (card.Suit)
        {
            case TCardsType.CARDS_TYPE_HONGTAO: return rank + "H";
            case TCardsType.CARDS_TYPE_MEIHUA: return rank + "C";
            case TCardsType.CARDS_TYPE_FANGPIAN: return rank + "D";
            default: return rank + "S";
        }
    }

    /// <summary>
    /// The points of the cards showing, aces counted 1 or 11.
    /// </summary>
    private static string HandValue(Player player, List<Card> cards, bool reveal)
    {
        List<Card> showing = cards.FindAll(card => card.IsCardUp || reveal);
        return showing.Count == 0 ? string.Empty : player.GetSumOfHand(showing).ToString();
    }

    private List<Card> ActiveHand(Player star)
    {
        return star.Seat >= 0 && m_SplitInPlay[star.Seat] ? star.SplitCards : star.CurCards;
    }

    //******************************buttons*************************************

    void StartCountDown(Notification notify)
    {
        m_fCountDownEnd = Time.time + Convert.ToSingle(notify.Content);
        GameScene scene = Scene;
        if (scene != null)
            m_eCountDownState = scene.GameCurState;
    }

    /// <summary>
    /// One chip on the bet. Refused here, before anything is sent, when the bet would pass the
    /// room's maximum (its smallest chip times blackjack_max_bet_rate) or the player's coins.
    /// </summary>
    void PutChip(ButtonScript obj, object args, int param1, int param2)
    {
        GameScene scene = Scene;
        List<int> chips = Chips;
        if (scene == null || scene.Star == null || param1 >= chips.Count)
            return;
        Player star = scene.Star;
        int chip = chips[param1];
        if (star.AllBet + chip > chips[0] * BlackJackModule.BJBetRate)
        {
            GameMessage.ShowMessage("Over The Table Limit");
            return;
        }
        if (chip > star.Coin)
        {
            GameMessage.ShowMessage("Not Enough Coins");
            return;
        }
        BlackJackModule module = Module;
        // The first chip of a round starts a new bet list; until then it holds the last round's.
        if (!m_bChipPut)
            module.ClearBetsList();
        m_bChipPut = true;
        module.AddToBetsList(chip);
        module.SendWager(chip);
    }

    /// <summary>
    /// Confirms the chips put this round, or with none put yet bets the last round's chips again.
    /// </summary>
    void ConfirmBets(ButtonScript obj, object args, int param1, int param2)
    {
        List<MsgPour> pours = new List<MsgPour>();
        foreach (int chip in Module.PutBetsList)
        {
            MsgPour pour = pours.Find(p => p.pour == chip);
            if (pour == null)
            {
                pour = new MsgPour();
                pour.pour = (uint)chip;
                pours.Add(pour);
            }
            pour.num++;
        }
        if (pours.Count > 0)
            Module.SendBetsList(pours);
    }

    void ClearBets(ButtonScript obj, object args, int param1, int param2)
    {
        Module.ClearBetsList();
        Module.SendClearBets();
    }

    void Hit(ButtonScript obj, object args, int param1, int param2)
    {
        GameScene scene = Scene;
        if (scene != null && scene.Star != null)
            Module.SendRequestCard(ActiveHand(scene.Star) == scene.Star.CurCards);
    }

    void Stand(ButtonScript obj, object args, int param1, int param2)
    {
        Module.SendStandCard(true);
    }

    void DoubleDown(ButtonScript obj, object args, int param1, int param2)
    {
        Module.SendDoubleCard(true);
    }

    void Split(ButtonScript obj, object args, int param1, int param2)
    {
        Module.SendSplitCard();
    }

    /// <summary>
    /// Takes (param1 1) or skips insurance; either answers the offer for this round.
    /// </summary>
    void Insure(ButtonScript obj, object args, int param1, int param2)
    {
        if (param1 == 1)
            Module.SendInsurance();
        else
            Module.SendSkipInsurance();
        m_bInsuranceAnswered = true;
        ShowOrHideButtons();
    }

    /// <summary>
    /// The seated player's profile, from which a tip is given.
    /// </summary>
    void OpenPlayerDetail(ButtonScript obj, object args, int param1, int param2)
    {
        GameScene scene = Scene;
        Player player = scene == null ? null : FindSeat(scene, param1);
        if (player == null || player.PlyInfo == null)
            return;
        BlackJackModule module = Module;
        module.LookingID = player.ID;
        module.SendAskPlyDetail(player.ID);
        ModuleManager.Instance.GetModule<PlayerDataModule>().GameInsideOpenDetail(player.PlyInfo.username);
    }

    void AskFriends(ButtonScript obj, object args, int param1, int param2)
    {
        ModuleManager.Instance.GetModule<FriendModule>().sendFriendList();
    }

    /// <summary>
    /// The friends (online ones first) in fresh cells; an online friend's cell invites them here.
    /// </summary>
    void ShowFriends(Notification notify)
    {
        foreach (Transform cell in GridFriends.transform)
            Destroy(cell.gameObject);
        List<FriendBase> friends = ModuleManager.Instance.GetModule<FriendModule>().getSortFriendList();
        for (int i = 0; i < friends.Count; i++)
        {
            GameObject cell = NGUITools.AddChild(GridFriends.gameObject, Resources.Load("Prefab/CasinoUI/InGameFriendCell") as GameObject);
            InGameFriendCell friend = cell.GetComponent<InGameFriendCell>();
            friend.ShowFriendInfo(friends[i], i);
            UIManager.SetButtonEventHandler(friend.BtnThis.gameObject, EnumButtonEvent.OnClick, InviteFriend, i, 0);
        }
        GridFriends.repositionNow = true;
    }

    void InviteFriend(ButtonScript obj, object args, int param1, int param2)
    {
        List<FriendBase> friends = ModuleManager.Instance.GetModule<FriendModule>().getSortFriendList();
        if (param1 < friends.Count)
            ModuleManager.Instance.GetModule<FriendModule>().sendFriendInvite(friends[param1].roleID);
    }

    void OpenOption(ButtonScript obj, object args, int param1, int param2)
    {
        UIManager.GetInstance().OpenUI(EnumUIType.OptionGUI);
    }
}
