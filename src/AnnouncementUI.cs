/*
 * Shows the welcome announcement during login and hands control back to the login flow. OnLoad
 * wires the OK button and subscribes ChangeContent to the "ANNOUNCEMENTMODULE_CHANGE" message, and
 * OnRelease removes that subscription. Both the message and the button end at
 * LoginModule.SetLoginStep, so loginModule must be fetched in OnLoad before either can fire.
 */
using UnityEngine;

/// <summary>
/// 欢迎公告界面
/// </summary>
public class AnnouncementUI : BaseUI
{
    LoginModule loginModule;

    //内容
    public UILabel labelContent;
    //图片
    public UITexture texturePic;
    public UIButton buttonOK;

    public override EnumUIType GetUIType()
    {
        return EnumUIType.login_AnnouncementUI;
    }

    protected override void OnLoad()
    {

        UIManager.SetButtonEventHandler(buttonOK.gameObject, EnumButtonEvent.OnClick, ButtonOKResponse, 0, 0);
        MessageController.Instance.AddNotification("ANNOUNCEMENTMODULE_CHANGE", ChangeContent);

        loginModule = ModuleManager.Instance.GetModule<LoginModule>();
        base.OnLoad();

    }

    protected override void OnRelease()
    {
        MessageController.Instance.RemoveNotification("ANNOUNCEMENTMODULE_CHANGE", ChangeContent);
        base.OnRelease();
    }

    /// <summary>
    /// Changes the content.
    /// </summary>
    /// <param name="notify">Notify.</param>
    private void ChangeContent(Notification notify)
    {
        // A content of "0" skips the announcement straight to the LOGIN step without touching the
        // label. Other text replaces the label. Null content clears the label and shows the
        // picture instead.
        if (notify.Content != null)
        {
            if (notify.Content == "0")
            {
                loginModule.SetLoginStep(EnumLoginModuleStep.LOGIN);
                return;
            }
            labelContent.text = notify.Content.ToString();
        }
        else
        {
            labelContent.text = string.Empty;
            this.texturePic.gameObject.SetActive(true);
            Texture texture = ResourcesManager.Instance.GetImage("img2.png");
            if (texture != null)
            {
                texturePic.mainTexture = texture;
            }
        }
    }

    private void ButtonOKResponse(ButtonScript obj, object args, int param1, int param2)
    {
        loginModule.SetLoginStep(EnumLoginModuleStep.LOGIN);
    }
}
