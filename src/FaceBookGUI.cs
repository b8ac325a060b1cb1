/*
 * Runs the Facebook panel, where the player links the account to Facebook, chooses whose data to
 * keep after linking, shares, or closes the window. OnLoad wires every button and subscribes
 * ShowBindChoosePanel to the "SHOW_BIND_CHOOSE_PANEL" notification, and OnRelease removes that
 * same subscription. Once that notification shows PanelBind, the player picks either UseFBData or
 * UseGuestData. Both set the login channel to Facebook and hide PanelBind. The rest of this window
 * stays open.
 */
using UnityEngine;

public class FaceBookGUI : BaseUI 
{
	public UIButton BtnConnect;
    public ButtonScript BScriptClose;
    public UIPanel       PanelBind;
    public UIButton      BtnUseGuestData;
    public UIButton      BtnUseFBData;
    public UIButton BtnCloseBind;
    public ButtonScript BScriptCloseBind;

    public UIButton BtnShare;

	public override EnumUIType GetUIType()
	{
		return EnumUIType.FaceBookGUI;
	}
	
	protected override void OnLoad()
	{
        // Every handler here ignores param1 and param2, so 0 is passed for both.
        UIManager.SetButtonEventHandler(BtnConnect.gameObject, EnumButtonEvent.OnClick, ConnectFB, 0, 0);
        UIManager.SetButtonEventHandler(BScriptClose.gameObject, EnumButtonEvent.OnClick, CloseUI, 0, 0);
        UIManager.SetButtonEventHandler(BtnCloseBind.gameObject, EnumButtonEvent.OnClick, CloseBindPanel, 0, 0);
        UIManager.SetButtonEventHandler(BScriptCloseBind.gameObject, EnumButtonEvent.OnClick, CloseBindPanel, 0, 0);

        UIManager.SetButtonEventHandler(BtnUseFBData.gameObject, EnumButtonEvent.OnClick, UseFBData, 0, 0);
        UIManager.SetButtonEventHandler(BtnUseGuestData.gameObject, EnumButtonEvent.OnClick, UseGuestData, 0, 0);
        UIManager.SetButtonEventHandler(BtnShare.gameObject, EnumButtonEvent.OnClick, Share, 0, 0);

        // This subscription is paired with the removal in OnRelease, so the handler is only
        // registered while the panel is loaded.
        MessageController.Instance.AddNotification("SHOW_BIND_CHOOSE_PANEL", ShowBindChoosePanel);
		base.OnLoad();
	}

    protected override void OnRelease()
    {
        MessageController.Instance.RemoveNotification("SHOW_BIND_CHOOSE_PANEL", ShowBindChoosePanel);
        base.OnRelease();
    } 


    private void ConnectFB(ButtonScript obj, object args, int param1, int param2)
    {
        LoginModule login = ModuleManager.Instance.GetModule<LoginModule>();
        // The flag is set before the platform bind login starts, so it is already true when that
        // login runs.
        login.IsBindingFB = true;
        PlatformTools.GetIns().CallFBBindLogin();
    }

    
    private void UseFBData(ButtonScript obj, object args, int param1, int param2)
    {
        // The FirstBindFB flag is written to the player table and saved before the channel switch
        // and the Facebook login that follow.
        db.UnityDBCS.GetInstance().m_player.FirstBindFB = true;
        db.UnityDBCS.GetInstance().OnSavePlayerTable();

        LoginModule login = ModuleManager.Instance.GetModule<LoginModule>();
        login.ChannelNow = SolnoVia.TChannel.CHANNEL_FACEBOOK; 
        PlatformTools.GetIns().loginMyFacebook();
        PanelBind.gameObject.SetActive(false);
    }

    private void UseGuestData(ButtonScript obj, object args, int param1, int param2)
    {
        LoginModule login = ModuleManager.Instance.GetModule<LoginModule>();
        login.ChannelNow = SolnoVia.TChannel.CHANNEL_FACEBOOK;

        // The string "l2s" is passed to the login module as it is.
        login.SendChooseBindData("l2s");
        PanelBind.gameObject.SetActive(false);
    }

    void ShowBindChoosePanel(Notification notify)
    {
        PanelBind.gameObject.SetActive(true);
    }

    void CloseBindPanel(ButtonScript obj, object args, int param1, int param2)
    {
        PanelBind.gameObject.SetActive(false);
    }

    void CloseUI(ButtonScript obj, object args, int param1, int param2)
    {
        UIManager.GetInstance().CloseUI(EnumUIType.FaceBookGUI);
    }

    void Share(ButtonScript obj, object args, int param1, int param2)
    {
        ModuleManager.Instance.GetModule<ShareModule>().bindShare();
    }


}
