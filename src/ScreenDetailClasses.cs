/*
 * Plain data holders: start and end angles, a buff type and value, another player's texture and
 * profile, game room and game index descriptions, and store sale entries. They carry no behavior;
 * StoreModule fills StoreSaleDetailClass from the shop config and the server's bonus data.
 */
using System.Collections.Generic;
using SolnoVia;
using ProtoBuf;

//使用的
public class FortuneValueDetail
{
    public float startAngle;
    public float overAngle;
}
#region 抽奖界面使用的
public class FightBuffUse
{
    public int nType;
    public int nValue;
}
#endregion

#region 其他玩家 使用的
public class OtherFBDetail
{
    public UnityEngine.Texture tex;
    public Dictionary<string, string> profile;
}
#endregion

#region 商城界面使用的
public class GameDetailClass
{
    public string sRoomName;
    public string sRoomType;
    public GameOrChallenge eChallengeType;
    public string sRoomIcon;
    public string sRoomBg;
    public string sRoomScene;
    public int nNeedScore;
    public int nMaxRoomNum;
}
public class GameIndexClass
{
    public string sGameName;
    public string sGameType;
    public string sGameIcon;
    public string sGameBg;
    public string sEnterScene;
    public List<GameDetailClass> mGameDetailList;
}
#endregion
//*******************StoreModule**********************
#region Store module
//////////////////////////////////////////////////////////////////////////
//					StoreModule
//////////////////////////////////////////////////////////////////////////
public class StoreSaleDetailClass
{
    /// <summary>
    /// sSKU repeats the key used in StoreModule.StoreSaleDict; nWeight orders the store from high
    /// to low, and fCost is what GetSkuNeedMoney returns.
    /// </summary>
    public string sSKU = string.Empty;
    public int nBaseMoney;
    public int nWeight;
    public float fCost;
    public float fBonus;
}
#endregion
