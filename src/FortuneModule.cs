/*
 * Runs a timed reward feature through the server. OnLoad maps four reply ids to handlers; each
 * Send method sends a bare request, and the matching Revc handler stores values in
 * Game.Instance.GameState, raises a Notification under the same id and logs analytics. The coin
 * and rate stored by RevcFortune are read by the rate replies and paid out by RevcGetReward, which
 * then resets both to zero. GetNextRateTime and GetNextFortuneTime turn the stored timestamps and
 * server time into countdowns, and timeToString formats such a countdown and sets mTimeOut.
 */
using System;
using System.Collections.Generic;
using UnityEngine;
using Net;
using System.IO;

public class FortuneModule : BaseObject
{
    public static int day_sec = 24 * 60 * 60;
    public static int hour_sec = 60 * 60;
    public static int min_sec = 60;

    /// <summary>
    /// Refresh interval in milliseconds, set by timeToString: 3,600,000 for day-scale countdowns,
    /// 1000 otherwise, and left unchanged when the countdown is zero or negative.
    /// </summary>
    public long mTimeOut = 0;

    private int m_nFortuneCoin;
    private float m_fFortuneRate;

    public FortuneModule()
    {
        AutoRegisterToModuleManager = true;
    }


	//福禄寿
    public int FortuneCoin
    {
        set
        {
            this.m_nFortuneCoin = value;
        }
        get
        {
            return m_nFortuneCoin;
        }
    }

    public float FortuneRate
    {
        set
        {
            this.m_fFortuneRate = value;
        }
        get
        {
            return m_fFortuneRate;
        }
    }


    protected override void OnLoad()
    {
        // A Send call is only useful once this has run, because its reply reaches this module only
        // through these callbacks.
        NetManager.GetInstance().AddCallback("PRM", this.RevcFortune);

        NetManager.GetInstance().AddCallback("PRR", this.RevcRate);

        NetManager.GetInstance().AddCallback("PRRR", this.RevcRMBRate);

        NetManager.GetInstance().AddCallback("RGM", this.RevcGetReward);

        base.OnLoad();
    }

    protected override void OnRelease()
    {
        base.OnRelease();
    }

    /// <summary>
    /// Returns the seconds left until the next daily rate refresh, or 0 when LastRateTime falls on
    /// a different day. Days are whole multiples of 86400 server seconds. Example: server time
    /// 90000 and LastRateTime 87000 are both day 1, so the result is 86400 - (90000 - 86400) =
    /// 82800.
    /// </summary>
    public int GetNextRateTime()
    {
        int ref_sec = day_sec; //一天刷新一次

        int curr_day = Convert.ToInt32(Game.Instance.GetServerTime() / ref_sec);

        int last_sec = Convert.ToInt32(Game.Instance.GameState["LastRateTime"]);

        int last_day = last_sec / ref_sec;

        if (curr_day == last_day)
        {
            // This is the day length minus the seconds already elapsed since the current day
            // began.
            int next_sec = ref_sec - Convert.ToInt32(Game.Instance.GetServerTime() - curr_day * ref_sec);

            return next_sec;
        }

        return 0;

    }



    /// <summary>
    /// Returns the seconds until LastFortuneTime + FortuneRefreshTime, or 0 once that moment is
    /// reached. Example: last 1000 and refresh 3600 give 1600 at time 3000, and 0 at time 4600.
    /// </summary>
    public int GetNextFortuneTime()
    {
        long curr_sec = Game.Instance.GetServerTime();

        int last_sec = Convert.ToInt32(Game.Instance.GameState["LastFortuneTime"]);

        int fortune_refresh_time = Convert.ToInt32(Game.Instance.GameState["FortuneRefreshTime"]);

        int next_sec = last_sec + fortune_refresh_time;

        if ((curr_sec - next_sec) >= 0L)
        {
            return 0;
        }

        return Convert.ToInt32(next_sec - curr_sec);
    }

    public void SendFortune()
    {
        NetManager.GetInstance().SendMsgToServer("PRM");
    }
    /// <summary>
    /// Deserializes a MsgReward and records its time, money and rate as the pending result. It then
    /// sends the whole reward object to listeners and logs money and rate to TalkingData.
    /// </summary>
    public void RevcFortune(Message msg)
    {
        Stream m = new MemoryStream(msg.ReadBytes());
        SolnoVia.MsgReward dReward = Game.Serial.Deserialize(m, null, typeof(SolnoVia.MsgReward)) as SolnoVia.MsgReward;

       
        // These keys hold the unclaimed result until RevcGetReward zeroes the coin and rate.
        Game.Instance.GameState["LastFortuneTime"] =  Convert.ToInt32(dReward.time);
		Game.Instance.GameState["LastFortuneCoin"] = Convert.ToInt32(dReward.money);
		Game.Instance.GameState["LastFortuneRate"] = dReward.rate;

        Notification n1 = new Notification("PRM", this, dReward);
        n1.Send();

        Dictionary<string, object> dic = new Dictionary<string, object>();
        dic.Add("金币", dReward.money);
        dic.Add("倍率", dReward.rate);
        TalkingDataGA.OnEvent("A", dic);

    }

    //发福禄转送的时间 而且再会得到当前的倍率
    public void SendRate()
    {
        NetManager.GetInstance().SendMsgToServer("PRR");
    }

