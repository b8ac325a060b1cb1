namespace BlackJack
{
    /// <summary>
    /// Card rank. The numbers are the server's card index (MsgBlackJackCard.index) and, up to Ten,
    /// the card's points.
    /// </summary>
    public enum FaceValue
    {
        Ace = 1,
        Two = 2,
        Three = 3,
        Four = 4,
        Five = 5,
        Six = 6,
        Seven = 7,
        Eight = 8,
        Nine = 9,
        Ten = 10,
        Jack = 11,
        Queen = 12,
        King = 13,
    }
}
