namespace BlackJack
{
    /// <summary>
    /// A seat's role: a player with bets on the table, a seated player without bets, or the dealer.
    /// </summary>
    public enum EnumPlayerType
    {
        EnumPlayer,
        EnumTraveller,
        EnumDealer,
    }
}
