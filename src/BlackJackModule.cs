/*
 * Client-side blackjack table module. On load it reads the state timers and the bet-rate cap from
 * the GameBlackJack XML config, then registers one handler per server message key. Send methods
 * build protobuf messages and post them under a key. Most receive handlers deserialize the payload
 * and rebroadcast it as a Notification named after that same key, so screens listen for
 * notifications rather than network traffic. The module also keeps the current room type, a cache
 * of player details read through LookingID, and the chips put down this round. LoadGameConfig has
 * to run before UpdateRoomStateTime, because the countdown reads the loaded timers.
 */
using UnityEngine;
using System;
using System.Collections.Generic;
using System.IO;
using System.Xml;
using ProtoBuf;
using Net;
using SolnoVia;
using System.Linq;

public class BlackJackModule : BaseObject
{
    SolnoVia.TBlackJackState m_eBJState;
    long m_lStateCountDown;
    /// <summary>
    /// Selects which cached entry getplyDetail returns; set it to the player being viewed before
    /// reading.
    /// </summary>
    ulong m_lLookingID;
    /// <summary>
    /// Room type of the table being entered; SendEnterRoom and SendInvitEnterRoom set it, and
    /// RevcLeave empties it when the local player leaves.
    /// </summary>
    string m_sGameingType = string.Empty; 
    /// <summary>
    /// Chips the player has put down, appended by AddToBetsList and emptied by ClearBetsList.
    /// </summary>
    List<int> m_PutBetsList = new List<int>();
    /// <summary>
    /// Player details keyed by role id, filled by RevcAskPlyDetail; a player's entry is replaced on
    /// each new reply.
    /// </summary>
    Dictionary<ulong, GamePlyDetail> mPlyDetailDict = new Dictionary<ulong, GamePlyDetail>();

    /// <summary>
    /// Static, so every instance shares it; values are in seconds, converted from config
    /// milliseconds, and only the four waiting states read from config get an entry.
    /// </summary>
    public static Dictionary<SolnoVia.TBlackJackState, float> StateWaitTimeDict = new Dictionary<SolnoVia.TBlackJackState, float>();
    /// <summary>
    /// Stays 1 unless the config has a blackjack_max_bet_rate node.
    /// </summary>
    public static int BJBetRate = 1;

    public BlackJackModule()
    {
        AutoRegisterToModuleManager = true;
    }

    public TBlackJackState BJStateNow
    {
        get { return m_eBJState; }
        set { m_eBJState = value; }
    }

    public long StateCountDown
    {
        get { return m_lStateCountDown; }
        set { m_lStateCountDown = value; }
    }

    public ulong LookingID
    {
        get { return m_lLookingID; }
        set { m_lLookingID = value; }
    }

    public string GameingType
    {
        get { return m_sGameingType; }
        set { m_sGameingType = value; }
    }

    /// <summary>
    /// Returns the live list, not a copy, so changes made through it are seen by this module.
    /// </summary>
    public List<int> PutBetsList
    {
        get { return m_PutBetsList; }
    }

    /// <summary>
    /// 模块加载 整个游戏被加载时
    /// </summary>
    protected override void OnLoad()
    {
        // Config loads before the callbacks are registered, so the timer table is filled before a
        // state message can ask for a countdown.
        LoadGameConfig();

        NetManager.GetInstance().AddCallback("BJ_P", RevcWager);
        NetManager.GetInstance().AddCallback("BJ_RP", RevcBetsList);
        NetManager.GetInstance().AddCallback("BJ_AC", RevcRequestCard);
        NetManager.GetInstance().AddCallback("BJ_SC", RevcSplitCard);
        NetManager.GetInstance().AddCallback("BJ_STD", RevcStandCard);
        NetManager.GetInstance().AddCallback("BJ_BS", RevcInsurance);
        NetManager.GetInstance().AddCallback("BJ_DB", RevcDoubleCard);

        NetManager.GetInstance().AddCallback("BJ_GI", RevcBJRoomInfo);
        NetManager.GetInstance().AddCallback("BJ_PI", RevcPlyInfo);
        NetManager.GetInstance().AddCallback("BJ_TR", RevcPlyId);
        NetManager.GetInstance().AddCallback("LR", RevcLeave);
        NetManager.GetInstance().AddCallback("BJ_Tip", RevcGiveTips);
        NetManager.GetInstance().AddCallback("RPI", RevcAskPlyDetail);
        NetManager.GetInstance().AddCallback("RKPI", RevcAskPlyKPI);

        NetManager.GetInstance().AddCallback("EV", RecvViewerEnter);
        NetManager.GetInstance().AddCallback("LV", RecvViewerLeave);
        NetManager.GetInstance().AddCallback("CBR", RecvAllPlyRank);

        base.OnLoad();
    }

