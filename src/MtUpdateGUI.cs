/*
 * Drives the startup loading screen and the login that follows it. Each frame Update calls
 * LoadingUpdate, which advances a step counter shown on the slider and, at fixed steps, starts a
 * load and pauses until a LoadOK notification clears isWaiting. Other notifications handle
 * Facebook auto-login and server-closed text. RequestServerXml downloads a server list, fills the
 * LoginModule with its check and bind URLs and server entries, then logs in with the account type
 * in m_eLoginType.
 */
using System;
using System.Security.Cryptography;
using System.Collections;
using System.Xml;
using System.IO;
using System.Collections.Generic;
using UnityEngine;
using Facebook;
using SolnoVia;

public class MtUpdateGUI : BaseUI
{
	/// <summary>
	/// Set by each step that starts a load and cleared only by LoadOK, so the counter stays still
	/// until the loader reports back.
	/// </summary>
	private bool isWaiting = false;
	/// <summary>
	/// Counts frames of progress from 0; divided by 100 it gives the slider value.
	/// </summary>
	private int loadStep = 0;
	public UISlider m_Slider;
	public UILabel m_Lbl_Info;
	private LoginModule loginModule;
	private LoginType m_eLoginType;
	
	public override EnumUIType GetUIType ()
	{
		return EnumUIType.MtUpdateGUI;
	}

	protected override void OnLoad ()
	{
		AudioManager.Instance.PlayBackgroundAudio ("login", 0L);
		
		// Each of these three registrations is removed under the same name in OnRelease.
		MessageController.Instance.AddNotification ("LoadOK", LoadOK);

		MessageController.Instance.AddNotification ("CHECK_FACEBOOK_AUTO_LOGIN", FBAutoLogin);

		MessageController.Instance.AddNotification ("LOGIN_SEVER_CLOSE", this.SeverClose);

		loginModule = ModuleManager.Instance.GetModule<LoginModule> ();
		base.OnLoad ();
	}

	private void LoadOK (Notification notify)
	{		
		isWaiting = false;
	}
	
	private void SeverClose (Notification notify)
	{
		m_Lbl_Info.text = "Server maintenance....";
	}

	protected override void OnRelease ()
	{
		MessageController.Instance.RemoveNotification ("LoadOK", LoadOK);
		
		MessageController.Instance.RemoveNotification ("CHECK_FACEBOOK_AUTO_LOGIN", FBAutoLogin);
		
		MessageController.Instance.RemoveNotification ("LOGIN_SEVER_CLOSE", SeverClose);
		
		base.OnRelease ();
	}

	void Update ()
	{
		LoadingUpdate ();
	}

	//编辑器下使用的方法
	void EditorLoadingUpdate ()
	{
		// Same flow as LoadingUpdate with pauses at 10, 40, 60 and 70; step 71 only updates text,
		// and step 100 sets the CHOOSESERVER login step and waits.
		if (isWaiting)
			return;
		loadStep++;
		m_Slider.value = Convert.ToSingle (loadStep) / 100;
		switch (loadStep) {
		case 10:
			isWaiting = true;
			m_Lbl_Info.text = "reading configuration information...";
			Config.Load ();
			break;
		case 40:
			isWaiting = true;
			m_Lbl_Info.text = "parsing configuration information...";
			PrototypeManager.GetInstance ().Load ();
			break;
		case 60:
			isWaiting = true;
			m_Lbl_Info.text = "loading resources...";
			PaymentManager.Instance.Load ();
			break;
		case 70:
			isWaiting = true;
			m_Lbl_Info.text = "initializing data...";
			Game.Instance.InitAllModulesData ();
			Game.Instance.InitTimeCount ();
			break;
		case 71:
			m_Lbl_Info.text = "initialization complete";
			break;
		case 100:
			m_Lbl_Info.text = "initialization complete";
			loginModule.SetLoginStep (EnumLoginModuleStep.CHOOSESERVER);
			isWaiting = true;
			break;
		}
	}

