/*
 * Drives a fortune window that has two wheels: a coin wheel and a rate (multiplier) wheel. OnLoad
 * restores both wheel angles from GameState, wires the buttons to requests sent through
 * FortuneModule, and subscribes to "PRM" (coin spin reply), "PRR" and "PRRR" (rate spin replies)
 * and "RGM" (reward reply). OnRelease removes all four subscriptions. Each spin reply adds a
 * RotateObject and sets m_lastRateTime to ten seconds past the current server time. Until then,
 * Update keeps the spin, claim and rate buttons hidden. Update also refreshes the cooldown labels
 * every frame and hides the reward effect once m_dSkelDestroyTime passes.
 */
using UnityEngine;
using System;

using SolnoVia;

public class FortuneGUI : BaseUI
{
    #region 变量

    public UIButton BtnClose;//关闭
    public ButtonScript BScriptClose;//关闭蒙版

    public UIButton BtnSendFortune;//转动转盘
    public UILabel LblFortuneTime;//转盘冷却倒计时

    public UIButton BtnSendRate;//转动倍率
    public UILabel LblRateTime;//倍率冷却倒计时

    public UIButton BtnGetReward;//领取奖励

     //贴图
    public RotateObject RotateOutLight;
    public RotateObject RotateInLight;

    public UITexture TexZhuanpan;
    public UITexture TexBeiLvPan;

    public ButtonScript BScriptMIJI;

    public UIPanel PanelFortune;//转转盘按钮
    public UIPanel PanelGet;//领取以及转倍率按钮

    //获取金币界面
    public UILabel LblShowReward;//奖励结果

    public UIPanel PanelGetTexiao;//特效界面
    public UILabel LblRewardCoins;//获取的金币值
    public SkeletonAnimation SkelReward;
    public TweenScale TScleReward;
    public TweenPosition TPosReward;
    public TweenAlpha TAlphaReward;
    /// <summary>
    /// A value of 0 means no reward effect is showing. Otherwise it is the server time, which may
    /// be fractional, at which Update hides PanelGetTexiao.
    /// </summary>
    private double m_dSkelDestroyTime = 0; //特效是 持续生命时长
    #endregion
    private FortuneModule m_FortuneModule;

    //记录上次摇倍率的Time
    private long m_lastRateTime = 0;

    #region 方法
    //返回UI名称
    public override EnumUIType GetUIType()
    {
        return EnumUIType.FortuneGUI;
    }

    //UIload时执行 
    protected override void OnLoad()
    {
        // Update returns early while this is null, so the module must be fetched before the first
        // frame.
        m_FortuneModule = ModuleManager.Instance.GetModule<FortuneModule>();
        InitFortuneCoinAndRate();

        UIManager.SetButtonEventHandler(BtnClose.gameObject, EnumButtonEvent.OnClick, CloseFortuneWindow, 0, 0);
        UIManager.SetButtonEventHandler(BScriptClose.gameObject, EnumButtonEvent.OnClick, CloseFortuneWindow, 0, 0);
        UIManager.SetButtonEventHandler(BtnSendFortune.gameObject, EnumButtonEvent.OnClick, SendRotateFortune, 0, 0);
        UIManager.SetButtonEventHandler(BtnSendRate.gameObject, EnumButtonEvent.OnClick, SendRotateRate, 0, 0);
        UIManager.SetButtonEventHandler(BtnGetReward.gameObject, EnumButtonEvent.OnClick, SendGetReward, 0, 0);
        UIManager.SetButtonEventHandler(BScriptMIJI.gameObject, EnumButtonEvent.OnClick, SendAddMoney, 0, 0);
      
        MessageController.Instance.AddNotification("PRM", ShowPlayFortune);
        MessageController.Instance.AddNotification("PRR", ShowPlayRate);
        MessageController.Instance.AddNotification("PRRR", ShowPlayRate);
        MessageController.Instance.AddNotification("RGM", ShowGetReward);
        
        base.OnLoad();
    }

