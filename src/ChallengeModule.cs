/*
 * Follows the timed challenge windows of the room type chosen in PlayerDataModule and turns the
 * server's challenge replies into notifications. Requests go out through NetManager under string
 * keys, and the handlers registered in OnLoad deserialize each reply and send it on. Windows come
 * from PlayerDataModule.ChallengeIndexDict and are compared with the server time reduced to
 * seconds of the day. SetChallengeRoomData stores the active window in m_ChallengeDetail, which
 * prize-pool polling and the time getters read, so it has to run before them. A rank-list reply
 * triggers a request for the player's own rank, and that reply can open the share screen.
 */
using UnityEngine;
using System;
using System.Collections.Generic;
using System.IO;
using SolnoVia;
using Net;
using ProtoBuf;

public class ChallengeModule : BaseObject
{
    private bool mbIsChallenge;
    /// <summary>
    /// Baseline second of the day for CheckAskPrizePool(string), which sends a request when the
    /// current second is a multiple of 15 away from it.
    /// </summary>
    private int m_StartAskPrizeTime;
    /// <summary>
    /// Window picked by SetChallengeRoomData. CheckAskPrizePool(), GetRemainTime and GetTotalTime
    /// read its fields directly, so they rely on it having been set.
    /// </summary>
    private ChallengeDetailClass m_ChallengeDetail;
    /// <summary>
    /// Last second of the day seen by CheckAskPrizePool(). Further calls in the same second return
    /// early, so at most one request goes out per second.
    /// </summary>
    private int m_nOldTime;
    /// <summary>
    /// Does the same job for the room-type overload. It is kept apart so that the two pollers do
    /// not block each other.
    /// </summary>
    private int m_nOldAskSingleTime;
    private ChallengeEndShareDetail m_ChalEndShareDetail;


    public ChallengeModule()
    {
        AutoRegisterToModuleManager = true;
    }

    public bool IsChallenge
    {
        get { return mbIsChallenge; }
        set { mbIsChallenge = value; }
    }

    public int StartAskPrizeTime
    {
        get { return m_StartAskPrizeTime; }
        set { m_StartAskPrizeTime = value; }
    }

    /// <summary>
    /// Each network key is bound to the handler that parses its reply. SHOW_MY_RANK_DATA is a local
    /// notification: RevcMyChalRankData raises it and ShowMyEndRank receives it.
    /// </summary>
    protected override void OnLoad()
    {
        NetManager.GetInstance().AddCallback("SC", new MsgHandler(RevcChalData));
        NetManager.GetInstance().AddCallback("GCB", new MsgHandler(RevcChalRankData));
        NetManager.GetInstance().AddCallback("RMy", new MsgHandler(RevcMyChalRankData));
        NetManager.GetInstance().AddCallback("RRT", new MsgHandler(RevcCurChalInfo));
        NetManager.GetInstance().AddCallback("RP", new MsgHandler(RevcPrizePool));
        NetManager.GetInstance().AddCallback("BJC_JRF", new MsgHandler(RevcTakeOffMoney));
        MessageController.Instance.AddNotification("SHOW_MY_RANK_DATA", ShowMyEndRank);

        base.OnLoad();

    }


    protected override void OnRelease()
    {
        base.OnRelease();
    }


    /// <summary>
    /// The reply arrives under the same key and is handled by RevcChalData.
    /// </summary>
    public void SendRequestChallengeInfo(string room_type)
    {
        MsgString str = new MsgString();
        str.str = room_type;
        NetManager.GetInstance().SendMsgToServer("SC", str);

    }
    /// <summary>
    /// Raises HAS_TAKEN_OFF_MONEY with true only when the reply's last_enter falls in the same
    /// window and on the same date as now, as judged by ifHasBeenTakeOffMoney. A reply without
    /// last_enter gives false.
    /// </summary>
    public void RevcChalData(Message msg)
    {
        MemoryStream ms = new MemoryStream(msg.ReadBytes());
        MsgChampionship mp2 = Game.Serial.Deserialize(ms, null, typeof(MsgChampionship)) as MsgChampionship;
        if (mp2.last_enterSpecified == false)
        {
            Notification msgnotify5 = new Notification("HAS_TAKEN_OFF_MONEY", this, false);
            msgnotify5.Send();
            return;
        }
        // Convert.ToInt32 throws if the value does not fit in an int.
        int last_time = Convert.ToInt32(mp2.last_enter);

        if (ifHasBeenTakeOffMoney(last_time) == true)
        {
            Notification msgnotify5 = new Notification("HAS_TAKEN_OFF_MONEY", this, true);
            msgnotify5.Send();
        }
        else
        {
            Notification msgnotify5 = new Notification("HAS_TAKEN_OFF_MONEY", this, false);
            msgnotify5.Send();
        }
    }