	void LoadingUpdate ()
	{
		if (isWaiting)
			return;
		loadStep++;
		// E.g. after LoadOK at step 10 the slider moves to 0.11, 0.12 and so on, one step per
		// frame, until it stops at 0.30 for the next load.
		m_Slider.value = Convert.ToSingle (loadStep) / 100;
		// Steps 10, 30, 50 and 70 each start one load and wait; 80, 90 and 95 only change the
		// text; 85 moves login to CHOOSESERVER and waits like the loads, and 100 waits with no
		// further step.
		switch (loadStep) {
		case 10:
			isWaiting = true;
			m_Lbl_Info.text = "reading configuration information...";
			Config.Load ();
			break;
		case 30:
			isWaiting = true;
			m_Lbl_Info.text = "parsing configuration information...";
			PrototypeManager.GetInstance ().Load ();
			break;
		case 50:
			isWaiting = true;
			m_Lbl_Info.text = "loading resources...";
			PaymentManager.Instance.Load ();
			break;
		case 70:
			isWaiting = true;
			m_Lbl_Info.text = "initializing data...";
			Game.Instance.InitAllModulesData ();
			Game.Instance.InitTimeCount ();
			break;
		case 80:
			m_Lbl_Info.text = "initialization complete";
			break;
		case 85:
			isWaiting = true;
			m_Lbl_Info.text = "logging into game";
			loginModule.SetLoginStep (EnumLoginModuleStep.CHOOSESERVER);
			break;
		case 90:
			m_Lbl_Info.text = "logging into game.";
			break;
		case 95:
			m_Lbl_Info.text = "logging into game..";
			break;
		case 100:
			m_Lbl_Info.text = "logging into game...";
			isWaiting = true;
			break;
		}
	}

	public void FBAutoLogin (Notification notify)
	{
		//登陆方式
		loginModule.SetTimeOutLoginAgain ();
		SetFBLoginAccount ();
	}

	private void SetFBLoginAccount ()
	{
		string fbId = db.UnityDBCS.GetInstance ().m_login.FBID;
		// A missing or empty stored Facebook ID means guest login; any other value tries Facebook.
		if (string.IsNullOrEmpty (fbId)) {
			//auto login by guest
			LoginByGuest ();
		} else {
			//auto login by fb
			LoginByFaceBook ();
		}
	}
	
	public void LoginByGuest ()
	{
		GameDebug.Log (" login guest ");
		loginModule.ChannelNow = TChannel.ACCOUNT_SERVICE_TYPE_GUEST;
		PlatformTools.GetIns ().Login (JoyAccountType.EXPRESS);
	}
	
	public void LoginByFaceBook ()
	{
		// Returns silently when the platform is not initialized, leaving ChannelNow unchanged.
		if (!PlatformTools.GetIns ().IsInitialized ())
			return;
		
		GameDebug.Log (" login facebook ");
		loginModule.ChannelNow = TChannel.ACCOUNT_SERVICE_TYPE_FACEBOOK;
		PlatformTools.GetIns ().Login (JoyAccountType.FACEBOOK);
	}

	private void RequestServerXml ()
	{
		try {
			WWW content = new WWW ("http://serverlist.example/serverlist.xml");
			// The request starts before the connecting UI opens; any exception closes that UI and
			// shows the network error instead.
			StartCoroutine (WaitForRequestXml (content));
			UIManager.GetInstance ().OpenUI (EnumUIType.MtConnectingGUI);
		} catch (Exception ex) {
			UIManager.GetInstance ().CloseUI (EnumUIType.MtConnectingGUI);
			GameDebug.Log ("request server xml faile " + ex.ToString ());
			Error.MessageError.GetInstance ().ShowError ("网络异常,请检查网络是否正常");
		}
	}

