/*
 * Shows the login cut-scene with a skip button and a countdown. Either the skip or the countdown
 * reaching zero moves the login flow on to the NOVICELEVEL step.
 */
using UnityEngine;
//引用XML命名空间

/// <summary>
/// 登录过场动画界面
/// </summary>
public class LoginCutAnimationUI : BaseUI
{
    LoginModule loginModule;

    public UIButton buttonJump;
    public UILabel label_Time;
    //播放动画GameObject
    public GameObject aniObject;

    private int showTime = 5;

    public override EnumUIType GetUIType()
    {
        return EnumUIType.login_CutAnimationUI;
    }

    protected override void OnLoad()
    {

        UIManager.SetButtonEventHandler(buttonJump.gameObject, EnumButtonEvent.OnClick, ButtonJumpResponse, 0, 0);
        loginModule = ModuleManager.Instance.GetModule<LoginModule>();
        base.OnLoad();
    }

    protected override void OnRelease()
    {
        base.OnRelease();
    }

    protected override void OnStart()
    {
        // With no delay the first tick runs at once. Starting from showTime 5, the label reads 4,
        // 3, 2, 1, 0, and the jump happens on the fifth tick, about four seconds in.
        InvokeRepeating("cutAnimationTime", 0, 1);//每秒调用一次倒计时
        base.OnStart();
    }

    private void ButtonJumpResponse(ButtonScript obj, object args, int param1, int param2)
    {
        SetCutAnimationEnd();
    }

    /// <summary>
    /// 自动跳转倒计时
    /// </summary>
    void cutAnimationTime()
    {
        showTime--;
        label_Time.text = showTime + "秒后自动跳转！";
        //倒计时结束后跳转
        if (showTime <= 0)
        {
            SetCutAnimationEnd();
        }
    }

    /// <summary>
    /// 设置跳转
    /// </summary>
    private void SetCutAnimationEnd()
    {
        // Cancelling the repeat stops later ticks from calling SetLoginStep again after a skip or
        // timeout.
        CancelInvoke("cutAnimationTime");
        loginModule.SetLoginStep(EnumLoginModuleStep.NOVICELEVEL);
    }


}