    protected override void OnRelease()
    {
        MessageController.Instance.RemoveNotification("PRM", ShowPlayFortune);
        MessageController.Instance.RemoveNotification("PRR", ShowPlayRate);
        MessageController.Instance.RemoveNotification("PRRR", ShowPlayRate);
        MessageController.Instance.RemoveNotification("RGM", ShowGetReward);

        base.OnRelease();
    }

    void Update()
    {
        //获取金币的动画 的周期 控制
        if (0 != m_dSkelDestroyTime)
        {
            // The time is converted to double so it can be compared with the fractional deadline
            // set in ShowGetReward.
            double curTime = Convert.ToDouble(Game.Instance.GetServerTime());
            if (curTime >= m_dSkelDestroyTime)
            {
                PanelGetTexiao.gameObject.SetActive(false);
                m_dSkelDestroyTime = 0;//准备迎接下次动画
            }
        }

        if (m_FortuneModule == null) return;
        //控制按钮状态
        int time = m_FortuneModule.GetNextRateTime();
        if (time == 0)
        {
            LblRateTime.text = "Free Now!";
        }
        else
        {
            int RateCost = Convert.ToInt32(Game.Instance.GameState["FortuneRateCost"]);
            LblRateTime.text = "Next Free Time\n" + m_FortuneModule.timeToString(time);
        }

        int fortuneTime = m_FortuneModule.GetNextFortuneTime();
        if (fortuneTime == 0)
        {
            LblFortuneTime.text = string.Empty;
            // Two conditions must hold: the cooldown is over and the last spin animation has
            // ended. For example, a reply at server time 1000 sets m_lastRateTime to 1010. The
            // panel stays hidden through 1010 because the test is strict, and it shows again from
            // 1011.
            if (Game.Instance.GetServerTime() > m_lastRateTime)
            {
                PanelFortune.gameObject.SetActive(true);
                BtnSendFortune.isEnabled = true;
            }
            else
            {
                PanelFortune.gameObject.SetActive(false);
                BtnSendFortune.isEnabled = false;
            }
        }
        else
        {
            LblFortuneTime.text = m_FortuneModule.timeToString(fortuneTime);
            PanelFortune.gameObject.SetActive(false);
            BtnSendFortune.isEnabled = false;
        }

        // A nonzero LastFortuneCoin means a spin result is still unclaimed. Only then can the
        // claim and rate buttons appear, and they are also held back until the spin animation
        // ends.
        long LastCoin = Convert.ToInt64(Game.Instance.GameState["LastFortuneCoin"]);
        if (LastCoin == 0)
        {
            PanelGet.gameObject.SetActive(false);

            BtnGetReward.isEnabled = false;
            BtnSendRate.isEnabled = false;
        }
        else
        {
            if (Game.Instance.GetServerTime() > m_lastRateTime)
            {
                PanelGet.gameObject.SetActive(true);
                BtnGetReward.isEnabled = true;
                BtnSendRate.isEnabled = true;
            }
            else
            {
                PanelGet.gameObject.SetActive(false);
                BtnGetReward.isEnabled = false;
                BtnSendRate.isEnabled = false;
            }
        }
    }

    //加载转盘的初始状态
    public void InitFortuneCoinAndRate()
    {
        // The wheels are turned to the stored result so that a reopened window shows the last
        // spin. A stored value of 0 leaves that wheel as it is.
        int Coin = Convert.ToInt32(Game.Instance.GameState["LastFortuneCoin"]);
        float Rate = Convert.ToSingle(Game.Instance.GameState["LastFortuneRate"]);

        if (Coin != 0)
        {
            float Angle = GetCoinAngle(Coin);
            TexZhuanpan.transform.localRotation = Quaternion.Euler(0, 0, Angle);
        }
        if (Rate != 0)
        {
            float Angle = GetRateAngle(Rate);
            TexBeiLvPan.transform.localRotation = Quaternion.Euler(0, 0, Angle);
        }
    }

    //转盘转金币按钮
    public void SendRotateFortune(ButtonScript obj, object args, int param1, int param2)
    {
        // The coin spin is requested only when the cooldown is 0. Otherwise a message is shown and
        // nothing is sent.
        int time = m_FortuneModule.GetNextFortuneTime();
        if (time == 0)
        {
            m_FortuneModule.SendFortune();
        }
        else
        {
            GameMessage.ShowMessage("Wait for a while...");
            return;
        }                         
    }

