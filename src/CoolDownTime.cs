/*
 * Holds one countdown's start time, end time and elapsed time, plus the notification to send when
 * it ends. CoolDownTimeModule updates the elapsed fields and calls CoolDownTimeFinishFunction on
 * completion.
 */
using UnityEngine;

public class CoolDownTime
{
    public int mCoolDownTimeID;
    public long mStartTime;
    public long mEndTime;
    public long mPassTime;
    public long mPassTimeMS;
	public object mFinishNotify;
	public object mParam;
    public bool mIsSendFinishNotify;

    private bool mIsPause;

	public CoolDownTime()
	{
        mIsSendFinishNotify = true;
        mIsPause = false;
	}

    //获取倒计时总时间
    public long GetCountDownTime()
    {
        // Gives the remaining time: an end of 160, a start of 100 and a passed time of 25 give 35.
        return this.mEndTime - this.mStartTime - this.mPassTime;
    }
    //获取倒计时总时间文本
    public string GetCountDownTimeText()
    {
        long time = GetCountDownTime();
        return Utilities.getTimeText(time);
    }

    //获取倒计时总时间格式化输出XX:XX:XX
    public string GetCountDownTimeClockText()
    {
        long time = GetCountDownTime();
        return Utilities.getTimeClockText(time);
    }

    //直接完成CoolDownTime
    public void FinishNow()
    {
        // Setting the end to the start lets the module's next update treat the end as reached and
        // finish the countdown, unless it is paused.
        this.mEndTime = this.mStartTime;
    }
    //暂停CoolDownTime状态
    public void SetPause(bool isPause)
    {
        this.mIsPause = isPause;
    }
    //获取暂停状态
    public bool GetPause()
    {
        return this.mIsPause;
    }
	//倒计时结束
	public void CoolDownTimeFinishFunction()
	{
		if(!mIsSendFinishNotify)
            return;

		// The cast requires mFinishNotify to hold a string; any other type throws
		// InvalidCastException.
		MessageController.Instance.SendNotification((string)mFinishNotify, this, mParam);
    }
}