    /// <summary>
    /// Forwards the leaderboard and then asks for the player's own rank, so each leaderboard reply
    /// is followed by an own-rank request.
    /// </summary>
    public void RevcChalRankData(Message msg)
    {
        MemoryStream ms = new MemoryStream(msg.ReadBytes());
        MsgRankingTop rank_data = Game.Serial.Deserialize(ms, null, typeof(MsgRankingTop)) as MsgRankingTop;
        Notification notification = new Notification("SHOW_CHALLENGE_RANK_DATA", this, rank_data);
        notification.Send();

        SendAskMyRankInfo();

    }


    /// <summary>
    /// Uses the room type currently selected in PlayerDataModule, not a passed-in one. The reply
    /// comes back to RevcMyChalRankData.
    /// </summary>
    public void SendAskMyRankInfo()
    {
        MsgString my_request = new MsgString();
        PlayerDataModule mHeroModule = ModuleManager.Instance.GetModule<PlayerDataModule>();
        my_request.str = mHeroModule.SelectRoomType;
        NetManager.GetInstance().SendMsgToServer("RMy", my_request);
    }

    public void RevcMyChalRankData(Message msg)
    {
        MemoryStream ms = new MemoryStream(msg.ReadBytes());
        MsgRankingTop rank_data = Game.Serial.Deserialize(ms, null, typeof(MsgRankingTop)) as MsgRankingTop;
        // OnLoad subscribes ShowMyEndRank to this name, so any own-rank reply may also open the
        // rank share screen.
        Notification notification = new Notification("SHOW_MY_RANK_DATA", this, rank_data);
        notification.Send();
    }

    public void SendAskCurChalInfo()
    {
        MsgString  my_request = new MsgString();
        PlayerDataModule mHeroModule = ModuleManager.Instance.GetModule<PlayerDataModule>();
        my_request.str = mHeroModule.SelectRoomType;
        NetManager.GetInstance().SendMsgToServer("RRT", my_request);
    }


    public void RevcCurChalInfo(Message msg)
    {
        MemoryStream ms = new MemoryStream(msg.ReadBytes());
        MsgRankingTop rank_data = Game.Serial.Deserialize(ms, null, typeof(MsgRankingTop)) as MsgRankingTop;
        Notification notification = new Notification("SHOW_CUR_RANK_DATA", this, rank_data);
        notification.Send();
    }
    /// <summary>
    /// The payload is a single Int64 balance, written straight into GameState. The analytics event
    /// name is a fixed prefix joined with BlackJackModule's GameingType, and it is sent with an
    /// empty parameter set.
    /// </summary>
    public void RevcTakeOffMoney(Message msg)
    {
        long money = msg.ReadInt64();
        Game.Instance.GameState["roleMoney"] = money;
        BlackJackModule battleModule = ModuleManager.Instance.GetModule<BlackJackModule>();
        Dictionary<string, object> player = new Dictionary<string, object>();
        TalkingDataGA.OnEvent("参加竞技场" + battleModule.GameingType, player);

    }

    //检测当前是否在挑战赛时间段内
    public bool CheckIfInChallengeTime()
    {
        // Returns true when the server's second of the day lies strictly inside any window of the
        // selected room type, stopping 60 seconds before the window closes. For a window from 3600
        // to 7200 the result is true from 3601 through 7139. A missing room type, an unknown key
        // or a null window list gives false.
        bool t = true, f = false, fin_result = false;

        System.DateTime pstartTime = System.DateTime.Parse("01/01/1970");
        System.DateTime cur_time = pstartTime.AddSeconds(Game.Instance.GetCurrentServerTime());
        System.DateTime serv_time = pstartTime.AddSeconds(Game.Instance.GetServerTime());
        int totalTime = 24 * 60 * 60;
        // Taking the server time modulo 86400 gives the second within the server's day, so windows
        // are compared inside one day only.
        int todaySeconds = System.Convert.ToInt32(Game.Instance.GetServerTime() % totalTime);
        PlayerDataModule mHeroModule = ModuleManager.Instance.GetModule<PlayerDataModule>();
        int nSelectRoomIndex = mHeroModule.SelectRoomIndex;
        int nSelectGameIndex = mHeroModule.SelectGameIndex;

        Dictionary<string, ChallengeRoomIndexClass> DictClass = PlayerDataModule.ChallengeIndexDict;

        if (String.IsNullOrEmpty(mHeroModule.SelectRoomType))
        {
            return false;
        }
        if (!DictClass.ContainsKey(mHeroModule.SelectRoomType))
        {
            return false;
        }
        List<ChallengeDetailClass> chalDetailClass = DictClass[mHeroModule.SelectRoomType].mChalDetailList;

        if (chalDetailClass == null)
        {
            return fin_result;
        }

        for (int i = 0; i < chalDetailClass.Count; i++)
        {
            // fin_result is ORed, so once one window matches, later windows cannot turn it back to
            // false.
            if (todaySeconds > chalDetailClass[i].nOpenTime && todaySeconds < chalDetailClass[i].nCloseTime - 60)
            {
                fin_result = fin_result | t;
            }
            else
            {
                fin_result = fin_result | f;
            }

        }

        return fin_result;
    }