    /// <summary>
    /// 模块释放 整个游戏被释放时
    /// </summary>
    protected override void OnRelease()
    {
        base.OnRelease();
    }

    /// <summary>
    /// Only four states start a countdown; bjs_wait_xs and any other state start none, which also
    /// avoids a lookup of bjs_wait_xs, which has no entry in StateWaitTimeDict.
    /// </summary>
    public void UpdateRoomStateTime(SolnoVia.TBlackJackState state_now, long state_time)
    {
        switch (state_now)
        {
            case TBlackJackState.bjs_wait_pour:
                SetCountDown(state_now, state_time);
                break;
            case TBlackJackState.bjs_wait_determine:
                SetCountDown(state_now, state_time);
                break;
            case TBlackJackState.bjs_wait_xs:
                break;
            case TBlackJackState.bjs_wait_player_action:
                SetCountDown(state_now, state_time);
                break;
            case TBlackJackState.bjs_wait_finish:
                SetCountDown(state_now, state_time);
                break;
        }
    }

    private void SetCountDown(SolnoVia.TBlackJackState state_now, long state_time)
    {
        // Delay is the configured wait in seconds minus the time already spent in the state;
        // state_time is divided as a long, so fractions drop: a 15 s wait with state_time 2500
        // gives 2, not 2.5, and a delay of 13. A state with no entry throws KeyNotFoundException.
        float delay = StateWaitTimeDict[state_now] - state_time / 1000;
        // Listeners receive the remaining seconds as the notification body.
        Notification notification = new Notification("START_COUNT_DOWN", this, delay);
        notification.Send();
    }

    /// <summary>
    /// Returns null until a reply for LookingID has been cached, so callers send SendAskPlyDetail
    /// and wait for the RPI notification.
    /// </summary>
    public GamePlyDetail getplyDetail()
    {
        if (!mPlyDetailDict.ContainsKey(m_lLookingID))
        {
            return null;
        }

        return mPlyDetailDict[m_lLookingID];
    }

    /// <summary>
    /// 发送查看玩家详细信息的请求
    /// </summary>
    public void SendAskPlyDetail(ulong id)
    {
        MsgInt64 msg = new MsgInt64();
        msg.dbid = id;
        NetManager.GetInstance().SendMsgToServer("RPI", msg);
    }

    /// <summary>
    /// 收到查看玩家详细信息的回复
    /// </summary>
    /// <param name="msg">Message.</param>
    public void RevcAskPlyDetail(Message msg)
    {
        MemoryStream stream = new MemoryStream(msg.ReadBytes());
        MsgPlayerInfo playerInfo = Game.Serial.Deserialize(stream, null, typeof(MsgPlayerInfo)) as MsgPlayerInfo;

        GamePlyDetail gpd = new GamePlyDetail();
        gpd.roleID = playerInfo.pid;
        gpd.name = playerInfo.name;
        gpd.sex = Convert.ToInt32(playerInfo.sex);
        // Replacing rather than adding keeps a repeated reply for the same player from throwing on
        // the duplicate key.
        if (mPlyDetailDict.ContainsKey(gpd.roleID))
        {
            mPlyDetailDict[gpd.roleID] = gpd;
        }
        else
        {
            mPlyDetailDict.Add(gpd.roleID, gpd);
        }

        // Listeners get the full MsgPlayerInfo, not the trimmed GamePlyDetail kept in the cache.
        Notification notification = new Notification("RPI", this, playerInfo);
        notification.Send();        
    }

    public void RevcAskPlyKPI(Message msg)
    {
        MemoryStream stream = new MemoryStream(msg.ReadBytes());
        MsgKPICount kpi = Game.Serial.Deserialize(stream, null, typeof(MsgKPICount)) as MsgKPICount;

        Notification notification = new Notification("RKPI", this, kpi);
        notification.Send();
    }

