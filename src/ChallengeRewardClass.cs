/// <summary>
/// The prize of one tournament rank: a base amount plus a share of the prize pool.
/// </summary>
public class ChallengeRewardClass
{
    public long lBaseReward;
    public float fPOT;
}
