/*
 * Message box whose confirm and close buttons both close it, and whose error label is set from any
 * refresh_error notification while it is loaded.
 */
using UnityEngine;

public class MtMessageBoxGUI : BaseUI
{
	public UIButton ConfirmButton;
	public UILabel ErrorLabel;
	public ButtonScript CloseButton;

	public override EnumUIType GetUIType ()
	{
		return EnumUIType.MtMessageBoxGUI;
	}

	protected override void OnLoad ()
	{
		UIManager.SetButtonEventHandler (ConfirmButton.gameObject, EnumButtonEvent.OnClick, CloseButtonEvent, 0, 0);
		
		UIManager.SetButtonEventHandler (CloseButton.gameObject, EnumButtonEvent.OnClick, CloseButtonEvent, 0, 0);
		
		//-------------------消息区域---------------
		MessageController.Instance.AddNotification ("refresh_error", OnRefreshError);
		base.OnLoad ();
	}
	
	protected override void OnRelease ()
	{
		MessageController.Instance.RemoveNotification ("refresh_error", OnRefreshError);
		base.OnRelease ();
	}
	
	public void CloseButtonEvent (ButtonScript obj, object args, int param1, int param2)
	{
		UIManager.GetInstance ().CloseUI (EnumUIType.MtMessageBoxGUI);
	}
	
	public void OnRefreshError(Notification notify)
	{	
		// A null notification leaves the label as it was; otherwise the content's ToString text
		// replaces it entirely.
		if (notify != null)
		{
			ErrorLabel.text = notify.Content.ToString();
		}
	}

}