    /// <summary>
    /// Stores the reply time as LastRateTime, which starts a new daily countdown in
    /// GetNextRateTime, and replaces the pending rate. The pending coin is left as it is and only
    /// read for the analytics event.
    /// </summary>
    public void RevcRate(Message msg)
    {
        Stream m = new MemoryStream(msg.ReadBytes());
        SolnoVia.MsgReward dReward = Game.Serial.Deserialize(m, null, typeof(SolnoVia.MsgReward)) as SolnoVia.MsgReward;

        Game.Instance.GameState["LastRateTime"] = Convert.ToInt32(dReward.time);
       
        Game.Instance.GameState["LastFortuneRate"] = dReward.rate;

        Notification n1 = new Notification("PRR", this, dReward);
        n1.Send();

		// Any exception from AppsFlyer is only logged, so the TalkingData event below still runs.
		try
		{
			Dictionary<string, string> eventValue = new Dictionary<string, string>();
			eventValue.Add("af_success", "true");
			AppsFlyer.trackRichEvent("af_initiated_checkout", eventValue);
		}
		catch (Exception e)
		{
			GameDebug.Log("AppsFlyer af_initiated_checkout Error... exception: " + e.ToString());
		}

        

		int gold = Convert.ToInt32(Game.Instance.GameState["LastFortuneCoin"]);

		Dictionary<string, object> dic = new Dictionary<string, object>();
		dic.Add("金币", gold);
		dic.Add("倍率", dReward.rate);
		TalkingDataGA.OnEvent("B", dic);
    }

    public void SendRMBRate()
    {
        NetManager.GetInstance().SendMsgToServer("PRRR");
    }

    /// <summary>
    /// Updates the pending rate and the role's money from curr_money, but not LastRateTime, so the
    /// daily countdown is unaffected. It logs the same event as RevcRate plus a purchase priced by
    /// FortuneRateCost.
    /// </summary>
    public void RevcRMBRate(Message msg)
    {
        Stream m = new MemoryStream(msg.ReadBytes());
        SolnoVia.MsgReward dReward = Game.Serial.Deserialize(m, null, typeof(SolnoVia.MsgReward)) as SolnoVia.MsgReward;

        Game.Instance.GameState["LastFortuneRate"] = dReward.rate;

		Game.Instance.GameState["roleMoney"] = Convert.ToInt64(dReward.curr_money);

        Notification n1 = new Notification("PRRR", this, dReward);
        n1.Send();

		Notification n2 = new Notification("ref_money_gui", this, null);
		n2.Send();

		int gold = Convert.ToInt32(Game.Instance.GameState["LastFortuneCoin"]);

		Dictionary<string, object> dic = new Dictionary<string, object>();
		dic.Add("金币", gold);
		dic.Add("倍率", dReward.rate);
		TalkingDataGA.OnEvent("B", dic);

		int nFortuneRateCost = Convert.ToInt32(Game.Instance.GameState["FortuneRateCost"]);

		TDGAItem.OnPurchase("消费转倍率", 1, nFortuneRateCost);

    }
    //领取获得的金币和倍率奖励
    public void SendGetReward()
    {
        NetManager.GetInstance().SendMsgToServer("RGM");
    }

    /// <summary>
    /// Unlike the other replies, this one carries only the new money balance as a raw Int64. The
    /// payout is coin times rate; for example, coin 200 and rate 1.5 give 300.
    /// </summary>
    public void RevcGetReward(Message msg)
    {
        long roleMoney = msg.ReadInt64();

		int gold = Convert.ToInt32(Game.Instance.GameState["LastFortuneCoin"]);
		// Both values are read before the reset below, otherwise the payout would report zero.
		float rate = Convert.ToSingle(Game.Instance.GameState["LastFortuneRate"]);

		Game.Instance.GameState["LastFortuneRate"] = 0;
		Game.Instance.GameState["LastFortuneCoin"] = 0;

		Game.Instance.GameState["roleMoney"] = roleMoney;


		Notification n1 = new Notification("RGM", this, gold * rate);
		n1["nCoin"] = gold;
		n1["nRate"] = rate;
		n1.Send();

		Notification n2 = new Notification("ref_money_gui", this, null);
		n2.Send();

		Dictionary<string, object> dic = new Dictionary<string, object>();
		dic.Add("转盘得钱", gold * rate);
		TalkingDataGA.OnEvent("转盘得钱", dic);
    }

    /// <summary>
    /// Formats a countdown as "Nd:HHh" above a day, "HH:MM:SS" above an hour, "MM:SS" above a
    /// minute and "SSs" otherwise. Zero or negative input returns "1s". Example: 90061 gives 1 day
    /// and 1 hour, so "1d:01h".
    /// </summary>
    public string timeToString(int seconds)
    {
        int days = seconds / day_sec;
        // Each unit is the remainder left after removing the larger units; when those are zero,
        // the plain division gives the same result.
        int hours = (days <= 0) ? seconds / hour_sec : (seconds - days * day_sec) / hour_sec;
        int mins = (days <= 0 && hours <= 0) ? seconds / min_sec : (seconds - days * day_sec - hours * hour_sec) / min_sec;
        int secs = (days <= 0 && hours <= 0 && mins <= 0) ? seconds : seconds - days * day_sec - hours * hour_sec - mins * min_sec;

        string text = "1s";
        if (days > 0)
        {
            mTimeOut = hour_sec * 1000;
            text = days.ToString() + "d:";
            text = text + (hours.ToString()).PadLeft(2, '0') + "h";
        }
        else if (hours > 0)
        {
            mTimeOut = 1000;
            text = (hours.ToString()).PadLeft(2, '0') + ":";
            text = text + (mins.ToString()).PadLeft(2, '0') + ":";
            text = text + (secs.ToString()).PadLeft(2, '0');
        }
        else if (mins > 0)
        {
            mTimeOut = 1000;
            text = (mins.ToString()).PadLeft(2, '0') + ":";
            text = text + (secs.ToString()).PadLeft(2, '0');
            text = text + "";
        }
        else if (secs > 0)
        {
            mTimeOut = 1000;
            text = (secs.ToString()).PadLeft(2, '0') + "s";
        }

        return text;
    }
}