    /// <summary>
    /// Stores the window containing the current second in m_ChallengeDetail, using the full close
    /// time without the 60-second margin. When windows overlap, the last matching one wins. When
    /// none matches, or the room type is missing, the previous value stays.
    /// </summary>
    public void SetChallengeRoomData()
    {
        int totalTime = 24 * 60 * 60;
        int todaySeconds = System.Convert.ToInt32(Game.Instance.GetServerTime() % totalTime);
        PlayerDataModule mHeroModule = ModuleManager.Instance.GetModule<PlayerDataModule>();
        int nSelectRoomIndex = mHeroModule.SelectRoomIndex;
        int nSelectGameIndex = mHeroModule.SelectGameIndex;

        Dictionary<string, ChallengeRoomIndexClass> DictClass = PlayerDataModule.ChallengeIndexDict;
        if (String.IsNullOrEmpty(mHeroModule.SelectRoomType))
        {
            return;
        }
        if (!DictClass.ContainsKey(mHeroModule.SelectRoomType))
        {
            return;
        }
        List<ChallengeDetailClass> chalDetailClass = DictClass[mHeroModule.SelectRoomType].mChalDetailList;

        if (chalDetailClass == null)
        {
            return;
        }

        for (int i = 0; i < chalDetailClass.Count; i++)
        {
            if (todaySeconds > chalDetailClass[i].nOpenTime && todaySeconds < chalDetailClass[i].nCloseTime)
            {
                m_ChallengeDetail = chalDetailClass[i];
            }

        }
    }


    /// <summary>
    /// Polls the selected room's prize pool every 15 seconds, counted from the window's open time.
    /// With an open time of 3600 it sends at 3615, 3630 and so on. A send happens only if a call
    /// lands in that exact second.
    /// </summary>
    public void CheckAskPrizePool()
    {
        int totalTime = 24 * 60 * 60;
        int todaySeconds = System.Convert.ToInt32(Game.Instance.GetServerTime() % totalTime);

        if (m_nOldTime == todaySeconds)
        {
            return;
        }
        else
        {
            m_nOldTime = todaySeconds;
        }

        // This is negative before opening. C# keeps the sign of %, so -15 % 15 is still 0 and
        // counts as a multiple.
        int timedis = todaySeconds - m_ChallengeDetail.nOpenTime;

        if (timedis % 15 == 0)
        {
            SendAskPrizePool();
        }
    }

    /// <summary>
    /// Seconds left until the stored window closes, clamped at zero. With a close of 7200, the time
    /// 7000 gives 200 and the time 7300 gives 0.
    /// </summary>
    public int GetRemainTime()
    {
        int final_time = 0;

        int totalTime = 24 * 60 * 60;
        int todaySeconds = System.Convert.ToInt32(Game.Instance.GetServerTime() % totalTime);

        if (m_ChallengeDetail.nCloseTime - todaySeconds >= 0)
        {
            final_time = m_ChallengeDetail.nCloseTime - todaySeconds;
        }
        return final_time;
    }

    public int GetTotalTime()
    {

        // Length of the stored window in seconds. An open time of 3600 and a close of 7200 give
        // 3600.
        return m_ChallengeDetail.nCloseTime - m_ChallengeDetail.nOpenTime;
    }

    /// <summary>
    /// Uses the same 15-second polling as the overload above, but counts from StartAskPrizeTime and
    /// uses the given room type, so it can poll a room other than the selected one.
    /// </summary>
    public void CheckAskPrizePool(string roomType)
    {
        int totalTime = 24 * 60 * 60;
        int todaySeconds = System.Convert.ToInt32(Game.Instance.GetServerTime() % totalTime);

        if (m_nOldAskSingleTime == todaySeconds)
        {
            return;
        }
        else
        {
            m_nOldAskSingleTime = todaySeconds;
        }
        int timedis = todaySeconds - m_StartAskPrizeTime;

        if (timedis % 15 == 0)
        {
            SendAskSinglePrizePool(roomType);
        }
    }