    public void RecvViewerEnter(Message msg)
    {
        MemoryStream stream = new MemoryStream(msg.ReadBytes());
        MsgViewerlist viewers = Game.Serial.Deserialize(stream, null, typeof(MsgViewerlist)) as MsgViewerlist;

        Notification notification = new Notification("EV", this, viewers);
        notification.Send();
    }

    public void RecvViewerLeave(Message msg)
    {
        MemoryStream stream = new MemoryStream(msg.ReadBytes());
        MsgViewerlist viewers = Game.Serial.Deserialize(stream, null, typeof(MsgViewerlist)) as MsgViewerlist;

        Notification notification = new Notification("LV", this, viewers);
        notification.Send();
    }

    public void RecvAllPlyRank(Message msg)
    {
        MemoryStream stream = new MemoryStream(msg.ReadBytes());
        MsgCBJRankInfo ranks = Game.Serial.Deserialize(stream, null, typeof(MsgCBJRankInfo)) as MsgCBJRankInfo;

        Notification notification = new Notification("CBR", this, ranks);
        notification.Send();
    } 

    public void SendGiveTips(ulong toId, int tipType)
    {
        // Own role id from the shared game state; a tip to oneself returns without sending
        // anything.
        ulong selfId = (ulong)Game.Instance.GameState["roleID"];

        if (selfId == toId)
        {
            return;
        }

        MsgTip msg = new MsgTip();
        msg.src_pid = selfId;
        msg.dec_pid = toId;
        msg.tip_type = Convert.ToUInt32(tipType);
        NetManager.GetInstance().SendMsgToServer("BJ_Tip", msg);
        // The tip amount is looked up only for the purchase analytics, after the tip has already
        // been sent; a tipType missing from TipsDict throws KeyNotFoundException at this point.
        int money = PlayerDataModule.TipsDict[tipType];
        TDGAItem.OnPurchase("give tips", 1, money);
    }

    public void RevcGiveTips(Message msg)
    {
        MemoryStream stream = new MemoryStream(msg.ReadBytes());
        MsgTip tip = Game.Serial.Deserialize(stream, null, typeof(MsgTip)) as MsgTip;

        Notification notification = new Notification("BJ_Tip", this, tip);
        notification.Send();

        Dictionary<string, object> parameters = new Dictionary<string, object>();
        // The analytics event records the tip type received.
        parameters.Add("牌桌玩家打赏", tip.tip_type);
        TalkingDataGA.OnEvent("牌桌玩家打赏", parameters);
    }

    public void SendChatOrSound(byte[] Sound, string text, bool isSound)
    {
        MsgChat msg = new MsgChat();
        // Only one of voice or text is filled, chosen by isSound; the other field is left unset.
        if (isSound)
            msg.voice = Sound;
        else
            msg.text = text;
        NetManager.GetInstance().SendMsgToServer("CR", msg);
    }

    public void SendClearBets()
    {
        NetManager.GetInstance().SendMsgToServer("BJ_CL");
    }

    public void SendInvitEnterRoom()
    {
        FriendModule fm = ModuleManager.Instance.GetModule<FriendModule>();
        // Returns without sending when the friend module is absent.
        if (fm == null)
        {
            return;
        }

        // Also returns when no invite target is chosen, that is a null detail or a role id of 0.
        if (fm.inviteDetail == null || 0 == fm.inviteDetail.roleID)
        {
            return;            
        }

        PlayerDataModule pdm = ModuleManager.Instance.GetModule<PlayerDataModule>();
        int roomIndex = pdm.SelectRoomIndex; 
        int gameIndex = pdm.SelectGameIndex;
        Dictionary<string, GameIndexClass> indexDict = PlayerDataModule.GameIndexDict;
        // ElementAt takes the gameIndex-th entry in the dictionary's enumeration order, then the
        // roomIndex-th room of that game; an index out of range throws before anything is sent.
        string roomType = indexDict.ElementAt(gameIndex).Value.mGameDetailList[roomIndex].sRoomType;

        // Stored before sending so the room type is known while the server's reply is still
        // pending.
        m_sGameingType = roomType;

        MsgInviteEnter emsg = new MsgInviteEnter();
        emsg.roomType = roomType;
        emsg.tarID = fm.inviteDetail.roleID;
        NetManager.GetInstance().SendMsgToServer("IVE", emsg);
    }

