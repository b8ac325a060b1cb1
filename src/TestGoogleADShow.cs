/*
 * Sends notifications to show an ad banner while this component exists, close it when the
 * component is destroyed, and request an interstitial ad on each button click.
 */
using UnityEngine;

public class TestGoogleADShow : MonoBehaviour 
{
	public UIButton m_Btn_ShowIn;
	// Use this for initialization
	void Start () 
	{
		Notification note = new Notification("SHOW_AD_BANNER",this,null);
		note.Send();

		UIManager.SetButtonEventHandler(m_Btn_ShowIn.gameObject, EnumButtonEvent.OnClick, ShowINAD, 0, 0);
	}

	void OnDestroy()
	{
		// Pairs with the SHOW_AD_BANNER notification sent in Start.
		Notification note = new Notification("CLOSE_AD_BANNER",this,null);
		note.Send();
	}

	void ShowINAD(ButtonScript obj, object args, int param1, int param2) {
		Notification note = new Notification("SHOW_AD_INTER",this,null);
		note.Send();
	}
}
