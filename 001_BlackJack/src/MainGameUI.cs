using System.Collections.Generic;
using BlackJack;
using SolnoVia;

/// <summary>
/// The blackjack table HUD (EnumUIType.MainGameGUI). GameScene calls it when the table changes. For
/// now it keeps what each seat shows (name, coins, bet, cards, rank), the turn light and which
/// buttons are up, read from the scene's players.
/// </summary>
public class MainGameUI : BaseUI
{
    /// <summary>
    /// What one seat shows. Cards are sprite names ("ht" + "j", ...), "back" for a face-down card.
    /// </summary>
    public class SeatView
    {
        public ulong ID;
        public string Name;
        public long Coin;
        public int Bet;
        public List<string> Cards = new List<string>();
        public List<string> SplitCards = new List<string>();
        public bool SplitInPlay;
        public int Rank;
    }

    public Dictionary<int, SeatView> Seats = new Dictionary<int, SeatView>();
    public SeatView DealerSeat = new SeatView();
    public int LightSeat = -1;
    public bool BetButtonsShown;
    public bool ActionButtonsShown;
    public bool SplitButtonShown;
    public int ViewerCount;
    public string LastTip = string.Empty;

    public override EnumUIType GetUIType()
    {
        return EnumUIType.MainGameGUI;
    }

    private GameScene Scene
    {
        get { return Game.Instance.CurScene as GameScene; }
    }

    /// <summary>
    /// Rebuilds every seat from the scene's players.
    /// </summary>
    public void InitData()
    {
        Seats.Clear();
        LightSeat = -1;
        RefreshPlayer();
        ShowOrHideButtons();
        ShowViewPlayer();
    }

    public void RefreshPlayer()
    {
        GameScene scene = Scene;
        if (scene == null)
            return;
        foreach (Player player in scene.Players)
        {
            if (player.Seat >= 0)
                RefreshPlayerCardsInfo(player, player.Seat);
        }
        if (scene.Dealer != null)
            FillCards(DealerSeat, scene.Dealer);
    }

    public void RefreshPlayerCardsInfo(Player player, int seat)
    {
        SeatView view = GetSeat(seat);
        view.ID = player.ID;
        view.Name = player.Name;
        view.Coin = player.Coin;
        view.Bet = player.AllBet;
        FillCards(view, player);
    }

    public void RemovePlayer(int seat)
    {
        Seats.Remove(seat);
        if (LightSeat == seat)
            LightSeat = -1;
    }

    /// <summary>
    /// A new card for the player at list index index, on the first hand or the split hand.
    /// </summary>
    public void SetHitCardsInfo(int index, bool isHand)
    {
        GameScene scene = Scene;
        if (scene == null || index < 0 || index >= scene.Players.Count)
            return;
        Player player = scene.Players[index];
        SeatView view = GetSeat(player.Seat);
        List<Card> cards = isHand ? player.CurCards : player.SplitCards;
        SetCards(isHand ? view.Cards : view.SplitCards, cards);
    }

    public void setLightPos(int seat)
    {
        LightSeat = seat;
    }

    /// <summary>
    /// The split hand of this seat is now the one being played.
    /// </summary>
    public void SetSplitCardScale(int seat)
    {
        GetSeat(seat).SplitInPlay = true;
    }

    public void SetPlyBetsList(ulong pid, Player player, List<MsgPour> pour)
    {
        SeatView view = GetSeat(player.Seat);
        view.Bet = player.AllBet;
        view.Coin = player.Coin;
    }

    public void ShowPlyCoinsBets(ulong pid, Player player, int pour)
    {
        SeatView view = GetSeat(player.Seat);
        view.Bet = player.AllBet;
        view.Coin = player.Coin;
    }

    /// <summary>
    /// Clears the seat's chips once the player has no bet left.
    /// </summary>
    public void ClearPlayerBets(Player player, int seat)
    {
        if (player.AllBet == 0)
            GetSeat(seat).Bet = 0;
    }

    public void ShowGiveTips(int srcSeat, int decSeat, int tipType, int srcIndex, int decIndex)
    {
        GameScene scene = Scene;
        if (scene == null)
            return;
        GetSeat(srcSeat).Coin = scene.Players[srcIndex].Coin;
        GetSeat(decSeat).Coin = scene.Players[decIndex].Coin;
        LastTip = scene.Players[srcIndex].Name + " -> " + scene.Players[decIndex].Name + ": " + tipType;
    }

    /// <summary>
    /// Betting chips while betting is open; hit, stand, double (and split for a pair) on your turn.
    /// </summary>
    public void ShowOrHideButtons()
    {
        GameScene scene = Scene;
        if (scene == null || scene.FSM == null)
            return;
        BetButtonsShown = scene.FSM.CurrentState is StartState && scene.Star != null;
        ActionButtonsShown = scene.FSM.CurrentState is DetermineState && scene.IsMyTurn && scene.IsCanPlay;
        SplitButtonShown = ActionButtonsShown && scene.Star.IsCanSplit();
    }

    public void ShowOtherPlyRank(ulong pid, int rank)
    {
        foreach (SeatView view in Seats.Values)
        {
            if (view.ID == pid)
                view.Rank = rank;
        }
    }

    public void ShowViewPlayer()
    {
        GameScene scene = Scene;
        ViewerCount = scene == null ? 0 : scene.viewerPlayerList.Count;
    }

    private SeatView GetSeat(int seat)
    {
        SeatView view;
        if (!Seats.TryGetValue(seat, out view))
        {
            view = new SeatView();
            Seats.Add(seat, view);
        }
        return view;
    }

    private static void FillCards(SeatView view, Player player)
    {
        SetCards(view.Cards, player.CurCards);
        SetCards(view.SplitCards, player.SplitCards);
        if (player.SplitCards.Count == 0)
            view.SplitInPlay = false;
    }

    private static void SetCards(List<string> names, List<Card> cards)
    {
        names.Clear();
        foreach (Card card in cards)
            names.Add(card.IsCardUp ? card.CardType + card.CardNum : "back");
    }
}