    /// <summary>
    /// Both senders use the RP key. This one takes the room type from PlayerDataModule, while
    /// SendAskSinglePrizePool takes it from its argument, and both replies reach RevcPrizePool.
    /// </summary>
    public void SendAskPrizePool()
    {
        MsgString str = new MsgString();
        PlayerDataModule mHeroModule = ModuleManager.Instance.GetModule<PlayerDataModule>();
        str.str = mHeroModule.SelectRoomType;
        NetManager.GetInstance().SendMsgToServer("RP", str);
    }

    public void SendAskSinglePrizePool(string roomtype)
    {
        MsgString str = new MsgString();
        str.str = roomtype;
        NetManager.GetInstance().SendMsgToServer("RP", str);
    }

    public void RevcPrizePool(Message msg)
    {
        MemoryStream ms = new MemoryStream(msg.ReadBytes());
        MsgPrizePool prize_pool = Game.Serial.Deserialize(ms, null, typeof(MsgPrizePool)) as MsgPrizePool;
        Notification notification = new Notification("RP", this, prize_pool);
        notification.Send();

    }

    //设置分享数据
    public void SetChalEndShareData(uint rank,ulong reward)
    {
        // A new object is built each time, so a detail returned earlier by GetShareDetail keeps
        // its old values.
        m_ChalEndShareDetail = new ChallengeEndShareDetail();
        m_ChalEndShareDetail.sName = Game.Instance.GameState["roleName"].ToString();
        m_ChalEndShareDetail.sMoney = reward.ToString();
        m_ChalEndShareDetail.sRank = rank.ToString();

    }
    // A finished tournament the player took part in shows its rank and prize.
    void ShowMyEndRank(Notification notify)
    {
        MsgRankingTop rank_data = notify.Content as MsgRankingTop;
        // Content that is not a MsgRankingTop, or a my_rank of 0, ends here and no share screen
        // opens.
        if (rank_data == null || rank_data.my_rank == 0)
        {
            return;
        }
        SetChalEndShareData(rank_data.my_rank, rank_data.my_reward);
        UIManager.GetInstance().OpenUI(EnumUIType.ChallengeShowRankGUI);
    }
    //暂存分享数据
    public ChallengeEndShareDetail GetShareDetail()
    {
        return m_ChalEndShareDetail;
    }



    /// <summary>
    /// Returns true when the current time and last_time fall in the same window of the same day. If neither
    /// falls in any window, the sentinels -1 and -2 keep this false.
    /// </summary>
    public bool ifHasBeenTakeOffMoney(int last_time)
    {
        // Both timestamps become dates by adding seconds to this base. Only their calendar dates
        // are compared below.
        System.DateTime pstartTime = System.DateTime.Parse("01/01/1970");
        System.DateTime cur_time = pstartTime.AddSeconds(Game.Instance.GetCurrentServerTime());
        System.DateTime serv_time = pstartTime.AddSeconds( Convert.ToDouble(last_time));
        int totalTime = 24 * 60 * 60;
        int todaySeconds = System.Convert.ToInt32(Game.Instance.GetServerTime() % totalTime);
        // last_time is read as Unix seconds and reduced to seconds of its own day; the window
        // counts only on the same day as now.
        int last_todaySeconds = last_time % totalTime;
        PlayerDataModule mHeroModule = ModuleManager.Instance.GetModule<PlayerDataModule>();
        int nSelectRoomIndex = mHeroModule.SelectRoomIndex;
        int nSelectGameIndex = mHeroModule.SelectGameIndex;

        Dictionary<string, ChallengeRoomIndexClass> DictClass = PlayerDataModule.ChallengeIndexDict;
        // The selected room type has to be a key of ChallengeIndexDict here, or the indexer throws
        // KeyNotFoundException.
        List<ChallengeDetailClass> chalDetailClass = DictClass[mHeroModule.SelectRoomType].mChalDetailList;

        int lastTime = -1;
        int currTime = -2;
        // Finds, by last match, the window holding the current second and the one holding
        // last_time. With a window of 3600–7200, a current second of 5000 and a last_time of 4000
        // on the same date, both indices are 0, so the result is true. A last_time from the
        // previous day gets the same index but fails the date test.
        for (int i = 0; i < chalDetailClass.Count; i++)
        {
            if (todaySeconds > chalDetailClass[i].nOpenTime && todaySeconds < chalDetailClass[i].nCloseTime)
            {
                currTime = i;
            }
            if (last_todaySeconds > chalDetailClass[i].nOpenTime && last_todaySeconds < chalDetailClass[i].nCloseTime)
            {
                lastTime = i;
            }

        }

        if (lastTime == currTime && cur_time.Date == serv_time.Date)
            return true;

        return false;

    }
}
