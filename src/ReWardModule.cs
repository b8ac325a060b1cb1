/*
 * Defines a vector type compared with a per-component tolerance, and a timed-reward module. The
 * module measures the seconds since the last claim time stored in GameState["rewardtime"] against
 * the cooldown mTime. It sends a "TRD" claim only when no time remains, and on the reply it stores
 * the new money and claim time. timeToString formats a remaining time for display.
 */
using UnityEngine;
using System.IO ;
using SolnoVia;
using System ;

public class Selfvector
{
    public float x;
    public float y;
    public float z;
    public Selfvector()
    {
    }
    public override int GetHashCode()
    {
             // Equals allows a tolerance, so only a hash that is the same for every vector agrees with it.
             return 0; 
         }
    public override bool Equals(object obj)
    {
        Selfvector other = obj as Selfvector;
        float dx = System.Math.Abs(x - other.x);
        float dy = System.Math.Abs(y - other.y);
        float dz = System.Math.Abs(z - other.z);
       // Each of the three components must differ by at most 0.00001; a single larger difference
       // makes the vectors unequal.
       if( dx <=0.00001f && dy<=0.00001f && dz<= 0.00001f )
       { return true ; }
       return false ;
    }
}
public class reward : BaseObject
{
    public static int day_sec = 24 * 60 * 60 ; 
    public static int hour_sec = 60 * 60 ;
     public static int min_sec =  60 ;
    public int  mTime ;
    public long mTimeOut ;
    public reward()
    {
        AutoRegisterToModuleManager = true ;
    }

    protected override void OnLoad()
    {
        Net.NetManager.GetInstance().AddCallback("TRD",RevcGetReward);
        base.OnLoad();
    }

    protected override void OnRelease()
    {
        base.OnRelease();
    }

    public int GetSurplusTime()
    {
        DateTime date = DateTime.Parse("1/1/1970");
        date = date.AddSeconds(Game.Instance.GetCurrentServerTime());
        // The unboxing cast needs an int in GameState; RevcGetReward stores one through
        // Convert.ToInt32.
        int old = (int)Game.Instance.GameState["rewardtime"] ;
        DateTime oldtime = DateTime.Parse("1/1/1970");
        oldtime = oldtime.AddSeconds(old);
        // Both times count seconds from the same base, so their difference is the time elapsed
        // since the last claim. Example: mTime 600, rewardtime 1000 and server time 1450 give 450
        // seconds elapsed and 150 left.
        TimeSpan dd = date.Subtract(oldtime);
        int temp = (int)dd.TotalSeconds; 
        if( temp >= mTime)
        {return 0 ;}
        else
        {return mTime - temp ;}
    }

    public string timeToString(int seconds)
    {
        int day = seconds / day_sec;
        // Each unit is what remains after the larger units are taken out. Example: 3725 gives 0
        // days, 1 hour, 2 minutes and 5 seconds, so the text is 01:02:05; 90061 gives 1 day and 1
        // hour, so the text is 1天:01时.
        int hour = day <= 0 ? seconds / hour_sec : (seconds - day * day_sec) / hour_sec;
        int minute = (day <= 0 && hour <= 0) ? seconds / min_sec : (seconds - day * day_sec - hour * hour_sec) / min_sec;
        int second = (day <= 0 && hour <= 0 && minute <= 0) ? seconds : seconds - day * day_sec - hour * hour_sec - minute * min_sec;
        // Input of zero or less matches no branch, so the default text is returned and mTimeOut
        // keeps its previous value.
        string text = "1秒";
        if (day > 0)
        {
            mTimeOut = hour_sec * 1000;
            text = day.ToString() + "天:";
            text += hour.ToString().PadLeft(2, '0') + "时";
        }
        else if (hour > 0)
        {
            mTimeOut = 1000 ;
            text = hour.ToString().PadLeft(2, '0') + ":";
            text += minute.ToString().PadLeft(2, '0') + ":";
            text += second.ToString().PadLeft(2, '0');
        }
        else if (minute > 0)
        {
            mTimeOut = 1000 ;
            text = minute.ToString().PadLeft(2, '0') + ":";
            text += second.ToString().PadLeft(2, '0') + "";
        }
        else if (second > 0)
        {
            mTimeOut = 1000 ;
            text = second.ToString().PadLeft(2, '0') + "秒"  ;
        }
        return text;
    }
    public  void SendGetReward()
    {
        int  mleft = GetSurplusTime() ;
        // The claim goes out only after the cooldown has fully elapsed.
        if(mleft > 0)
        {return ;}
        Net.NetManager.GetInstance().SendMsgToServer("TRD");
    }
    public void RevcGetReward(Net.Message msg)
    {
        MemoryStream ms = new MemoryStream(msg.ReadBytes());
        MsgReward result = (MsgReward)Game.Serial.Deserialize(ms,null , typeof(MsgReward));
        // Money is stored before ref_money_gui is sent, so listeners read the new value.
        Game.Instance.GameState["roleMoney"] = Convert.ToInt64(result.money);
        Notification gameui_money_notify = new Notification("ref_money_gui", this, null);
        gameui_money_notify.Send();
        Game.Instance.GameState["rewardtime"] = Convert.ToInt32(result.time);
        Game.Instance.CalculateService(Convert.ToInt64(result.time));
        GameMessage.ShowMessage("get reward succeed...");
    }
}