    //转盘转倍数按钮
    public void SendRotateRate(ButtonScript obj, object args, int param1, int param2)
    {
        // When the cooldown is 0, the free rate spin is sent. Otherwise the spin is paid: the
        // player's roleMoney must cover FortuneRateCost. If it does, the purchase is recorded and
        // SendRMBRate is sent. If not, nothing is sent.
        int time = m_FortuneModule.GetNextRateTime();
        if (time == 0)
        {
            m_FortuneModule.SendRate();
        }
        else
        {
            int RateCost = Convert.ToInt32(Game.Instance.GameState["FortuneRateCost"]);
            long myCoin = Convert.ToInt64(Game.Instance.GameState["roleMoney"]);
            if (RateCost > myCoin)
            {
                GameMessage.ShowMessage("Not Enough Money...");
                return;
            }
            else
            {
                TDGAItem.OnPurchase("change B", 1, RateCost);
            }
            //已经购买过一次倍率
            m_FortuneModule.SendRMBRate();
        }
    }

    //领取金币
    public void SendGetReward(ButtonScript obj, object args, int param1, int param2)
    {
        int Coin = Convert.ToInt32(Game.Instance.GameState["LastFortuneCoin"]);
        float Rate = Convert.ToSingle(Game.Instance.GameState["LastFortuneRate"]);
        // With no stored coin result there is nothing to claim, so no request is sent.
        if (Coin == 0)
        {
            return;
        }

        m_FortuneModule.SendGetReward();
    }    

    //获得小米币
    public void SendAddMoney(ButtonScript obj, object args, int param1, int param2)
    {
        // Sends a MsgInt64 under the "AM" key. None of the notifications this window subscribes to
        // is a reply to it.
        MsgInt64 msg = new MsgInt64();
        msg.dbid = 100000;
        Net.NetManager.GetInstance().SendMsgToServer("AM", msg);

    }

    //收到普通转盘回复
    public void ShowPlayFortune(Notification notify)
    {
        if (null == notify.Content) return;

        MsgReward Msg = notify.Content as MsgReward;
        if (null == Msg) return;

        // The money value is converted to int to look up the coin table. A value missing from the
        // table yields an angle of 0.
        float CoinAngle = GetCoinAngle(Convert.ToInt32(Msg.money));
        RotateObject coinRotate = TexZhuanpan.gameObject.AddComponent<RotateObject>();
        // The z value is 3600 - 720 + CoinAngle. For example, an angle of 45 gives 2880 + 45 =
        // 2925. Since 2880 is eight times 360, the final offset is set only by CoinAngle.
        coinRotate.axisAngle = new Vector3(0, 0, 3600 - 720 + CoinAngle); //转的圈数和角度
        coinRotate.loopType = iTween.LoopType.none;                                  //单次转动
        coinRotate.easeType = iTween.EaseType.easeOutCubic;                          //转动模式
        coinRotate.time = 8f;                                                          //转动所需时间
        coinRotate.delay = 0;                                                         //拉起后延迟多少秒再转动

        float RateAngle = GetRateAngle(Msg.rate);
        RotateObject rateRotate = TexBeiLvPan.gameObject.AddComponent<RotateObject>();
        // The rate wheel turns the opposite way. With RateAngle 90 the value is -(2880 + 270) =
        // -3150, which is -270, or 90, modulo 360. The wheel therefore lands on the same angle as
        // a positive turn would.
        rateRotate.axisAngle = new Vector3(0, 0, -(3600 - 720 + (360 - RateAngle))); //转的圈数和角度
        rateRotate.loopType = iTween.LoopType.none;                                  //单次转动
        rateRotate.easeType = iTween.EaseType.easeOutCubic;                          //转动模式
        rateRotate.time = 10f;                                                          //转动所需时间
        rateRotate.delay = 0;                                                         //拉起后延迟多少秒再转动

        // This ten-second hold matches the 10-second rate wheel animation. The coin wheel, at 8
        // seconds, finishes earlier.
        m_lastRateTime = Game.Instance.GetServerTime() + 10;
    }

