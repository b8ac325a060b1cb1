using UnityEngine;
using System;
using System.IO ;
using System.Collections.Generic ;
using SolnoVia;

/// <summary>
/// Requests the money ranking from the server under "RMT". It stores the reply's own rank and
/// player list, then opens the ranking UI once they are stored.
/// </summary>
public class RankModule : BaseObject
{
    private List<MsgRankingPlayer> PlyRankList = new List<MsgRankingPlayer>();
    /// <summary>
    /// Stays -1 until the first ranking reply arrives.
    /// </summary>
    private int m_rank = -1;
    public RankModule()
    {
        AutoRegisterToModuleManager = true ;
    }
    public static Dictionary<TBlackJackState,float> StateWaitTimeDict = new Dictionary<TBlackJackState, float>();
    protected override void OnLoad()
    {
        Net.NetManager.GetInstance().AddCallback("RMT",RevcMoneyRank);
        base.OnLoad();
    }
    public void SendAskMoneyRank()
    {
        Net.NetManager.GetInstance().SendMsgToServer("RMT");
    }
    public void RevcMoneyRank(Net.Message msg)
    {
        MemoryStream ms = new MemoryStream(msg.ReadBytes());
        MsgRankingTop ranking = (MsgRankingTop)Game.Serial.Deserialize(ms, null, typeof(MsgRankingTop));
        m_rank = Convert.ToInt32(ranking.my_rank);
        // Clearing before replacing empties the list object that GetPlyList returned earlier, so
        // callers still holding it see no old entries.
        PlyRankList.Clear();
        PlyRankList = ranking.player_list;
        UIManager.GetInstance().OpenUI(EnumUIType.RankGUI);
    }
    public int GetMyRank()
    {
        return m_rank;
    }
    public List<MsgRankingPlayer> GetPlyList()
    {
        return PlyRankList;
    }
}