    public void SendEnterRoom()
    {
        PlayerDataModule pdm = ModuleManager.Instance.GetModule<PlayerDataModule>();
        int roomIndex = pdm.SelectRoomIndex; 
        int gameIndex = pdm.SelectGameIndex;
        Dictionary<string, GameIndexClass> indexDict = PlayerDataModule.GameIndexDict;
        // Same lookup as in SendInvitEnterRoom: the gameIndex-th game in enumeration order, then
        // its roomIndex-th room.
        string roomType = indexDict.ElementAt(gameIndex).Value.mGameDetailList[roomIndex].sRoomType;
        m_sGameingType = roomType;

        MsgEnterGame emsg = new MsgEnterGame();
        emsg.room_type = roomType;
        NetManager.GetInstance().SendMsgToServer("EG", emsg);
    }

    public void SendWager(int wager_num)
    {
        MsgInt32 msg = new MsgInt32();
        // Convert.ToUInt32 throws OverflowException for a negative wager, so nothing is sent in
        // that case.
        msg.id = Convert.ToUInt32(wager_num);
        NetManager.GetInstance().SendMsgToServer("BJ_P", msg);
        TDGAItem.OnPurchase("put bets", 1, wager_num);
    }

    public void RevcWager(Message msg)
    {
        MemoryStream stream = new MemoryStream(msg.ReadBytes());
        MsgAddPourRes pourResult = Game.Serial.Deserialize(stream, null, typeof(MsgAddPourRes)) as MsgAddPourRes;

        Notification notification = new Notification("BJ_P", this, pourResult);
        notification.Send();
    }

    public void SendBetsList(List<MsgPour> bets_list)
    {
        MsgBlackJackPourList msg = new MsgBlackJackPourList();
        int allPour = 0;
        for (int i = 0; i < bets_list.Count; ++i)
        {
            msg.pour_list.Add(bets_list[i]);
            // The analytics total is the sum of num times pour: entries (num 2, pour 100) and (num
            // 1, pour 500) give 200 + 500 = 700.
            allPour += Convert.ToInt32(bets_list[i].num) * Convert.ToInt32(bets_list[i].pour);
        }
        NetManager.GetInstance().SendMsgToServer("BJ_RP", msg);
        TDGAItem.OnPurchase("put bets", 1, allPour);
    }

    public void RevcBetsList(Message msg)
    {
        MemoryStream stream = new MemoryStream(msg.ReadBytes());
        // The reply to a bets list carries full player info, the same type the BJ_PI handler
        // reads.
        MsgBlackjackPlayerInfo playerInfo = Game.Serial.Deserialize(stream, null, typeof(MsgBlackjackPlayerInfo)) as MsgBlackjackPlayerInfo;

        Notification notification = new Notification("BJ_RP", this, playerInfo);
        notification.Send();
    }

    public void SendRequestCard(bool isHandCard)
    {
        MsgBool msg = new MsgBool();
        msg.val = isHandCard;
        NetManager.GetInstance().SendMsgToServer("BJ_AC", msg);
    }

    public void RevcRequestCard(Message msg)
    {
        MemoryStream stream = new MemoryStream(msg.ReadBytes());
        MsgAskforCardsRes cardsResult = Game.Serial.Deserialize(stream, null, typeof(MsgAskforCardsRes)) as MsgAskforCardsRes;

        Notification notification = new Notification("BJ_AC", this, cardsResult);
        notification.Send();
    }

    public void SendSplitCard()
    {
        NetManager.GetInstance().SendMsgToServer("BJ_SC");
        Dictionary<string, object> parameters = new Dictionary<string, object>();
        parameters.Add("level", "50-60");
        TalkingDataGA.OnEvent("split", parameters);
    }

    public void RevcSplitCard(Message msg)
    {
    }

    public void SendStandCard(bool isStand)
    {
        MsgBool msg = new MsgBool();
        msg.val = isStand;
        NetManager.GetInstance().SendMsgToServer("BJ_STD", msg);
    }

    public void RevcStandCard(Message msg)
    {
    }

    public void SendInsurance()
    {
        NetManager.GetInstance().SendMsgToServer("BJ_BS");
    }

    public void RevcInsurance(Message msg)
    {
    }

    public void SendSkipInsurance()
    {
        NetManager.GetInstance().SendMsgToServer("BJ_BSC");
    }

