/*
 * Runs every registered countdown from the game's update loop and fires each one's finish
 * notification once its end time is reached. Countdowns are stored under increasing integer ids.
 * OnUpdate refreshes elapsed time and collects the ids whose end has passed. It removes them only
 * after the scan, because a Dictionary cannot change while it is being enumerated. Pausing,
 * instant finishing and lookup all go through the id returned by AddCoolDownTime.
 */
using UnityEngine;
using System.Collections.Generic;

public class CoolDownTimeModule : BaseObject, IUpdate
{
    /// <summary>
    /// Ids are pre-incremented from this value, so the first id is 1 and 0 never names a countdown.
    /// AddCoolDownTime returns 0 for null input.
    /// </summary>
    private int mLastCoolDownTimeID = 0;
    private Dictionary<int, CoolDownTime> mCoolDownTimeDict = new Dictionary<int, CoolDownTime>();
    /// <summary>
    /// Holds the ids due for removal. It is filled during the scan and emptied after it.
    /// </summary>
    private List<int> mRemovedCoolDownTimeIDList = new List<int>();

    public CoolDownTimeModule()
    {
        AutoRegisterToModuleManager = true;
        // Registering here puts the module into the update loop as soon as it is constructed.
        Game.Instance.RegisterUpdateObject(this);
    }
    protected override void OnLoad()
    {
        base.OnLoad();
    }
    protected override void OnRelease()
    {
    }

    //为当前所有的CoolDownTime进行更新
    public void OnUpdate(float ElapsedSeconds)
    {
        if (mCoolDownTimeDict.Count == 0)
        {
            return;
        }
        long currTime = Utilities.getTime();

        foreach (KeyValuePair<int, CoolDownTime> pair in mCoolDownTimeDict)
        {
            CoolDownTime coolDownTime = pair.Value;
            // A paused countdown keeps its elapsed time frozen and cannot finish, even after
            // FinishNow.
            if(coolDownTime.GetPause() == true)
            {
                continue;
            }
            coolDownTime.mPassTime = currTime - coolDownTime.mStartTime;
            // mStartTime is multiplied by 1000 to match the scale of getMillTime.
            coolDownTime.mPassTimeMS = Utilities.getMillTime() - coolDownTime.mStartTime * 1000;
            if (currTime >= coolDownTime.mEndTime)
            {
                RemoveCoolDownTime(coolDownTime.mCoolDownTimeID);
            }
        }

        if (mRemovedCoolDownTimeIDList.Count > 0)
        {
            foreach (int coolDownTimeID in mRemovedCoolDownTimeIDList)
            {
                CoolDownTime coolDownTime = null;
                if (mCoolDownTimeDict.TryGetValue(coolDownTimeID, out coolDownTime))
                {
                        // The finish notification is sent before the entry is removed, so a
                        // handler that looks up the id still finds it.
                        coolDownTime.CoolDownTimeFinishFunction();
                        mCoolDownTimeDict.Remove(coolDownTimeID);
                }
                
            }
            mRemovedCoolDownTimeIDList.Clear();
        }
    }

    public EnumUpdateOrder Order
    {
        get { return EnumUpdateOrder.First; }
    }

    //创建新的CoolDownTime，传入CoolDownTime对象，返回id
    public int AddCoolDownTime(CoolDownTime coolDownTime)
    {
        if (coolDownTime == null)
        {
            return 0;
        }
        coolDownTime.mCoolDownTimeID = ++mLastCoolDownTimeID;
        mCoolDownTimeDict.Add(coolDownTime.mCoolDownTimeID, coolDownTime);
        return coolDownTime.mCoolDownTimeID;
    }
    //创建新的CoolDownTime，传入开始时间结束时间发送消息名返回id
	public int AddCoolDownTime(long startTime, long endTime, object notifyName, object param)
	{
		
        CoolDownTime coolDownTime = new CoolDownTime();
		coolDownTime.mFinishNotify = notifyName;
		coolDownTime.mParam = param;
        coolDownTime.mStartTime = startTime;
        coolDownTime.mEndTime = endTime;
        // Elapsed time is set right away, so a countdown added with a past start reports the
        // correct remaining time before the first update.
        coolDownTime.mPassTime = Utilities.getTime() - startTime;
        coolDownTime.mPassTimeMS = coolDownTime.mPassTime*1000;
        return AddCoolDownTime(coolDownTime);
	}
    //根据CoolDownID移除对象
    private void RemoveCoolDownTime(int coolDownTimeID)
    {
        CoolDownTime coolDownTime = null;
        if (mCoolDownTimeDict.TryGetValue(coolDownTimeID, out coolDownTime))
        {
            mRemovedCoolDownTimeIDList.Add(coolDownTimeID);
        }
    }

    //完成CoolDownTime 立即完成
    public void CoolDownTimeFinishNow(int coolDownTimeID)
    {
        CoolDownTime coolDownTime = GetCoolDownTime(coolDownTimeID);
        if (coolDownTime == null)
        {
            return;
        }
        coolDownTime.FinishNow();
    }

    //完成CoolDownTime 立即完成 并发送当前完成的CoolDownTimeID
    public void CoolDownTimeFinishNow(int coolDownTimeID, bool isSendFinishNotify)
    {
        CoolDownTime coolDownTime = GetCoolDownTime(coolDownTimeID);
        if (coolDownTime == null)
        {
            return;
        }
        // Passing false finishes the countdown without sending its notification.
        coolDownTime.mIsSendFinishNotify = isSendFinishNotify;
        coolDownTime.FinishNow();
    }

    //暂停
    public void CoolDownTimePause(int coolDownTimeID,bool isPause)
    {
        CoolDownTime coolDownTime = GetCoolDownTime(coolDownTimeID);
        if (coolDownTime == null)
        {
            return;
        }
        coolDownTime.SetPause(isPause);
    }

    //得到CoolDownTime
    public CoolDownTime GetCoolDownTime(int timeID)
    {
        CoolDownTime coolDownTime = null;
        mCoolDownTimeDict.TryGetValue(timeID, out coolDownTime);
        return coolDownTime;
    }
}
