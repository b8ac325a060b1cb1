/*
 * Shows a spinning connection indicator that also appends log text sent through the
 * refresh_connect_log notification. OnStart records the start tick, and each OnUpdate spins the
 * icon and checks the elapsed milliseconds; once the timeout passes it closes itself, clears
 * network data and shows a network error, firing only once because the flag is cleared.
 */
using UnityEngine;
using SolnoVia;

public class MtConnectingGUI : BaseUI
{
	public UISprite _sprite_icon;
	public UILabel _label;
	long lasttime = 0L;
	private bool bIsUpdate = false;
	private long timeout = 30000;
	private Vector3 rotate = new Vector3 (0, 0, 5);
	private HandleCommonError m_HandleError;

	public override EnumUIType GetUIType ()
	{
		return EnumUIType.MtConnectingGUI;
	}
	
	protected override void OnLoad ()
	{
		_sprite_icon.transform.Rotate (new Vector3 (0, 180, 0));
		MessageController.Instance.AddNotification ("refresh_connect_log", OnRefreshLog);

		bool isopenstore = UIManager.GetInstance ().IsOPenState (EnumUIType.StoreGUI);
		LoginModule module = ModuleManager.Instance.GetModule<LoginModule> ();
		// Waits 42 seconds when a LoginModule is registered or the store is open, otherwise 7
		// seconds.
		if (module != null || isopenstore) {
			timeout = 42000;
		} else {
			timeout = 7000;
		}
		
		base.OnLoad ();
	}

	protected override void OnStart ()
	{
		base.OnStart ();
		bIsUpdate = true;
		lasttime = System.Environment.TickCount;
	}

	protected override void OnRelease ()
	{
		// Must match the OnLoad registration so no handler stays attached after release.
		MessageController.Instance.RemoveNotification ("refresh_connect_log", OnRefreshLog);
		base.OnRelease ();
	}

	protected override void OnUpdate (float deltaTime)
	{
		_sprite_icon.transform.Rotate (rotate);
		base.OnUpdate (deltaTime);

		if (bIsUpdate) {
			OnUpdateTimeOut ();
		}
		
	}

	private void OnUpdateTimeOut ()
	{
		long nowTime = System.Environment.TickCount;
		if ((nowTime - lasttime) >= timeout) {
			bIsUpdate = false;
			UIManager.GetInstance ().CloseUI (EnumUIType.MtConnectingGUI);
			Net.NetManager.GetInstance ().ClearData ();

			Error.MessageError.GetInstance ().ShowError ("网络异常,请检查网络是否正常");
		}
	}

	public void OnRefreshLog (Notification notify)
	{
		_label.text += notify.Content.ToString ();
	}


}