    public void SendDoubleCard(bool isDouble)
    {
        MsgBool msg = new MsgBool();
        msg.val = isDouble;
        NetManager.GetInstance().SendMsgToServer("BJ_DB", msg);
		
        Dictionary<string, object> parameters = new Dictionary<string, object>();
        parameters.Add("level", "50-60");
        TalkingDataGA.OnEvent("double", parameters);
    }

    public void RevcDoubleCard(Message msg)
    {
    }

    public void RevcBJRoomInfo(Message msg)
    {
        MemoryStream stream = new MemoryStream(msg.ReadBytes());
        MsgBlackjackRoomInfo roomInfo = Game.Serial.Deserialize(stream, null, typeof(MsgBlackjackRoomInfo)) as MsgBlackjackRoomInfo;

        Notification notification = new Notification("BJ_GI", this, roomInfo);
        notification.Send();
    }

    public void RevcPlyInfo(Message msg)
    {
        MemoryStream stream = new MemoryStream(msg.ReadBytes());
        MsgBlackjackPlayerInfo playerInfo = Game.Serial.Deserialize(stream, null, typeof(MsgBlackjackPlayerInfo)) as MsgBlackjackPlayerInfo;

        Notification notification = new Notification("BJ_PI", this, playerInfo);
        notification.Send();
    }

    public void RevcPlyId(Message msg)
    {
        MemoryStream stream = new MemoryStream(msg.ReadBytes());
        // Payload is a single id; listeners read it from dbid.
        MsgInt64 turnPlayer = Game.Serial.Deserialize(stream, null, typeof(MsgInt64)) as MsgInt64;
        
        Notification notification = new Notification("BJ_TR", this, turnPlayer);
        notification.Send();
    }

    public void SendLeave()
    {
        NetManager.GetInstance().SendMsgToServer("LR");
    }

    public void RevcLeave(Message msg)
    {
        MemoryStream stream = new MemoryStream(msg.ReadBytes());
        MsgInt64 leaver = Game.Serial.Deserialize(stream, null, typeof(MsgInt64)) as MsgInt64;
        
        // The player's own leaving clears the current room type before the screens are notified,
        // so listeners already see it empty; another player's keeps it.
        if (leaver.dbid == (ulong)Game.Instance.GameState["roleID"]) m_sGameingType = string.Empty;
        Notification notification = new Notification("LR", this, leaver);
        notification.Send();
    }

    private void LoadGameConfig()
    {
        XmlDocument xmlDoc = StaticFunction.LoadXml("Config/GameBlackJack");      
        // The first top-level node is skipped and its next sibling is used as the root, so the
        // file must have a node such as an XML declaration before the root element.
        XmlNode Rootnode = xmlDoc.FirstChild;
        Rootnode = Rootnode.NextSibling;

        XmlNodeList root_list = Rootnode.ChildNodes;
        // Clearing first lets a reload run without Add throwing on keys already present; two
        // blackjack_state_wait nodes in one file would still throw.
        StateWaitTimeDict.Clear();
        for (int root_count = 0; root_count < root_list.Count; root_count++)
        {
            XmlNode node = root_list[root_count];
            if (node == null)
                continue;

            if (node.Name == "blackjack_state_wait")
            {
                // Config values are milliseconds; dividing by 1000f stores seconds, so 15000
                // becomes 15.0. A missing attribute throws here.
                float wait_pour = float.Parse(node.Attributes["wait_pour"].Value) / 1000f;
                float wait_determine = float.Parse(node.Attributes["wait_determine"].Value) / 1000f;
                float wait_player_action = float.Parse(node.Attributes["wait_player_action"].Value) / 1000f;
                float wait_finish = float.Parse(node.Attributes["wait_finish"].Value) / 1000f;
                StateWaitTimeDict.Add(TBlackJackState.bjs_wait_pour, wait_pour);
                StateWaitTimeDict.Add(TBlackJackState.bjs_wait_determine, wait_determine);
                StateWaitTimeDict.Add(TBlackJackState.bjs_wait_player_action, wait_player_action);
                StateWaitTimeDict.Add(TBlackJackState.bjs_wait_finish, wait_finish);
            }

            if (node.Name == "blackjack_max_bet_rate")
            {
                // int.Parse throws on a missing or non-numeric rate.
                BJBetRate = int.Parse(node.Attributes["rate"].Value);
            }
        }
    }

    public void ClearBetsList()
    {
        m_PutBetsList.Clear();
    }
    
    public void AddToBetsList(int chip)
    {
        m_PutBetsList.Add(chip);
    }

}
