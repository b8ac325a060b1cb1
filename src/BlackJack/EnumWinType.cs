namespace BlackJack
{
    /// <summary>
    /// A player's result for the round, worked out from the balance before and after settling.
    /// </summary>
    public enum EnumWinType
    {
        EnumNone,
        EnumWIn,
        EnumLose,
        EnumPush,
    }
}
