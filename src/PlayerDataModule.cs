/*
 * Keeps the local player's state in step with the server and with Facebook, and loads the game and
 * blackjack XML configs into static tables that other modules read. OnLoad reads both configs
 * first and then registers handlers by server message id. Each handler deserializes its payload
 * and then writes values into Game.Instance.GameState, sends a Notification, or does both.
 * SetPlayerData is the main path for full player records: it stores level, money, flags, channel,
 * ids and roulette and ad data, then starts platform logins, analytics and mail loading. The login
 * notification starts the Facebook profile and picture queries, whose callbacks retry on failure
 * and cache other users' data in OtherFBDetailDict.
 */
using System;
using System.IO;
using System.Collections.Generic;
using System.Linq;
using System.Xml;
using db;
using ProtoBuf;
using Net;
using UnityEngine;
using SolnoVia;
	
/// <summary>
/// Many of the tables this module fills are static fields, so they are shared by every instance and
/// keep their contents after OnRelease.
/// </summary>
public class PlayerDataModule : BaseObject 
{
    /// <summary>
    /// Notification name that OnLoad subscribes LoginCB to; each time it is sent, a fresh Facebook
    /// profile and picture query for the local user starts.
    /// </summary>
    public const string PLAYTER_LOGINMODULE_UESRDATA = "PLAYTER_LOGINMODULE_UESRDATA";
    public bool   isAlreadyLogin   ;
    /// <summary>
    /// Set to true by CB_SyncLoginInfo when a login sync arrives; nothing in this class sets it
    /// back to false.
    /// </summary>
    public bool   isNeedReLogin    ;

    public static int m_VitalityMax;            // 总体力上限
    public static int m_VitalityGrowTime;       // 几分钟回复一个体力
    public static int m_VitalityRmb;            // 购买体力消耗钻石数

    public static Dictionary<int, int> GrowBoxTimeDict;
    public static int coc_refresh_consume = 0;

    public  Dictionary<int, int> m_BuyVitSpendDict;

    private int Vitality;                       // 当前总体力值
    public int m_nPvpScore;                     // 当前积分
    public int m_nPvpRank;                      // 当前排名
    private DateTime VitalityNodeTime;          // 距离下一点体力增长的时间
    /// <summary>
    /// Holds the server second-of-day seen by the previous CheckAskRoomCount call, so only the
    /// first call within any given second does any work.
    /// </summary>
    private int m_nOldTime = 0;                 // 旧的时间戳
    public int m_nBuyVitalityCount;             // 购买体力次数
    public int m_nBuyCastleFightCount;          // 购买城主次数
    public int m_nBuyArenaFightCount;           // 购买竞技场次数
    public int m_nBuyFriendFightCount;          // 购买好友战次数
    public int m_ArenaRewardTime;               // 竞技场每日奖励获取时间

    public List<FightBuffUse> m_FightBuffUse = new List<FightBuffUse>();


    public static int VideoADShowCount = 0;     // 视频广告显示次数
    public static int VideoADRewardMoney = 0;   // 视频广告奖励金额
    public static int ExitHomeCountShowAD = 0;  // 退出主页 显示出视频广告次数
    /// <summary>
    /// Filled by LoadGameConfig: maps a game name to its game-level data and its room configs in
    /// file order. SelectGameIndex is a position in this dictionary's enumeration order, and
    /// SelectRoomIndex is a position in that game's room list.
    /// </summary>
    public static Dictionary<string, GameIndexClass> GameIndexDict = new Dictionary<string, GameIndexClass>();
    /// <summary>
    /// Filled by LoadBlackJackConfig: maps a room type to its four coin values, coin_1 through
    /// coin_4 in that order.
    /// </summary>
    public static Dictionary<string, List<int>> RoomCoinDict = new Dictionary<string, List<int>>();
    /// <summary>
    /// Filled by LoadGameConfig from challenge nodes: maps a room type to its entry cost, its time
    /// windows and a reward table keyed by rank.
    /// </summary>
    public static Dictionary<string, ChallengeRoomIndexClass> ChallengeIndexDict = new Dictionary<string, ChallengeRoomIndexClass>();
    public static Dictionary<int, int> TipsDict = new Dictionary<int, int>();
    /// <summary>
    /// Roulette segments keyed by coin amount, each holding a start and an end angle parsed from
    /// the fortune_coin attribute.
    /// </summary>
    public static Dictionary<int, FortuneValueDetail> FortuneCoinDict = new Dictionary<int, FortuneValueDetail>();
    /// <summary>
    /// Roulette segments keyed by rate value, parsed from the fortune_rate attribute in the same
    /// format as FortuneCoinDict.
    /// </summary>
    public static Dictionary<float, FortuneValueDetail> FortuneRateDict = new Dictionary<float, FortuneValueDetail>();


    /// <summary>
    /// Shared cache of other players' Facebook profiles and pictures, keyed by Facebook user id; an
    /// entry can hold only a profile, only a texture, or both.
    /// </summary>
    public static Dictionary<string, OtherFBDetail> OtherFBDetailDict = new Dictionary<string, OtherFBDetail>();
    /// <summary>
    /// Lets SetPlayerData send the start notification that carries the account id only once per
    /// instance.
    /// </summary>
    private Boolean isFristLogin = true;
    public bool isFristNotice = true;

    private bool m_bIsFirstScene = true;

	private int m_nSelectGameIndex;
    private int m_StartAskRommCountTime;
	private int m_nSelectRoomIndex;
	private string m_sSelectRoomType;
	private string m_sSelectRoomParticipants;
	private bool m_bIsGaming;
	private bool m_bIsInvitGoin;
	private string m_sAskInsideDetailUserID;
	private FriendDetailFromType m_eOpenDetailFromType;
    public static ulong DailyGiftCoin =0;
    //绑定facebook后奖励金额
    public static long BindFaceBookReward = 0;
    
    /// <summary>
    /// Graph API path for the logged-in user: id, first and last name, and up to 100 friends with
    /// their names, ids and 128x128 pictures.
    /// </summary>
    private string meFBString = "//v2.0/me?fields=id,first_name,last_name,friends.limit(100).fields(first_name,last_name,id,picture.width(128).height(128))";
    /// <summary>
    /// Format string for another user's id and names; {0} is replaced by that user's Facebook id.
    /// </summary>
    private string otherFBString = "//v2.0/{0}?fields=id,first_name,last_name";
    // A failed Facebook query or picture is asked for again at most this many times.
    private const int FB_RETRY_COUNT = 3;
    /// <summary>
    /// These counters are compared against FB_RETRY_COUNT. meQueryFacebook resets both local-user
    /// counters, and otherQueryFacebook resets the entry for the user being queried.
    /// </summary>
    private int m_nMeQueryRetry;
    private int m_nMePictureRetry;
    private Dictionary<string, int> m_OtherPictureRetry = new Dictionary<string, int>();

    public PlayerDataModule()
    {
        AutoRegisterToModuleManager = true;
    }

