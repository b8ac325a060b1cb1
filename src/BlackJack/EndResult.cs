namespace BlackJack
{
    /// <summary>
    /// Who won a settled round.
    /// </summary>
    public enum EndResult
    {
        PlayerWin,
    }
}
