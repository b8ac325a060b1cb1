/*
 * Lets the player write a castle note: confirming an empty input just closes the screen, otherwise
 * the text is sent as "signature" on the "castleUI_Note" notification and a connecting screen is
 * shown. When a "castleUI_Note" notification reaches ResponseCastleNoteData, both screens close
 * and the note text is passed on as "refreshCastleNote".
 */
using UnityEngine;

public class CastleUI_Note : BaseUI
{
	public UIButton button_Confire;
	public UIButton button_Cancle;
	public UIInput input_Note;
	
	string noteText=string.Empty;
	
	protected override void OnLoad()
	{
		UIManager.SetButtonEventHandler(button_Confire.gameObject, EnumButtonEvent.OnClick, OnClickConfireNoteButton, 0, 0);
		UIManager.SetButtonEventHandler(button_Cancle.gameObject, EnumButtonEvent.OnClick, OnClickCancleNoteButton, 0, 0);
		
		MessageController.Instance.AddNotification("castleUI_Note", new ControllerHandler(ResponseCastleNoteData));
		base.OnLoad();
	}
	
	protected override void OnRelease()
	{
		MessageController.Instance.RemoveNotification("castleUI_Note", new ControllerHandler(ResponseCastleNoteData));
		base.OnRelease();
	}
	
	public override EnumUIType GetUIType()
	{
		return EnumUIType.castle_note;	
	}
	
	void OnClickConfireNoteButton(ButtonScript obj, object args, int param1, int param2)
	{
		// The text is kept in noteText so the response handler can pass it on.
		noteText=input_Note.text;
		
		if(noteText==null || noteText.Length<=0)
		{
			UIManager.GetInstance().CloseUI(EnumUIType.castle_note);
			return;
		}
		
		Notification notify = new Notification("castleUI_Note", this);
		notify["signature"] = noteText;
		notify.Send(true);
		
		UIManager.GetInstance().OpenConnectingUI();
	}
	
	void ResponseCastleNoteData(Notification notify)
	{
		UIManager.GetInstance().CloseConnectingUI();
		UIManager.GetInstance().CloseUI(EnumUIType.castle_note);
		MessageController.Instance.SendNotification("refreshCastleNote", this, noteText);
	}
	
	void OnClickCancleNoteButton(ButtonScript obj, object args, int param1, int param2)
	{
		UIManager.GetInstance().CloseUI(EnumUIType.castle_note);
	}
	
	/// <summary>
	/// Returns '\0' to reject the character when either Utilities check fails, the second one given
	/// a limit of 30; otherwise returns the character unchanged.
	/// </summary>
	char checkValidator(string text, char ch)
	{
        if (Utilities.CheckInputValidator(ch)== false || Utilities.CheckInputTextLength(text, ch, 30)== false)
		{
			return '\0';
		}		
		
		return ch;
	}
}