    /// <summary>
    /// A position in GameIndexDict's enumeration order, set by SetGameRoomIndex and read by
    /// AskGameRoomCount through ElementAt.
    /// </summary>
    public int SelectGameIndex
    {
        get { return m_nSelectGameIndex; }
        set { m_nSelectGameIndex = value; }
    }
    /// <summary>
    /// Second-of-day that sets the phase of the 15-second polling in CheckAskRoomCount.
    /// </summary>
    public int StartAskRommCountTime
    {
        get { return m_StartAskRommCountTime; }
        set { m_StartAskRommCountTime = value; }
    }
    /// <summary>
    /// A position in the selected game's mGameDetailList, set together with SelectGameIndex by
    /// SetGameRoomIndex.
    /// </summary>
    public int SelectRoomIndex
    {
        get { return m_nSelectRoomIndex; }
        set { m_nSelectRoomIndex = value; }
    }
    public string SelectRoomType
    {
        get { return m_sSelectRoomType; }
        set { m_sSelectRoomType = value; }
    }
    public string SelectRoomParticipants
    {
        get { return m_sSelectRoomParticipants; }
        set { m_sSelectRoomParticipants = value; }
    }
    public bool IsGaming
    {
        get { return m_bIsGaming; }
        set { m_bIsGaming = value; }
    }
    public bool IsInvitGoin
    {
        get { return m_bIsInvitGoin; }
        set { m_bIsInvitGoin = value; }
    }
    public bool IsFirstScene
    {
        get { return m_bIsFirstScene; }
        set { m_bIsFirstScene = value; }
    }
    /// <summary>
    /// The user whose details the friend window shows for in-room requests. SetPlayerData sets it
    /// to the local username, and GameInsideOpenDetail sets it to the chosen user.
    /// </summary>
    public string AskInsideDetailUserID
    {
        get { return m_sAskInsideDetailUserID; }
        set { m_sAskInsideDetailUserID = value; }
    }
    /// <summary>
    /// Tells the friend detail window which entry point opened it. OnLoad starts it at FromNull,
    /// and each open-detail method sets it just before opening the window.
    /// </summary>
    public FriendDetailFromType OpenDetailFromType
    {
        get { return m_eOpenDetailFromType; }
        set { m_eOpenDetailFromType = value; }
    }

    protected override void OnLoad()
    {
        // Subscribed here and unsubscribed in OnRelease.
        Game.Instance.GameState.GameStateDataChanged += ChangePlayerData;
        m_eOpenDetailFromType = FriendDetailFromType.FromNull;

        // The configs load before any handler is registered, so the static tables are already
        // filled when the first server message is handled.
        LoadGameConfig();
        LoadBlackJackConfig();
        // Each id routes one server message to its handler. SyncData, LPLY and SPLY each carry a
        // MsgPlayerInfo, and all three apply it through SetPlayerData.
        NetManager.GetInstance().AddCallback("SyncData", CB_PlayerInfo_GetPlayerInfo);
        NetManager.GetInstance().AddCallback("LPLY", CB_SyncLoginInfo);
        NetManager.GetInstance().AddCallback("SPLY", CB_SyncPlayerInfo);
        NetManager.GetInstance().AddCallback("PLY_NULL", CB_PLY_NULL);
        NetManager.GetInstance().AddCallback("SyncTime", CB_SREVER_TIME);
        NetManager.GetInstance().AddCallback("ChangeName", CB_Request_ChangeName);
        NetManager.GetInstance().AddCallback("HelpHeroLeader", CB_Request_ChangeHead);
        NetManager.GetInstance().AddCallback("BF", CB_Bind_Facebook);
        NetManager.GetInstance().AddCallback("HALL_ADS", CB_AD_VideoReward);
        NetManager.GetInstance().AddCallback("SWALL_AWARD", CB_AD_WallReward);

        // These receive the replies to SendAskPlyDataOutside, SendAskPlyKPIOutside, the RN rename
        // request and AskGameRoomCount.
        NetManager.GetInstance().AddCallback("DRPI", RevcAskPlyDataOutside);
        NetManager.GetInstance().AddCallback("DRKPI", RevcAskPlyKPIOutside);
        NetManager.GetInstance().AddCallback("RN", RevcChangeName);
		NetManager.GetInstance().AddCallback("RF", RevcGameRoomCount);

        // Fires LoginCB, which starts the Facebook queries for the local user.
        MessageController.Instance.AddNotification(PLAYTER_LOGINMODULE_UESRDATA, LoginCB);
        
        base.OnLoad();
    }

    /// <summary>
    /// Stores a picture in the shared Facebook cache. A new user id gets a new entry; for a known
    /// id only the texture is replaced, so any cached profile stays.
    /// </summary>
    public void PushFBtexture(string userID, Texture tex)
    {
        if (OtherFBDetailDict.ContainsKey(userID))
        {
            OtherFBDetailDict[userID].tex = tex;
        }
        else
        {
            OtherFBDetail otherDetail = new OtherFBDetail();
            otherDetail.tex = tex;
            OtherFBDetailDict.Add(userID, otherDetail);
        }
    }

    /// <summary>
    /// Reads a cached picture without removing the entry, and returns null when the user id has no
    /// entry.
    /// </summary>
    public Texture PoPFBTexture(string userID)
    {
        if (OtherFBDetailDict.ContainsKey(userID))
        {
            return OtherFBDetailDict[userID].tex;
        }
        return null;
    }

    /// <summary>
    /// Undoes the login notification and the GameState change subscription that OnLoad set up.
    /// </summary>
    protected override void OnRelease()
    {
        MessageController.Instance.RemoveNotification(PLAYTER_LOGINMODULE_UESRDATA, LoginCB);
        Game.Instance.GameState.GameStateDataChanged -= ChangePlayerData;
        base.OnRelease();
    }

    /// <summary>
    /// Reads the server time as a 32-bit value, widens it to long and hands it to
    /// Game.CalculateService.
    /// </summary>
    public void CB_SREVER_TIME(Message msg)
    {
        long nowTime = msg.ReadInt32();
        Game.Instance.CalculateService(nowTime);
    }

    /// <summary>
    /// Handles SyncData. It deserializes the player record with the protobuf serializer, applies it
    /// through SetPlayerData, then asks the local database for the player table row with the same
    /// pid.
    /// </summary>
    public void CB_PlayerInfo_GetPlayerInfo(Message msg)
    {
        MsgLoadPlayer build = new MsgLoadPlayer();
        build.player_idx = 0;

        MemoryStream memStream = new MemoryStream(msg.ReadBytes());
        MsgPlayerInfo info = Game.Serial.Deserialize(memStream, null, typeof(MsgPlayerInfo)) as MsgPlayerInfo;
        SetPlayerData(info, false);
        UnityDBCS.GetInstance().QueryPlayerTable(info.pid);
    }

    public void CB_PLY_NULL(Message msg)
    {
        //账号没创建完毕
        LoginModule mLoginModule = ModuleManager.Instance.GetModule<LoginModule>();
        // Moves the login flow back to role selection.
        mLoginModule.SetLoginStep(EnumLoginModuleStep.CHOOSEROLE);
    }

