/*
 * Shows a first-purchase offer whose buy button calls PlatformTools.Pay with the static
 * FristChongSKU and then closes the window. The SKU must be assigned elsewhere before the click,
 * or it is still string.Empty. The close button and the m_MoTai backdrop share one close handler.
 */
using UnityEngine;

public class FirstChongGUI : BaseUI 
{
    public UIButton m_Btn_FirstChong;
    public UIButton m_Btn_Close;
    public ButtonScript m_MoTai;
	/// <summary>
	/// Static, so it is shared by every instance and keeps its value across openings of this
	/// window.
	/// </summary>
	public static string FristChongSKU=string.Empty;

	public override EnumUIType GetUIType()
	{
		return EnumUIType.FirstChongGUI;
	}
	
	protected override void OnLoad()
	{
		
		UIManager.SetButtonEventHandler(m_Btn_FirstChong.gameObject, EnumButtonEvent.OnClick, FirstChong, 0, 0);
		UIManager.SetButtonEventHandler(m_Btn_Close.gameObject, EnumButtonEvent.OnClick, CloseUI, 0, 0);
		UIManager.SetButtonEventHandler(m_MoTai.gameObject,EnumButtonEvent.OnClick ,CloseUI,0,0);
		base.OnLoad();
	}

	//首充点击
	private void FirstChong(ButtonScript obj, object args, int param1, int param2)
	{	
		// The window closes right after the pay request, without waiting for the payment result.
		PlatformTools.GetIns().Pay(null, FirstChongGUI.FristChongSKU);
		UIManager.GetInstance().CloseUI(EnumUIType.FirstChongGUI);
	}

    //关闭界面
    private void CloseUI(ButtonScript obj, object args, int param1, int param2)
    {
     	UIManager.GetInstance().CloseUI(EnumUIType.FirstChongGUI); 
    }
	

	protected override void OnRelease ()
	{
		base.OnRelease ();
		
	}

	void OnDestroy()
	{
		// Destroying the object also asks the UI manager to close this window type.
		UIManager.GetInstance().CloseUI(EnumUIType.FirstChongGUI);
	}
}