    //收到付费转倍率回复
    public void ShowPlayRate(Notification notify)
    {
        // This handles both "PRR" and "PRRR". It spins only the rate wheel, using the same
        // direction and formula as the rate wheel in ShowPlayFortune.
        if (null == notify.Content) return;

        MsgReward Msg = notify.Content as MsgReward;
        if (null == Msg) return;

        float RateAngle = GetRateAngle(Msg.rate);
        RotateObject rotate = TexBeiLvPan.gameObject.AddComponent<RotateObject>();
        rotate.axisAngle = new Vector3(0, 0, -(3600 - 720 + (360 - RateAngle))); //转的圈数和角度
        rotate.loopType = iTween.LoopType.none;                                  //单次转动
        rotate.easeType = iTween.EaseType.easeOutCubic;                          //转动模式
        rotate.time = 10f;                                                          //转动所需时间
        rotate.delay = 0;                                                         //拉起后延迟多少秒再转动

        m_lastRateTime = Game.Instance.GetServerTime() + 10;
    }

    //收到领取奖励回复
    public void ShowGetReward(Notification notify)
    {
        if (null == notify.Content) return;

        // The content holds the coins awarded, and nCoin and nRate give the label's factors. For
        // example, coin 500 and rate 1.5 give "500×1.5 = 750".
        int rewardCoins = Convert.ToInt32(notify.Content);
        long coin = Convert.ToInt64(notify["nCoin"]);
        float rate = Convert.ToSingle(notify["nRate"]);

        //以下显示
        LblShowReward.text = coin.ToString() + "×" + rate.ToString() + " = " + (coin * rate).ToString();
        // Both wheels return to 0 after a claim. This fits InitFortuneCoinAndRate, which turns no
        // wheel while its stored value is 0.
        TexBeiLvPan.transform.localRotation = Quaternion.Euler(0, 0, 0);
        TexZhuanpan.transform.localRotation = Quaternion.Euler(0, 0, 0);

        // The skeleton and all three tweens are reset before the panel is shown and played, so
        // each claim replays the effect from the start.
        SkelReward.Reset();
        TScleReward.ResetToBeginning();
        TPosReward.ResetToBeginning();
        TAlphaReward.ResetToBeginning();

        this.PanelGetTexiao.gameObject.SetActive(true);

        LblRewardCoins.text = "+ " + rewardCoins;

        TScleReward.Play();
        TPosReward.Play();
        TAlphaReward.Play();

        // Update hides the effect once server time reaches this point, 1.8 seconds later.
        m_dSkelDestroyTime = Game.Instance.GetServerTime() + 1.8;
    }

    //关闭
    private void CloseFortuneWindow(ButtonScript obj, object args, int param1, int param2)
    {
        UIManager.GetInstance().CloseUI(EnumUIType.FortuneGUI);
    }

    //计算金币转盘停留角度
    public float GetCoinAngle(int coin)
    {
        float tempAngle = 0;
        if(PlayerDataModule.FortuneCoinDict.ContainsKey(coin))
        {
            // The angle is drawn between startAngle + 3 and overAngle - 3, which keeps it 3
            // degrees inside the segment edges. For example, a segment from 30 to 60 yields a
            // value between 33 and 57. A coin value missing from the table returns 0.
            tempAngle = UnityEngine.Random.Range(PlayerDataModule.FortuneCoinDict[coin].startAngle+3, PlayerDataModule.FortuneCoinDict[coin].overAngle-3);
        }
        return tempAngle;
    }

    //计算倍率转盘停留角度
    public float GetRateAngle(float rate)
    {
        float tempAngle = 0;
        // The rate table is keyed by float, so a hit needs the exact same float value. A miss
        // returns 0.
        if (PlayerDataModule.FortuneRateDict.ContainsKey(rate))
            tempAngle = UnityEngine.Random.Range(
                PlayerDataModule.FortuneRateDict[rate].startAngle+3,
                PlayerDataModule.FortuneRateDict[rate].overAngle-3
                );
        return tempAngle;
    }     


    #endregion

}