    /// <summary>
    /// Handles LPLY, the login sync. It closes the connecting and game UI, marks that a relogin is
    /// needed, applies the record, announces LoadVipScoreOK and finally loads LoginScene.
    /// </summary>
    public void CB_SyncLoginInfo(Message msg)
    {
        UIManager.GetInstance().CloseUI(EnumUIType.MtConnectingGUI);
        UIManager.GetInstance().CloseGameUI();
        isNeedReLogin = true;
        MemoryStream memStream = new MemoryStream(msg.ReadBytes());
        MsgPlayerInfo info = Game.Serial.Deserialize(memStream, null, typeof(MsgPlayerInfo)) as MsgPlayerInfo;
        SetPlayerData(info, true);
        Notification mNotification = new Notification("LoadVipScoreOK", null, null);
        mNotification.Send();
        // Sends the Facebook name as an RN rename only if the first-bind marker is set and the
        // Facebook profile has already arrived. If the profile arrives later, meAPICallBack sends
        // the same request, because this method sets isGame below.
        if (UnityDBCS.GetInstance().m_player.FirstBindFB) {
            if (PlatformTools.GetIns().authCymevelData.isFBData) {
                Dictionary<string, string> profileDic = Game.Instance.GameState["Profile"] as Dictionary<string, string>;
                if (profileDic != null) {
                    // The name is the last name followed by the first name with no separator; for
                    // example, last name A and first name B give AB.
                    string nameStr = profileDic["last_name"] + profileDic["first_name"];
                    MsgString build = new MsgString ();
                    build.str = nameStr;
                    NetManager.GetInstance().SendMsgToServer("RN", build);
                }
            }
        }
        // isGame records that the login sync has happened; meAPICallBack checks it before it sends
        // its own rename.
        PlatformTools.GetIns().authCymevelData.isGame = true;
        PlatformTools.GetIns().authCymevelData.uid = info.uid.ToString();
        PlatformTools.GetIns().registerCymevelLogin();
        Application.LoadLevel("LoginScene");
    }

    /// <summary>
    /// Handles SPLY: it applies the record and announces LoadVipScoreOK, with no UI closing, rename
    /// or scene change.
    /// </summary>
    public void CB_SyncPlayerInfo(Message msg)
    {
        MemoryStream memStream = new MemoryStream(msg.ReadBytes());
        MsgPlayerInfo info = Game.Serial.Deserialize(memStream, null, typeof(MsgPlayerInfo)) as MsgPlayerInfo;
        SetPlayerData(info, false);
        Notification mNotification = new Notification("LoadVipScoreOK", null, null);
        mNotification.Send();
    }

    /// <summary>
    /// Writes a player record into GameState and starts the work tied to it. Level, money, VIP
    /// experience, flags and channel are written unconditionally. Ids, names, roulette and ad
    /// fields are written only when the protobuf Specified flag shows the field was sent. If
    /// FortuneModule, LoginModule or MailModule is not loaded, the method returns at that check and
    /// skips the steps after it.
    /// </summary>
    public void SetPlayerData(MsgPlayerInfo playerInfo, bool state)
    {
        Game.Instance.GameState["roleLevel"] = Convert.ToInt32(playerInfo.level);
        Game.Instance.GameState["roleMoney"] = playerInfo.money;
        Game.Instance.GameState["roleVipExp"] = Convert.ToDouble(playerInfo.vip_exp);
        // flagIdx has to be stored before the channel checks below, because CheckFlag reads it
        // back from GameState.
        Game.Instance.GameState["flagIdx"] = Convert.ToInt64(playerInfo.flag_bit);
        Game.Instance.GameState["roleChannle"] = Convert.ToInt32(playerInfo.channel_id);
        // For channel 10, when the first-bind flag bit is not set, this sends BF to the server;
        // CB_Bind_Facebook handles the reply.
        if (playerInfo.channel_id == 10u)
        {
            Boolean isFirstBind = CheckFlag(TPlayerFlagBit.Flag_FirstBindFB);
            if (!isFirstBind)
            {
                NetManager.GetInstance().SendMsgToServer("BF");
            }
        }

        if (playerInfo.channel_id == 10u)
        {
            PlatformTools.GetIns().FacebookCymevelLogin();
        }
        // Channel 0 starts the guest login; any channel other than 10 or 0 starts neither platform
        // login.
        if (playerInfo.channel_id == 0u)
        {
            PlatformTools.GetIns().GuestCymevelLogin();
        }
        if (playerInfo.pidSpecified)
        {
            Game.Instance.GameState["roleID"] = playerInfo.pid;
        }
        if (playerInfo.uidSpecified)
        {
            Game.Instance.GameState["accountID"] = playerInfo.uid;
            if (isFristLogin) {
                isFristLogin = false;
                Notification mNotification = new Notification("START_SUPERSONIC", this, playerInfo.uid.ToString());
                mNotification.Send();
            }
        }

        LoginModule mModule = ModuleManager.Instance.GetModule<LoginModule>();
        // On the default channel the head icon is chosen from the last digit of pid; see
        // GetIconIndex.
        if (mModule.ChannelNow == TChannel.Default)
        {
            string iconPath = GetIconIndexString(playerInfo.pid);
            Game.Instance.GameState["UserTexture"] = Resources.Load(iconPath) as Texture2D;
        }

        // Each stored Google Play payment record is passed to resendGooglePay every time a record
        // is applied here, not only at login.
        for (int i = 0; i < UnityDBCS.GetInstance().m_google.Count; ++i)
        {
            db.GooglePay pay = UnityDBCS.GetInstance().m_google[i];
            PlatformTools.GetIns().resendGooglePay(pay);
        }

        if (playerInfo.nameSpecified)
        {
            Game.Instance.GameState["roleName"] = playerInfo.name;
        }

        if (playerInfo.usernameSpecified)
        {
            // The local username also becomes the default user for the friend detail window.
            m_sAskInsideDetailUserID = playerInfo.username;
            Game.Instance.GameState["userName"] = playerInfo.username;
        }

        FortuneModule module = ModuleManager.Instance.GetModule<FortuneModule>();
        // If FortuneModule is missing, the roulette, ad, analytics and mail steps below are all
        // skipped.
        if (module == null) return;
        if (playerInfo.roulette_money_timeSpecified)
        {
            Game.Instance.GameState["LastFortuneTime"] = Convert.ToInt32(playerInfo.roulette_money_time);
        }
        if (playerInfo.roulette_rate_timeSpecified)
        {
            Game.Instance.GameState["LastRateTime"] = Convert.ToInt32(playerInfo.roulette_rate_time);
        }
        if (playerInfo.roulette_moneySpecified)
        {
            Game.Instance.GameState["LastFortuneCoin"] = Convert.ToInt32(playerInfo.roulette_money);
        }
        if (playerInfo.roulette_rateSpecified)
        {
            Game.Instance.GameState["LastFortuneRate"] = playerInfo.roulette_rate;
        }
        if (playerInfo.watch_ads_numberSpecified)
        {
            Game.Instance.GameState["ADCount"] = playerInfo.watch_ads_number;
        }
        if (playerInfo.watch_ads_timeSpecified)
        {
            Game.Instance.GameState["ADTime"] = playerInfo.watch_ads_time;
        }

        LoginModule mLoginModule = ModuleManager.Instance.GetModule<LoginModule>();
        if (mLoginModule == null) return;
        // Analytics start with the login channel's name, and the account is keyed by pid; the
        // account type is chosen from the channel stored above.
        TalkingDataGA.OnStart("YOUR_TALKINGDATA_APP_ID", mLoginModule.ChannelNow.ToString());
        TDGAAccount talkAccount = TDGAAccount.SetAccount(playerInfo.pid.ToString());
        int ChannleID = Convert.ToInt32(Game.Instance.GameState["roleChannle"]);
        if (ChannleID == (int)Channel.CHANNEL_FACEBOOK) {
            talkAccount.SetAccountType(AccountType.TYPE10);
        } else {
            talkAccount.SetAccountType(AccountType.TYPE1);
        }

        talkAccount.SetLevel(1);
        MailModule mailModule = ModuleManager.Instance.GetModule<MailModule>();
        if (mailModule == null) return;
        mailModule.loadMail();
    }

