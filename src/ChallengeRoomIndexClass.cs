using System.Collections.Generic;

/// <summary>
/// One tournament room type from Config/GameConfig: entry cost, opening windows, and prizes by rank.
/// The collections stay null until the config reader creates them.
/// </summary>
public class ChallengeRoomIndexClass
{
    public int nCostMoney;
    public int nLastTime; //秒
    public List<ChallengeDetailClass> mChalDetailList;
    public Dictionary<int, ChallengeRewardClass> mRewardDict;
}
