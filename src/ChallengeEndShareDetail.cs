/// <summary>
/// What the end-of-tournament share shows: name, rank and prize, as text.
/// </summary>
public class ChallengeEndShareDetail
{
    public string sName;
    public string sRank;
    public string sMoney;
}