    /// <summary>
    /// Handles ChangeName: only the name from the returned record is stored before the name refresh
    /// notification goes out.
    /// </summary>
    public void CB_Request_ChangeName(Message msg)
    {
        MemoryStream memStream = new MemoryStream(msg.ReadBytes());
        MsgPlayerInfo info = Game.Serial.Deserialize(memStream, null, typeof(MsgPlayerInfo)) as MsgPlayerInfo;
        Game.Instance.GameState["roleName"] = info.name;
        Notification nt = new Notification("REFRESH_PLAYER_NAME", null, null);
        nt.Send(true, true);
    }

	/// <summary>
	/// Handles HelpHeroLeader by reading the reply and sending REFRESH_PLAYER_HEAD.
	/// </summary>
	public void CB_Request_ChangeHead(Message msg)
	{
		MemoryStream memStream = new MemoryStream(msg.ReadBytes());
		MsgPlayerInfo info = Game.Serial.Deserialize(memStream, null, typeof(MsgPlayerInfo)) as MsgPlayerInfo;
		Notification nt = new Notification("REFRESH_PLAYER_HEAD", null, null);
		nt.Send(true, true);
	}

    /// <summary>
    /// Handles HALL_ADS. The payload order is an int32 ad count, an int64 new total money, then an
    /// int32 ad time. The server sends the total, so the gain is derived from the stored money: an
    /// old value of 1,000 and a new one of 1,500 log a gain of 500.
    /// </summary>
    public void CB_AD_VideoReward(Message msg)
    {
        int adCount = msg.ReadInt32();
        long money = msg.ReadInt64();
        int adTime = msg.ReadInt32();
        long LastMoney = Convert.ToInt64(Game.Instance.GameState["roleMoney"]);
        long fixMoney = money - LastMoney;
        Game.Instance.GameState["roleMoney"] = money;
        Game.Instance.GameState["ADCount"] = adCount;
        Game.Instance.GameState["ADTime"] = adTime;
        Dictionary<string, object> dic = new Dictionary<string, object>();
        dic.Add("Watch Video 得钱", fixMoney);
        TalkingDataGA.OnEvent("Watch Video 得钱", dic);
    }

    /// <summary>
    /// Handles SWALL_AWARD, whose payload is only the new total. The difference from the stored
    /// money is both shown and logged; for example, going from 2,000 to 2,300 shows 300.
    /// </summary>
    public void CB_AD_WallReward(Message msg)
    {
        long money = msg.ReadInt64();
        long LastMoney = Convert.ToInt64(Game.Instance.GameState["roleMoney"]);
        long fixMoney = money - LastMoney;
        Game.Instance.GameState["roleMoney"] = money;
        GameMessage.ShowAddMoney(fixMoney);
        Dictionary<string, object> dic = new Dictionary<string, object>();
        dic.Add("AD Wall 得钱", fixMoney);
        TalkingDataGA.OnEvent("AD Wall 得钱", dic);
    }

    /// <summary>
    /// Handles BF. The logged amount is BindFaceBookReward from the GameConfig bind_facebook
    /// attribute, not a value read from the reply; the new money comes from the returned record.
    /// </summary>
    public void CB_Bind_Facebook(Message msg)
    {
        MemoryStream memStream = new MemoryStream(msg.ReadBytes());
        MsgPlayerInfo info = Game.Serial.Deserialize(memStream, null, typeof(MsgPlayerInfo)) as MsgPlayerInfo;
        Dictionary<string, object> dic = new Dictionary<string, object>();
        dic.Add("首次绑定FB得钱", BindFaceBookReward);
        TalkingDataGA.OnEvent("首次绑定FB得钱", dic);
        Game.Instance.GameState["roleMoney"] = info.money;
    }

    /// <summary>
    /// Asks the server for another player's record by database id; RevcAskPlyDataOutside passes the
    /// reply on as an RPI notification.
    /// </summary>
    public void SendAskPlyDataOutside(ulong id)
    {
        SolnoVia.MsgInt64 build = new SolnoVia.MsgInt64();
        build.dbid = id;
        NetManager.GetInstance().SendMsgToServer("DRPI", build);
    }

    private void RevcAskPlyDataOutside(Message msg)
    {
        MemoryStream memStream = new MemoryStream(msg.ReadBytes());
        MsgPlayerInfo info = Game.Serial.Deserialize(memStream, null, typeof(MsgPlayerInfo)) as MsgPlayerInfo;
        Notification nt = new Notification("RPI", this, info);
        nt.Send();
    }

    /// <summary>
    /// Asks the server for another player's KPI counts by database id; RevcAskPlyKPIOutside passes
    /// the reply on as an RKPI notification.
    /// </summary>
    public void SendAskPlyKPIOutside(ulong id)
    {
        SolnoVia.MsgInt64 build = new SolnoVia.MsgInt64();
        build.dbid = id;
        NetManager.GetInstance().SendMsgToServer("DRKPI", build);
    }
    public void RevcAskPlyKPIOutside(Message msg)
    {
        MemoryStream memStream = new MemoryStream(msg.ReadBytes());
        SolnoVia.MsgKPICount kpi = Game.Serial.Deserialize(memStream, null, typeof(SolnoVia.MsgKPICount)) as SolnoVia.MsgKPICount;
        Notification nt = new Notification("RKPI", this, kpi);
        nt.Send();
    }

    /// <summary>
    /// Polls room counts every 15 seconds, timed from StartAskRommCountTime. Time of day is server
    /// time modulo 86400, and calls within the same second return early. Example: start 3600 and
    /// now 3630 give 30, a multiple of 15, so a request is sent; 3631 gives 31 and nothing is sent.
    /// A matching second that no call falls on is passed over.
    /// </summary>
    public void CheckAskRoomCount()
    {
        int secondsPerDay = 86400;
        int secondOfDay = Convert.ToInt32 (Game.Instance.GetServerTime() % secondsPerDay);
        if (m_nOldTime == secondOfDay)
        {
            return;
        }
        m_nOldTime = secondOfDay;

        int check = secondOfDay - m_StartAskRommCountTime;
        if (check % 15 == 0)
        {
            AskGameRoomCount();
        }
    }

	/// <summary>
	/// Sends RF with a fixed room type string, and RevcGameRoomCount handles the reply. ElementAt
	/// throws ArgumentOutOfRangeException when SelectGameIndex is not below the number of games.
	/// </summary>
	public void AskGameRoomCount()
	{
        var value = GameIndexDict.ElementAt(m_nSelectGameIndex);
		SolnoVia.MsgString build = new SolnoVia.MsgString();
        build.str = "ChalBJ";
		NetManager.GetInstance().SendMsgToServer("RF", build);
	}

