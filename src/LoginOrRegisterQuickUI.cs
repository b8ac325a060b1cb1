/*
 * Collects a name, password and repeated password for quick registration. The register button
 * validates the three inputs through Utilities.CheckUserAccount. Only when that passes does it
 * send a LOGINORREGISTERQUICKUI_REGISTER notification carrying the name and password. The back
 * button returns the login flow to the LOGIN step.
 */
using UnityEngine;

/// <summary>
/// 用户输入界面.
/// </summary>
public class LoginOrRegisterQuickUI : BaseUI
{
    public const string LOGINORREGISTERQUICKUI_REGISTER = "LOGINORREGISTERQUICKUI_REGISTER";
    LoginModule loginModule;

    public UIInput inputLoginName;
    public UIInput inputLoginPwd;
    public UIInput inputLoginRepeatPwd;
    public UIButton buttonBack;
    public UIButton buttonRegister;
    public UIButton button_1;
    public UIButton button_2;
    public UIButton button_3;
    public UIButton button_4;


    public override EnumUIType GetUIType()
    {
        return EnumUIType.login_RegisterQuickUI;
    }

    protected override void OnLoad()
    {
        // The four numbered buttons are disabled on load, leaving back and register as the only
        // active buttons here.
        button_1.isEnabled = false;
        button_2.isEnabled = false;
        button_3.isEnabled = false;
        button_4.isEnabled = false;
        UIManager.SetButtonEventHandler(buttonBack.gameObject, EnumButtonEvent.OnClick, ButtonBackResponse, 0, 0);
        UIManager.SetButtonEventHandler(buttonRegister.gameObject, EnumButtonEvent.OnClick, ButtonRegisterResponse, 0, 0);

        loginModule = ModuleManager.Instance.GetModule<LoginModule>();

        base.OnLoad();
    }

    protected override void OnRelease()
    {
        base.OnRelease();
    }

    private void ButtonBackResponse(ButtonScript obj, object args, int param1, int param2)
    {
        loginModule.SetLoginStep(EnumLoginModuleStep.LOGIN);
    }

    private void ButtonRegisterResponse(ButtonScript obj, object args, int param1, int param2)
    {
        string t_Name = this.inputLoginName.text;
        string t_Pwd = this.inputLoginPwd.text;
        string t_RepeatPwd = this.inputLoginRepeatPwd.text;
        if (!Utilities.CheckUserAccount(t_Name, t_Pwd, t_RepeatPwd))
        {
            return;
        }
        // Only name and password go into the message; the repeated password is used just for the
        // check above.
        Notification t_Notificationm = new Notification(LOGINORREGISTERQUICKUI_REGISTER, this, null);
        t_Notificationm["name"] = t_Name;
        t_Notificationm["pwd"] = t_Pwd;
        t_Notificationm.Send(false);
    }

    private char checkValidator(string text, char ch)
    {
        // Keeps a typed character only when it passes the account character check and the length
        // check with a limit of 12, otherwise returns '\0'.
        if (Utilities.CheckInputAccountValidator(ch) && Utilities.CheckInputTextLength(text, ch, 12))
        {
            return ch;
        }
        else
        {
            return '\0';
        }
    }
}
