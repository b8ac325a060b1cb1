/*
 * Debug window listing the strings gathered in MtDebugModule.debugStringList, numbered from 0,
 * with buttons to refresh the list, clear it and close the window. The module is looked up in
 * OnLoad before the first listing, so the handlers depend on that order.
 */
using System.Collections.Generic;
using UnityEngine;

public class MtDebugGUI : BaseUI
{
	public UIButton ButtonClose;
	public UIButton ButtonClear;
	public UIButton ButtonShow;
	public UITextList TextListDebug;
	
	private List<string> m_ldebuglist;
	
	public override EnumUIType GetUIType ()
	{
		return EnumUIType.MtDebugGUI;
	}
	
	private MtDebugModule mtDebugModule;

	protected override void OnLoad ()
	{
		mtDebugModule = ModuleManager.Instance.GetModule<MtDebugModule> ();
		showdebugs(null,null,0,0);

		UIManager.SetButtonEventHandler(ButtonClear.gameObject, EnumButtonEvent.OnClick, clearDebugLog, 0, 0);
		
		UIManager.SetButtonEventHandler(ButtonShow.gameObject, EnumButtonEvent.OnClick, showdebugs, 0, 0);
		
		UIManager.SetButtonEventHandler(ButtonClose.gameObject, EnumButtonEvent.OnClick, closeDebugWindow, 0, 0);

		base.OnLoad ();
	}

	protected override void OnRelease ()
	{
		UIManager.GetInstance ().CloseUI (EnumUIType.MtDebugGUI);
		base.OnRelease ();
	}

	public void showdebugs (ButtonScript obj, object args, int param1, int param2)
	{
		TextListDebug.Clear ();
		List<string> debugLines = mtDebugModule.debugStringList;
		for (int i = 0; i < debugLines.Count; i++) {
			TextListDebug.Add (i + ": " + debugLines [i]);
		}
	}
	
	public void clearDebugLog (ButtonScript obj, object args, int param1, int param2)
	{	
		// Replaces the list with a new one instead of clearing it in place; GameDebug.SaveLog
		// reads the field on each call, so later messages land in the new list.
		mtDebugModule.debugStringList = new List<string> ();
		TextListDebug.Clear ();
	}
	
	public void closeDebugWindow (ButtonScript obj, object args, int param1, int param2)
	{
		UIManager.GetInstance ().CloseUI (EnumUIType.MtDebugGUI);
	}
}