	/// <summary>
	/// Passes the room list from the reply on as an RF notification.
	/// </summary>
	public void RevcGameRoomCount(Message msg)
	{
		MemoryStream memStream = new MemoryStream(msg.ReadBytes());
		SolnoVia.MsgRoomInfo roomCount = Game.Serial.Deserialize(memStream, null, typeof(SolnoVia.MsgRoomInfo)) as SolnoVia.MsgRoomInfo;
		Notification nt = new Notification("RF", this, roomCount.info_list);
		nt.Send();
	}

	/// <summary>
	/// Handles RN: it stores the new name and clears the saved first-bind marker, so later Facebook
	/// profile results and login syncs stop sending renames.
	/// </summary>
	public void RevcChangeName(Message msg)
	{
		MemoryStream memStream = new MemoryStream(msg.ReadBytes());
		SolnoVia.MsgString nameMsg = Game.Serial.Deserialize(memStream, null, typeof(SolnoVia.MsgString)) as SolnoVia.MsgString;
		string newName = nameMsg.str;
		Game.Instance.GameState["roleName"] = newName;
        if (UnityDBCS.GetInstance().m_player.FirstBindFB) {
            UnityDBCS.GetInstance().m_player.FirstBindFB = false;
            UnityDBCS.GetInstance().OnSavePlayerTable();
        }
		Notification nt = new Notification("RN", this, null);
		nt.Send();
	}

	/// <summary>
	/// Resets the four purchase counters, then schedules itself again one day after the current UTC
	/// time through AddTimeCountdown, so each run queues the next one.
	/// </summary>
	private void RefreshBuyCount(BaseObject obj)
	{
		m_nBuyCastleFightCount = 0;
		m_nBuyArenaFightCount = 0;
		m_nBuyVitalityCount = 0;
		m_nBuyFriendFightCount = 0;
		DateTime ServerTime = DateTime.UtcNow;
		ServerTime = ServerTime.AddDays(1);
		AddTimeCountdown(ServerTime, RefreshBuyCount);

	}

    /// <summary>
    /// Handler for GameStateDataChanged, subscribed in OnLoad and removed in OnRelease.
    /// </summary>
    void ChangePlayerData(string key, object newValue, object oldValue, EnumOperation operation)
    {
        switch (key)
        {
            case "roleLevel":
                if ((int)newValue > (int)oldValue)
                {
                }
                break;
        }
        return;
    }

    /// <summary>
    /// Stores any value under the given key in GameState, with no check of the key.
    /// </summary>
    public void ChangePlayerData(string type, object value)
    {
        switch (type)
        {
            case "roleMoney":
                break;
        }
        Game.Instance.GameState[type] = value;
    }

    public object GetPlayerData(string type)
    {
        return Game.Instance.GameState[type];
    }

    /// <summary>
    /// The cast unboxes, so it succeeds only when roleMoney holds a boxed long; any other numeric
    /// type stored there throws InvalidCastException.
    /// </summary>
    public long GetMoney()
    {
        return (long)Game.Instance.GameState["roleMoney"];
    }

    public double GetVipExp()
    {
        double vipExp = Convert.ToDouble(Game.Instance.GameState["roleVipExp"]);
        return vipExp;
    }

    /// <summary>
    /// Amounts up to 100,000 are returned unchanged. Above that, the result is the whole thousands
    /// with ",K", or the whole millions with ",M" once the amount reaches a million. For example,
    /// 250,000 gives "250,K" and 3,500,000 gives "3,M".
    /// </summary>
    public string GetShortMoney(long money)
    {
        string shortMoney = money.ToString();
        if (money <= 100000)
        {
            return shortMoney;
        }
        long thousands = money / 1000;
        if (thousands >= 1)
        {
            shortMoney = thousands.ToString() + ",K";
        }
        long millions = money / 1000000;
        if (millions >= 1)
        {
            shortMoney = millions.ToString() + ",M";
        }
        return shortMoney;
    }

    /// <summary>
    /// Tests one bit of the 64-bit flag value stored by SetPlayerData, using the flag's enum value
    /// as the bit position. For example, flag 3 builds mask 8, and a stored value of 12 (binary
    /// 1100) gives 12 &amp; 8 = 8, so the result is true.
    /// </summary>
    public bool CheckFlag(TPlayerFlagBit flag)
    {
        long flagIdx = Convert.ToInt64(Game.Instance.GameState["flagIdx"]);
        int index = (int)flag;
        long index2 = 1;
        index2 <<= index;
        return (flagIdx & index2) > 0;

    }

    /// <summary>
    /// Returns true only when the stored channel is CHANNEL_FACEBOOK and the first-bind flag bit is
    /// still clear; the combining steps with true leave bshow unchanged.
    /// </summary>
    public bool CheckIfCanGetBindReward()
    {
        //比如是bb渠道，并且是首次绑定ff，则显示可以领取按钮
        bool bshow = true;
        int channelID = Convert.ToInt32(Game.Instance.GameState["roleChannle"]);
        if (channelID == (int)Channel.CHANNEL_FACEBOOK)
        {
            bshow = bshow && true;
        }
        else
        {
            bshow = false;
        }
        Boolean isFirstBind = CheckFlag(TPlayerFlagBit.Flag_FirstBindFB);
        if (isFirstBind)
        {
            bshow = false;
        }
        else
        {
            bshow = bshow && true;
        }
        return bshow;
    }

    public int GetPlayerLevel()
    {
        // The unboxing cast needs an int, which is the type SetPlayerData stores under roleLevel.
        return (int)Game.Instance.GameState["roleLevel"];
    }

    /// <summary>
    /// Sets the entry point to FromChat in every case, but opens the detail window only when
    /// FriendModule is loaded.
    /// </summary>
    public void ChatOpenDetail(ulong roleID)
    {
        m_eOpenDetailFromType = FriendDetailFromType.FromChat;
        FriendModule module = ModuleManager.Instance.GetModule<FriendModule>();
        if (module == null) return;
        UIManager.GetInstance().OpenUI(EnumUIType.FriendDetailGUI);
    }

    /// <summary>
    /// Uses the last decimal digit of the id: digits 0 to 5 are kept, and 6 to 9 map to 0 to 3. For
    /// example, id 1237 gives 7, then 1, so GetIconIndexString returns "Texture/UI/Heads/Head1".
    /// </summary>
    public int GetIconIndex(ulong PlyId) {
        int returnIndex = 0;
        string plyIDStr = PlyId.ToString();
        string lastDigit = plyIDStr.Substring(plyIDStr.Length-1, 1);
        returnIndex = Convert.ToInt32(lastDigit);
        if (returnIndex > 5) {
            returnIndex = returnIndex - 6;
        }
        return returnIndex;
    }

    public string GetIconIndexString(ulong PlyId)
    {
        int returnIndex = GetIconIndex(PlyId);
        return "Texture/UI/Heads/Head" + returnIndex;
    }

    /// <summary>
    /// Each of these entry points sets the source first, so the window can read OpenDetailFromType
    /// as soon as it opens.
    /// </summary>
    public void FriendListOpenDetail()
    {
        m_eOpenDetailFromType = FriendDetailFromType.FromFriendList;
        UIManager.GetInstance().OpenUI(EnumUIType.FriendDetailGUI);
    }

    public void RequestListOpenDetail()
    {
        m_eOpenDetailFromType = FriendDetailFromType.FromRequestList;
        UIManager.GetInstance().OpenUI(EnumUIType.FriendDetailGUI);
    }

