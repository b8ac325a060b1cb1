/*
 * Shows three kinds of broadcast received through MessageController: queued text messages that
 * fade in, stay SHOW_TIME seconds and fade out in turn; a "+ amount" coin reward played by three
 * tweens; and a scrolling system notice on its own panel. For text, Tween starts a fade,
 * OnColorCompleted either begins the hold or shows the next message, and Update ends the hold.
 * Update also hides the notice panel when its time runs out.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;



public class BoradMessageUI : MonoBehaviour
{
    private const float SHOW_TIME = 3f;

    private Queue<string> lstMessager;
    private float currentTime;
    private bool runing;
    public UILabel lblText;
    /// <summary>
    /// Set while a fade tween runs, until OnColorCompleted; while it or runing is set, new messages
    /// only wait in the queue.
    /// </summary>
    bool isFade;

    //金币反馈
    public UILabel LblRewardCoins;
    public TweenScale TScleReward;
    public TweenPosition TPosReward;
    public TweenAlpha TAlphaReward;

    //系统广播信息
    public UILabel m_Lbl_SystemInfo;//系统广播文本
    public TweenPosition m_TP_SystemInfo;//系统广播tween动画
    public UIPanel m_Panel_SystemInfo;//系统广播panel

    private bool m_bShowSystem = false;//是否显示
    private float m_fShowSystemTime = 0;//系统广播显示时间
    private float m_fShowSystemAllTime = 10f;//系统广播总显示时间

    void Start()
    {
        lstMessager = new Queue<string>();
        MessageController.Instance.AddNotification("board_message", new ControllerHandler(BoardMessageHandler));
        MessageController.Instance.AddNotification("board_money", new ControllerHandler(ShowMoney));
        MessageController.Instance.AddNotification("board_system", new ControllerHandler(ShowSystemInfo));
        lblText.text = string.Empty;
    }

    void ShowMoney(Notification notify)
    {
        if (notify.Content != null)
        {
            // Rewinding all three tweens lets a new reward replay the animation even if the last
            // one has not finished.
            TScleReward.ResetToBeginning();
            TPosReward.ResetToBeginning();
            TAlphaReward.ResetToBeginning();

            LblRewardCoins.text = "+ " + notify.Content.ToString();
            TScleReward.Play();
            TPosReward.Play();
            TAlphaReward.Play();
        }
    }

    void ShowSystemInfo(Notification notify)
    {
        if (notify.Content != null)
        {
            this.m_Panel_SystemInfo.gameObject.SetActive(true);
            this.m_Lbl_SystemInfo.text = notify.Content.ToString();
            // Example: a label 400 wide gives posEnd 1200, a scroll to x -1200 lasting 400/200 +
            // 10 = 12 seconds, and 36 seconds before Update hides the panel.
            float posEnd = System.Convert.ToSingle(800 + this.m_Lbl_SystemInfo.width);
            this.m_TP_SystemInfo.to = new Vector3(-posEnd, 0, 0);
            this.m_TP_SystemInfo.duration = (posEnd - 800) / 200f + 10f;
            this.m_fShowSystemAllTime = this.m_TP_SystemInfo.duration * 3;//总显示时间应该是时长的3倍
            this.m_TP_SystemInfo.ResetToBeginning();
            this.m_TP_SystemInfo.Play();
            // Resetting the timer gives a new notice its full time even if an earlier one was
            // still up.
            this.m_bShowSystem = true;
            this.m_fShowSystemTime = 0;
        }
    }

    void BoardMessageHandler(Notification notify)
    {
        AddMesage(GetString(notify.Content.ToString()));
        // A message already fading or held is left to finish; the next one follows it.
        if (!runing && !isFade)
        {
            ShowText();
        }
    }

    /// <summary>
    /// Text already waiting in the queue is skipped, but text that was already shown can be queued
    /// again.
    /// </summary>
    void AddMesage(string message)
    {
        foreach (string item in lstMessager)
        {
            if (item == message) return;
        }
        // Waiting messages are shown in the order they came.
        lstMessager.Enqueue(message);
    }

    /// <summary>
    /// Content that parses as an int becomes an empty string: "42" is queued as "", while "hello"
    /// passes through unchanged.
    /// </summary>
    string GetString(string v)
    {
        int val;
        string ret = string.Empty;
        if (int.TryParse(v, out val))
        {
        }
        else ret = v;
        return ret;
    }

    void ShowText()
    {
        string text = string.Empty;
        if (lstMessager.Count > 0)
        {
            text = lstMessager.Dequeue();
            if (runing)
            {
                currentTime = 0;
            }
        }
        else 
            return;
        // Alpha goes to 0 before the text changes so the new message starts the fade-in hidden.
        lblText.alpha = 0;
        lblText.text = text;
        Tween(false);
    }

    void OnDestroy()
    {
        MessageController.Instance.RemoveNotification("board_message", new ControllerHandler(BoardMessageHandler));
        MessageController.Instance.RemoveNotification("board_money", new ControllerHandler(ShowMoney));
        MessageController.Instance.RemoveNotification("board_system", new ControllerHandler(ShowSystemInfo));
    }

    void Update()
    {
        if (runing)
        {
            currentTime += Time.deltaTime;
            if (currentTime > SHOW_TIME)
            {
                currentTime = 0f;
                runing = false;
                Tween(true);
            }
        }

        if (this.m_bShowSystem)
        {
            this.m_fShowSystemTime += Time.deltaTime;
            if (this.m_fShowSystemTime > this.m_fShowSystemAllTime)
            {
                this.m_Panel_SystemInfo.gameObject.SetActive(false);
                this.m_bShowSystem = false;
                this.m_fShowSystemTime = 0f;
            }
        }
    }

    void OnDelayColor(float v)
    {
        lblText.alpha = v;
    }

    /// <summary>
    /// iTween calls this by name with the fadeout flag from Tween: a finished fade-out starts the
    /// next queued message, and a finished fade-in starts the hold counted in Update.
    /// </summary>
    void OnColorCompleted(bool fadeout)
    {
        isFade = false;
        if (fadeout)
        {
            ShowText();
        }
        else
        {
            runing = true;

        }
    }

    /// <summary>
    /// Fades the label over one second, 1 to 0 or 0 to 1; iTween finds OnDelayColor and
    /// OnColorCompleted by name on this object.
    /// </summary>
    void Tween(bool fadeout)
    {
        Hashtable args = new Hashtable();
        args.Add("time", 1f);

        if (fadeout)
        {
            args.Add("from", 1f);
            args.Add("to", 0f);
        }
        else
        {
            args.Add("from", 0f);
            args.Add("to", 1f);
        }


        args.Add("oncompleteparams", fadeout);
        args.Add("onupdate", "OnDelayColor");
        args.Add("oncomplete", "OnColorCompleted");

        iTween.ValueTo(gameObject, args);

        isFade = true;
    }
}
