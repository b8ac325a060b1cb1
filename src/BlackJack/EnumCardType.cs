namespace BlackJack
{
    /// <summary>
    /// Kind of a player's hand: none yet, or a blackjack (an ace and a ten-point card).
    /// </summary>
    public enum EnumCardType
    {
        EnumNone = 0,
        EnumBlackJack = 1,
    }
}