    public void GameOutsideOpenDetail()
    {
        m_eOpenDetailFromType = FriendDetailFromType.FromOutside;
        UIManager.GetInstance().OpenUI(EnumUIType.FriendDetailGUI);
    }

    /// <summary>
    /// Stores the user id before opening the window, because the window reads it through
    /// AskInsideDetailUserID.
    /// </summary>
    public void GameInsideOpenDetail(string user_id)
    {
        m_sAskInsideDetailUserID = user_id;
        m_eOpenDetailFromType = FriendDetailFromType.FromInside;
        UIManager.GetInstance().OpenUI(EnumUIType.FriendDetailGUI);
    }

	/// <summary>
	/// Searches games in dictionary enumeration order and stops at the first room whose type
	/// matches. It stores the game and room positions, sets ChallengeModule.IsChallenge, and
	/// returns true for a challenge room or false otherwise. If ChallengeModule is not loaded, the
	/// positions are still stored and the search continues. If nothing matches, the positions stay
	/// as they were and the method returns true.
	/// </summary>
	public bool SetGameRoomIndex(string gameName)
	{
		bool isChallenge = true;
		for (int i = 0; i < GameIndexDict.Count; ++i)
		{
			KeyValuePair<string, GameIndexClass> vp = GameIndexDict.ElementAt(i);
			if (vp.Value == null)
			{
				continue;
			}
			for (int j = 0; j < vp.Value.mGameDetailList.Count; ++j)
			{
				if (gameName == vp.Value.mGameDetailList[j].sRoomType)
				{
					m_nSelectGameIndex = i;
					m_nSelectRoomIndex = j;
					ChallengeModule mChallengeModule = ModuleManager.Instance.GetModule<ChallengeModule>();
					if (mChallengeModule == null) continue;
					if (vp.Value.mGameDetailList[j].eChallengeType == GameOrChallenge.Challenge)
					{
						mChallengeModule.IsChallenge = true;
                        return true;
					}
					mChallengeModule.IsChallenge = false;
                    return false;
				}
			}
		}
		return isChallenge;
	}