	IEnumerator WaitForRequestXml (WWW www)
	{
		yield return www;
		
		// A failed request closes the connecting UI and shows the network error; no login is
		// attempted.
		if (www.error != null) {
			UIManager.GetInstance ().CloseUI (EnumUIType.MtConnectingGUI);
			GameDebug.Log ("fail to request..." + www.error);
			Error.MessageError.GetInstance ().ShowError ("网络异常,请检查网络是否正常");
		} else if (www.isDone) {
			GameDebug.Log ("request xml succeed ");
			// Cleared first so repeated requests don't add servers twice.
			loginModule.ServerListClear ();
			string xml = www.text; // this is the content as a string
			// Drops the first character before parsing; an empty response makes Substring throw.
			string xmlValue = xml.Substring (1);
			XmlDocument xmlDoc = new XmlDocument ();
			// With no resolver, external DTDs and entities are not fetched while loading.
			xmlDoc.XmlResolver = null;
			System.IO.StringReader sr = new System.IO.StringReader (xmlValue);
			xmlDoc.LoadXml (sr.ReadToEnd ());
			// Takes the second top-level node as the root, so the text must begin with one node,
			// such as an XML declaration, before the root element.
			XmlNode node = xmlDoc.FirstChild;
			node = node.NextSibling;
			XmlNodeList nodeList = node.ChildNodes;
			if (nodeList != null && nodeList.Count > 0) {
				for (int i = 0; i < nodeList.Count; i++) {
					XmlNode rootNode = nodeList [i];
					// Root children named check or bind give the LoginModule URLs from their url
					// attribute; every other child is a group whose children are server entries.
					if (rootNode.Name == "check") {
						loginModule.url = rootNode.Attributes ["url"].Value;
					} else if (rootNode.Name == "bind") {
						loginModule.bind_url = rootNode.Attributes ["url"].Value;
					} else {
						XmlNodeList serverNodeList = rootNode.ChildNodes;
						if (serverNodeList != null) {
							for (int j = 0; j < serverNodeList.Count; j++) {
								string ServerName = string.Empty;
								string ServerVersion = string.Empty;
								string ServerLoginUrl = string.Empty;
								string ServerBindUrl = string.Empty;
								string ServerReport = string.Empty;
								XmlNode serverlistNode = serverNodeList [j];
								if (serverlistNode.Attributes ["name"] != null) {
									ServerName = serverlistNode.Attributes ["name"].Value;
								}
								if (serverlistNode.Attributes ["version"] != null) {
									ServerVersion = serverlistNode.Attributes ["version"].Value;
								}
								if (serverlistNode.Attributes ["login"] != null) {
									ServerLoginUrl = serverlistNode.Attributes ["login"].Value;
								}
								if (serverlistNode.Attributes ["bind"] != null) {
									ServerBindUrl = serverlistNode.Attributes ["bind"].Value;
								}
								if (serverlistNode.Attributes ["report"] != null) {
									ServerReport = serverlistNode.Attributes ["report"].Value;
								}
								// Server attributes default to empty strings, and open defaults to
								// "1" when absent.
								string ServerState = "1";
								if (serverlistNode.Attributes ["open"] != null) {
									ServerState = serverlistNode.Attributes ["open"].Value;
								}
								
								List<ServerListInfo> ServerInfoList = new List<ServerListInfo> ();
								XmlNodeList fesNodeList = serverlistNode.ChildNodes;
								if (fesNodeList != null) {
									for (int k = 0; k < fesNodeList.Count; k++) {
										XmlNode feslistNode = fesNodeList [k];
										XmlNodeList feschildNodeList = feslistNode.ChildNodes;
										if (feschildNodeList != null) {
											for (int l = 0; l < feschildNodeList.Count; l++) {
												XmlNode feschildlistNode = feschildNodeList [l];
												ServerListInfo sli = new ServerListInfo ();
												// Endpoints sit two levels below a server entry, and
												// host and port are required: a missing one throws
												// on Value.
												sli.host = feschildlistNode.Attributes ["host"].Value;
												sli.port = feschildlistNode.Attributes ["port"].Value;
												ServerInfoList.Add (sli);				
											}
										}
									}
								}
								
								loginModule.setServerList (ServerName, ServerVersion, ServerState, ServerLoginUrl, ServerBindUrl, ServerReport, ServerInfoList);
							}
						}
					}
					
					// The login starts after the last root child, so it runs once per successful
					// parse and not at all for an empty root; m_eLoginType values other than guest
					// and Facebook start nothing.
					if (i == nodeList.Count - 1) {
						if (m_eLoginType == LoginType.EnumGuest) {
							GameDebug.Log (" loing guest ");
							PlatformTools.GetIns().Login(JoyAccountType.EXPRESS);
						} else if (m_eLoginType == LoginType.EnumFacebook) {
							GameDebug.Log (" loing facebook ");
							PlatformTools.GetIns().Login(JoyAccountType.FACEBOOK);
						}		                         	
					}
				}
			}
			
		}
	}
	
}
