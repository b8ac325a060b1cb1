/// <summary>
/// One daily opening window of a tournament room from Config/GameConfig challenge_time: the
/// "HH:MM" texts and the same times as seconds since midnight.
/// </summary>
public class ChallengeDetailClass
{
    public string sOpenTime;
    public string sCloseTime;
    public string sClearTime;
    public int nOpenTime;
    public int nCloseTime;
}