	/// <summary>
	/// Rebuilds the game, challenge, tips and fortune tables from Config/GameConfig. DailyGiftCoin,
	/// BindFaceBookReward and the ad values are overwritten only when their node appears.
	/// </summary>
	private void LoadGameConfig()
	{

		// Takes the children of the document's second top-level node, which follows the first
		// child.
		XmlNodeList mGameConfigList = StaticFunction.LoadXml("Config/GameConfig").FirstChild.NextSibling.ChildNodes;
        // Clearing first means a second load replaces entries instead of keeping the earlier ones.
        GameIndexDict.Clear();
        ChallengeIndexDict.Clear();
        TipsDict.Clear();
        FortuneCoinDict.Clear();
        FortuneRateDict.Clear();
        for (int i = 0; i < mGameConfigList.Count; ++i)
		{
			XmlNode node = mGameConfigList[i];
			if (node == null) continue;

			// room config
			if (node.Name == "room_config" && node.Attributes["game_type"] != null && node.Attributes["room_type"] != null)
			{
				// Only game_type and room_type are checked first; if any other attribute read here
				// is missing, .Value throws NullReferenceException.
				GameDetailClass mGameDetail = new GameDetailClass();
				mGameDetail.sRoomType = node.Attributes["room_type"].Value;
				mGameDetail.sRoomName = node.Attributes["room_name"].Value;
				mGameDetail.sRoomIcon = node.Attributes["room_icon"].Value;
				mGameDetail.sRoomBg = node.Attributes["room_bg"].Value;
				mGameDetail.sRoomScene = node.Attributes["enter_room_scene"].Value;
				mGameDetail.nNeedScore = Convert.ToInt32(node.Attributes["enter_score"].Value);
				mGameDetail.nMaxRoomNum = Convert.ToInt32(node.Attributes["room_max"].Value);
				// Any challenge_type value other than "chal" makes the room a normal game.
				if (node.Attributes["challenge_type"].Value == "chal")
				{
					mGameDetail.eChallengeType = GameOrChallenge.Challenge;
				}
				else
				{
					mGameDetail.eChallengeType = GameOrChallenge.Game;
				}
				string gameName = node.Attributes["game_name"].Value;
				// Rooms are grouped by game_name in file order. The first room of a game supplies
				// the game-level attributes, and later rooms only add their details to its list.
				if (!GameIndexDict.ContainsKey(gameName))
				{
					GameIndexClass mGameIndex = new GameIndexClass();
					mGameIndex.sGameName = gameName;
					mGameIndex.sGameType = node.Attributes["game_type"].Value;
					mGameIndex.sEnterScene = node.Attributes["enter_game_scene"].Value;
					mGameIndex.sGameIcon = node.Attributes["game_icon"].Value;
					mGameIndex.sGameBg = node.Attributes["game_bg"].Value;
					if (mGameIndex.mGameDetailList == null)
					{
						mGameIndex.mGameDetailList = new List<GameDetailClass>();
						mGameIndex.mGameDetailList.Add(mGameDetail);
					}
					else
					{
						mGameIndex.mGameDetailList.Add(mGameDetail);
					}
					GameIndexDict.Add(gameName, mGameIndex);
				}
				else
				{
					GameIndexDict[gameName].mGameDetailList.Add(mGameDetail);
				}
			}

			// challenge config
			if (node.Name == "challenge" && node.Attributes["room_type"] != null && node.Attributes["cost_money"] != null)
			{
				// Several challenge nodes with the same room type share one entry; its cost comes
				// from the first such node, and the child nodes of all of them are added to it.
				string roomType = node.Attributes["room_type"].Value;
                if (!ChallengeIndexDict.ContainsKey(roomType))
				{
					ChallengeRoomIndexClass mChalRoom = new ChallengeRoomIndexClass();
					mChalRoom.nCostMoney = Convert.ToInt32(node.Attributes["cost_money"].Value);
					if (mChalRoom.mChalDetailList == null)
					{
						mChalRoom.mChalDetailList = new List<ChallengeDetailClass>();
					}
					if (mChalRoom.mRewardDict == null)
					{
						mChalRoom.mRewardDict = new Dictionary<int, ChallengeRewardClass>();
					}
					ChallengeIndexDict.Add(roomType, mChalRoom);
				}
				XmlNodeList nodeList = node.ChildNodes;
				for (int j = 0; j < nodeList.Count; ++j)
				{
					XmlNode tNode = nodeList[j];
					if (tNode == null) continue;
					// openTime, closeTime, resetTime
					if (tNode.Name == "challenge_time"
					    && tNode.Attributes["open"] != null
					    && tNode.Attributes["close"] != null)
					{
						// Times are "hours:minutes" and become seconds from midnight; for example,
						// "18:30" gives 18*3600 + 30*60 = 66600. A value that does not split into
						// two parts leaves that field unset.
						ChallengeDetailClass mChallengeDetail = new ChallengeDetailClass();
						mChallengeDetail.sOpenTime = tNode.Attributes["open"].Value;
						string[] tempArr = mChallengeDetail.sOpenTime.Split(':');
						if (tempArr.Length == 2)
						{
							mChallengeDetail.nOpenTime = int.Parse(tempArr[0]) * 60 * 60 + int.Parse(tempArr[1]) * 60;
						}
						mChallengeDetail.sCloseTime = tNode.Attributes["close"].Value;
						string[] tempArr2 = mChallengeDetail.sCloseTime.Split(':');
						if (tempArr2.Length == 2)
						{
							mChallengeDetail.nCloseTime = int.Parse(tempArr2[0]) * 60 * 60 + int.Parse(tempArr2[1]) * 60;
						}
						mChallengeDetail.sClearTime = tNode.Attributes["clear_rnk"].Value;
                        ChallengeIndexDict[roomType].mChalDetailList.Add(mChallengeDetail);
                        // nLastTime is overwritten by each challenge_time child, so the window
                        // parsed last sets it.
                        ChallengeIndexDict[roomType].nLastTime = mChallengeDetail.nCloseTime - mChallengeDetail.nOpenTime;
					}

					// ranking, money, prize_pool
					if (tNode.Name == "reward"
					    && tNode.Attributes["ranking"] != null
					    && tNode.Attributes["money"] != null
					    && tNode.Attributes["prize_pool"] != null)
					{
						ChallengeRewardClass mReward = new ChallengeRewardClass();
						string ranking = tNode.Attributes["ranking"].Value;
						// A ranking is a single rank such as "3" or an inclusive range such as
						// "4-10". If a rank is already present, the entry read first stays.
						string[] rankArr = ranking.Split('-');
						if (rankArr.Length == 1)
						{
							int index = Convert.ToInt32(rankArr[0]);
							mReward.lBaseReward = Convert.ToInt64(tNode.Attributes["money"].Value);
							mReward.fPOT = Convert.ToSingle(tNode.Attributes["prize_pool"].Value);
                            if (!ChallengeIndexDict[roomType].mRewardDict.ContainsKey(index))
							{
                                ChallengeIndexDict[roomType].mRewardDict.Add(index, mReward);
							}
						}
						if (rankArr.Length == 2)
						{
							// For "4-10" the loop covers ranks 4 to 10, and all seven keys point
							// to the same reward object.
							for (int k = Convert.ToInt32(rankArr[0]); k < Convert.ToInt32(rankArr[1]) + 1; ++k)
							{
								mReward.lBaseReward = Convert.ToInt64(tNode.Attributes["money"].Value);
								mReward.fPOT = Convert.ToSingle(tNode.Attributes["prize_pool"].Value);
                                if (!ChallengeIndexDict[roomType].mRewardDict.ContainsKey(k))
								{
                                    ChallengeIndexDict[roomType].mRewardDict.Add(k, mReward);
								}
							}
						}
					}
				}
			}

			// timing_reward => time
            if (node.Name == "timing_reward")
            {
                if (node.Attributes["time"] != null)
                {
                    reward rw = ModuleManager.Instance.GetModule<reward>();
                    if (rw != null)
                    {
                        // The time attribute is in minutes and is stored as seconds, so "5"
                        // becomes 300; the value is set only when the reward module is already
                        // loaded.
                        rw.mTime = Convert.ToInt32(node.Attributes["time"].Value) * 60;
                    }
                }
                if (node.Attributes["roulette_money_time"] != null)
                {
                    // roulette_money_time is also minutes converted to seconds.
                    Game.Instance.GameState["FortuneRefreshTime"] = Convert.ToInt32(node.Attributes["roulette_money_time"].Value) * 60;
                }
                if (node.Attributes["roulette_rate_cost"] != null)
                {
                    Game.Instance.GameState["FortuneRateCost"] = Convert.ToInt32(node.Attributes["roulette_rate_cost"].Value);
                }
                if (node.Attributes["bind_facebook"]!= null)
                {
                    BindFaceBookReward = Convert.ToInt64(node.Attributes["bind_facebook"].Value);
                }

                if (node.Attributes["fortune_coin"] != null)
                {
                    string tempFortuneCoin = node.Attributes["fortune_coin"].Value;
                    if (!string.IsNullOrEmpty(tempFortuneCoin))
                    {
                        // The format is comma-separated "value-start-end" triples; for example,
                        // "100-0-45,200-45-90" maps coin 100 to angles 0 to 45. Items that do not
                        // split into exactly three parts are skipped, and a repeated value keeps
                        // its first angles.
                        string[] arr = tempFortuneCoin.Split(',');
                        for (int k = 0; k < arr.Length; ++k)
                        {
                            string[] vals = arr[k].Split('-');
                            if (vals.Length == 3)
                            {
                                int coinVal = int.Parse(vals[0]);
                                if (!FortuneCoinDict.ContainsKey(coinVal))
                                {
                                    FortuneValueDetail mFortuneVal = new FortuneValueDetail();
                                    mFortuneVal.startAngle = float.Parse(vals[1]);
                                    mFortuneVal.overAngle = float.Parse(vals[2]);
                                    FortuneCoinDict.Add(coinVal, mFortuneVal);
                                }
                            }
                        }
                    }
                }

                if (node.Attributes["fortune_rate"] != null)
                {
                    string tempFortuneRate = node.Attributes["fortune_rate"].Value;
                    if (!string.IsNullOrEmpty(tempFortuneRate))
                    {
                        string[] arr = tempFortuneRate.Split(',');
                        for (int k = 0; k < arr.Length; ++k)
                        {
                            string[] vals = arr[k].Split('-');
                            if (vals.Length == 3)
                            {
                                float rateVal = float.Parse(vals[0]);
                                if (!FortuneRateDict.ContainsKey(rateVal))
                                {
                                    FortuneValueDetail mFortuneVal = new FortuneValueDetail();
                                    mFortuneVal.startAngle = float.Parse(vals[1]);
                                    mFortuneVal.overAngle = float.Parse(vals[2]);
                                    FortuneRateDict.Add(rateVal, mFortuneVal);
                                }
                            }
                        }
                    }
                }
            }
            if (node.Name== "daily_gift")
            {
                if (node.Attributes["coin"] != null)
                {
                    // Stays at its earlier value when the daily_gift node has no coin attribute.
                    DailyGiftCoin = Convert.ToUInt64(node.Attributes["coin"].Value);
                }

            }


			// tips
			if (node.Name == "tips" && node.Attributes["type"] != null && node.Attributes["money"] != null)
			{
				// Maps a tip type to its money cost; a repeated type keeps the first cost.
				int tipType = Convert.ToInt32(node.Attributes["type"].Value);
				if (!TipsDict.ContainsKey(tipType))
				{
					int tipCost = Convert.ToInt32(node.Attributes["money"].Value);
					TipsDict.Add(tipType, tipCost);
				}
			}

            // All three attributes must be present; otherwise none of the three ad values change.
            if (node.Name == "advertising" && node.Attributes["number"] != null && node.Attributes["money"] != null && node.Attributes["exitherocountbyshow"] != null)
            {
                VideoADShowCount = Convert.ToInt32(node.Attributes["number"].Value);
                VideoADRewardMoney = Convert.ToInt32(node.Attributes["money"].Value);
				ExitHomeCountShowAD = Convert.ToInt32(node.Attributes["exitherocountbyshow"].Value);
            }


        }
    }

    /// <summary>
    /// Rebuilds RoomCoinDict from Config/GameBlackJack, keeping the first node for each room type;
    /// a missing coin attribute throws NullReferenceException.
    /// </summary>
    private void LoadBlackJackConfig()
    {
        XmlNodeList mBlackJackConfigList = StaticFunction.LoadXml("Config/GameBlackJack").FirstChild.NextSibling.ChildNodes;
        RoomCoinDict.Clear();
        for (int i = 0; i < mBlackJackConfigList.Count; ++i)
        {
            XmlNode node = mBlackJackConfigList[i];
            if (node == null) continue;
            if (node.Name == "blackjack_coin_val" && node.Attributes["room_type"] != null)
            {
                string roomType = node.Attributes["room_type"].Value;
                if (!RoomCoinDict.ContainsKey(roomType))
                {
                    List<int> tempVec = new List<int>();
                    tempVec.Add(Convert.ToInt32(node.Attributes["coin_1"].Value));
                    tempVec.Add(Convert.ToInt32(node.Attributes["coin_2"].Value));
                    tempVec.Add(Convert.ToInt32(node.Attributes["coin_3"].Value));
                    tempVec.Add(Convert.ToInt32(node.Attributes["coin_4"].Value));
                    RoomCoinDict.Add(roomType, tempVec);
                }
            }
        }
    }

    /// <summary>
    /// Runs on the login notification, restarting the Facebook queries for the local user.
    /// </summary>
    public void LoginCB(Notification notify)
    {
        meQueryFacebook();
    }

    /// <summary>
    /// Does nothing unless the Facebook SDK reports a login. It resets both retry counters, then
    /// requests the profile and the 128x128 picture, using role id 0 and the user id "me".
    /// </summary>
    public void meQueryFacebook()
    {
        if (FB.IsLoggedIn)
        {
            m_nMeQueryRetry = 0;
            m_nMePictureRetry = 0;
            FB.API(meFBString, Facebook.HttpMethod.GET, meAPICallBack);
            Game.Instance.LoadPictureAPI(FaceBookUtil.GetPictureURL("me", 128, 128, null), meAPIPictureCallback, 0, "me");
        }
    }

    /// <summary>
    /// On error the query is sent again at once. The counter is compared before it is increased, so
    /// values 0, 1 and 2 allow three resends, and the fourth error stops.
    /// </summary>
    private void meAPICallBack(FBResult result)
    {
        if (result.Error != null)
        {
            GameDebug.Log(" query me role facebook error : " + result.Error);
            // Retries at once on any error, up to FB_RETRY_COUNT times.
            if (m_nMeQueryRetry++ < FB_RETRY_COUNT)
                FB.API(meFBString, Facebook.HttpMethod.GET, meAPICallBack);
            return;
        }

        // Stores the profile and the friend list from the same response, and replaces roleName
        // with the Facebook name in last-then-first order.
        Dictionary<string, string> profileDic = FaceBookUtil.DeserializeJSONProfile(result.Text);
        Game.Instance.GameState["Profile"] = profileDic;
        Game.Instance.GameState["Friends"] = FaceBookUtil.DeserializeJSONFriends(result.Text);
        Game.Instance.GameState["roleName"] = profileDic["last_name"] + profileDic["first_name"];

        // isFBData lets CB_SyncLoginInfo know the profile has arrived, so whichever of the two
        // runs second sends the rename.
        PlatformTools.GetIns().authCymevelData.isFBData = true;

        // RevcChangeName clears FirstBindFB, which stops this rename from being sent again on
        // later queries.
        if (PlatformTools.GetIns().authCymevelData.isGame && UnityDBCS.GetInstance().m_player.FirstBindFB) {
            MsgString build = new MsgString ();
            build.str = profileDic["last_name"] + profileDic["first_name"];
			NetManager.GetInstance().SendMsgToServer("RN", build);
        }

        Notification nt = new Notification("SAVE_ROOM_PLY_FB_DATA", this, profileDic);
        nt.Send();
    }

    /// <summary>
    /// The picture loader passes back the id and user id it was given, so a retry reuses "me" and
    /// role id 0.
    /// </summary>
    private void meAPIPictureCallback(UnityEngine.Texture texture, ulong id, string userID)
    {
        if (texture == null)
        {
            // A null texture triggers an immediate retry, up to FB_RETRY_COUNT times.
            if (m_nMePictureRetry++ < FB_RETRY_COUNT)
                Game.Instance.LoadPictureAPI(FaceBookUtil.GetPictureURL(userID, 128, 128, null), meAPIPictureCallback, id, userID);
        }
        else
        {
            // A loaded picture becomes the player's UserTexture and replaces any default head set
            // in SetPlayerData.
            Game.Instance.GameState["UserTexture"] = texture;
            Notification nt = new Notification("REFRESH_ROOM_PLY_PIC", this, texture);
            nt["long_id"] = id;
            nt.Send();
        }
    }

    /// <summary>
    /// The picture retry counter must exist before the load starts, because otherAPIPictureCallback
    /// indexes m_OtherPictureRetry directly and a missing key would throw KeyNotFoundException.
    /// </summary>
    public void otherQueryFacebook(ulong roleID, string userID)
    {
        FB.API(string.Format(otherFBString, userID), Facebook.HttpMethod.GET, otherAPICallBack);
        m_OtherPictureRetry[userID] = 0;
        Game.Instance.LoadPictureAPI(FaceBookUtil.GetPictureURL(userID, 128, 128, null), otherAPIPictureCallback, roleID, userID);
    }

    /// <summary>
    /// Failed queries for other users are logged but not retried, unlike meAPICallBack.
    /// </summary>
    private void otherAPICallBack(FBResult result)
    {
        if (result.Error != null)
        {
            GameDebug.Log(" query other role facebool error : " + result.Error);
            return;
        }
        Dictionary<string, string> profileDic = FaceBookUtil.DeserializeJSONProfile(result.Text);
        // The cache key comes from the id in the response, not from the id that was requested.
        string userID = profileDic["id"];
        if (OtherFBDetailDict.ContainsKey(userID))
        {
            OtherFBDetailDict[userID].profile = profileDic;
        }
        else
        {
            OtherFBDetail mOther = new OtherFBDetail();
            mOther.profile = profileDic;
            OtherFBDetailDict.Add(userID, mOther);
        }

        Notification nt = new Notification("SAVE_ROOM_PLY_FB_DATA", this, profileDic);
        nt.Send();
    }

    private void otherAPIPictureCallback(UnityEngine.Texture texture, ulong id, string userID)
    {
        if (texture == null)
        {
            // Retries up to FB_RETRY_COUNT times per user, like meAPIPictureCallback.
            if (m_OtherPictureRetry[userID]++ < FB_RETRY_COUNT)
                Game.Instance.LoadPictureAPI(FaceBookUtil.GetPictureURL(userID, 128, 128, null), otherAPIPictureCallback, id, userID);
        }
        else
        {            
            // Only the texture is replaced, so any profile cached for this user by
            // otherAPICallBack stays.
            if (OtherFBDetailDict.ContainsKey(userID))
            {
                OtherFBDetailDict[userID].tex = texture;
            }
            else
            {
                OtherFBDetail mOther = new OtherFBDetail();
                mOther.tex = texture;
                OtherFBDetailDict.Add(userID, mOther);
            }
            
            // Unlike the local-user picture, this notification also carries the Facebook user id,
            // so receivers can tell players apart.
            Notification nt = new Notification("REFRESH_ROOM_PLY_PIC", this, texture);
            nt["long_id"] = id;
            nt["string_user"] = userID;
            nt.Send();
        }
    }
}
