/*
 * Runs the client's login sequence as a step machine: SetLoginStep stores an EnumLoginModuleStep
 * and ExecuteStep opens the matching UI or sends the matching request. Register, login,
 * announcement, new-player and module-init requests go out as named notifications, and the
 * handlers added in OnLoad move to the next step when each reply arrives: LOGIN, then
 * CHOOSESERVER, then CHOOSEROLE for a first-time player or LOADMODULES otherwise, then
 * CUTANIMATION and GOINGAME. Server choice downloads an XML server list, and a separate form post
 * with the user's channel data returns a token that is sent in the LOGIN message. Module data
 * loads one request at a time from a queue, and countdowns on the player data module schedule
 * automatic login retries.
 */
using UnityEngine;
using System;
using System.Text;
using System.Collections;
using System.Xml;
using System.IO;
using Error;
using System.Collections.Generic;
using db;
using SolnoVia;
using ProtoBuf;
using ProtoBuf.Meta;
using System.Reflection;
using System.Security.Cryptography;
/// <summary>
/// Other code reaches this module through ModuleManager.GetModule&lt;LoginModule&gt;(), and several
/// methods here go through that registered instance too.
/// </summary>
public class LoginModule : BaseObject {
	/// <summary>
	/// Sent with this module as its content when the UPDATERES step runs, right after the update UI
	/// opens.
	/// </summary>
	public const string LOGINMODULE_LOADUPDATERES = "LOGINMODULE_LOADUPDATERES";
	/// <summary>
	/// Notification whose content must be a LoginUserData; LoginCB handles it and starts the
	/// account form post.
	/// </summary>
	public const string LOGINMODULE_UESRDATA = "LOGINMODULE_UESRDATA";
	/// <summary>
	/// Sent by FBAutoLoginAgain when the retry deadline passes and no login has happened.
	/// </summary>
	public const string CHECK_FACEBOOK_AUTO_LOGIN = "CHECK_FACEBOOK_AUTO_LOGIN";
	/// <summary>
	/// Only changes through SetLoginStep; IsGameScene, IsLoginScene and IsSelectServerState compare
	/// against it.
	/// </summary>
	private EnumLoginModuleStep currLoginStep;
	/// <summary>
	/// RSA key in XML form, loaded into the shared provider just before LoginCB signs a
	/// test-channel login.
	/// </summary>
	private const string NET_PRIVATE_KEY = "YOUR_RSA_PRIVATE_KEY_XML";
	/// <summary>
	/// One provider shared by all instances; FromXmlString replaces its key each time LoginCB
	/// signs.
	/// </summary>
	private static RSACryptoServiceProvider RSA = new RSACryptoServiceProvider();
	/// <summary>
	/// Holds the last base64 signature made for a test-channel login.
	/// </summary>
	private string loginKey = string.Empty;
	/// <summary>
	/// Set to true once ResponseLoginData has stored the account data.
	/// </summary>
	public bool LoginState { get; set; }
	
	//是否已经是新手
	public int NewPlayer { get; private set; }
	
	/// <summary>
	/// Cleared when the LOGIN step opens and again after a usable server list has loaded.
	/// </summary>
	public bool isRepeatLogin = false;
	
	//服务器ID
	private int currServerId;
	
	//账号
	private string strUserName = string.Empty;
	
	//密码
	private string strUserPwd = string.Empty;
	
	/////////////////////////////////////////////////
	//最外层
	List<ServerList> m_ServerList = new List<ServerList>();
	/// <summary>
	/// Login post address, taken from the first server in the list and read by LoginCB, so the list
	/// must load before any login post.
	/// </summary>
	private string m_url;
	/// <summary>
	/// Address for both bind requests, SendBindFaceBook and SendChooseBindData.
	/// </summary>
	private string m_bind_url;
	/// <summary>
	/// Text that follows the "token:" prefix in the login reply; sent to the game server as
	/// MsgLogin.token.
	/// </summary>
	private string m_PHPresult;
	/// <summary>
	/// LoginCB reads this for the guest user name and only afterwards overwrites it with the
	/// incoming user's channel.
	/// </summary>
	TChannel m_eChannelNow;
	bool m_bIsBindingFB;
	/// <summary>
	/// When true, FBAutoLoginAgain sends nothing.
	/// </summary>
	bool m_bLoginOK;
	public TChannel ChannelNow{
		
		get{return m_eChannelNow;}
		set { m_eChannelNow = value;}
	}
	public bool IsBindingFB{
		get{return m_bIsBindingFB;}
		set{ m_bIsBindingFB = value;}
	}
	public bool LoginOK{
	get{return m_bLoginOK;}
		set{ m_bLoginOK = value; }	
	}
	
	/// <summary>
	/// Adds each host entry to the new ServerList's own list instead of keeping the caller's list
	/// object.
	/// </summary>
	public void setServerList(string name, string version, string state, string login_url, string bind_url, string rePost_url, List<ServerListInfo> serverlistinfo){
		ServerList serverList = new ServerList();
		serverList.name = name;
		serverList.version = version;
		serverList.state = state;
		serverList.login_url = login_url;
		serverList.bind_url = bind_url;
		serverList.repost_url = rePost_url;
		
		for(int i = 0; i < serverlistinfo.Count; i++){
			serverList.ServerListInfo.Add(serverlistinfo[i]);
		}
		// Appends, so a fresh load has to clear m_ServerList first; WaitForRequestXml does this
		// before parsing.
		m_ServerList.Add(serverList);
	}
	
	/// <summary>
	/// Returns the live list, not a copy.
	/// </summary>
	public List<ServerList> getServerList(){
		return m_ServerList;
	}
	
	public void ServerListClear(){
		m_ServerList.Clear();
	}
	/////////////////////////////////////////////////

	// Use this for initialization
	public LoginModule() {
		AutoRegisterToModuleManager = true;
	}
	
	/// <summary>
	/// Every callback added here is removed in OnRelease with the same name and handler, so keep
	/// the two lists matched.
	/// </summary>
	protected override void OnLoad() {

		// Raw "SyncData" network messages go to cbRevcPlayerInfo.
		Net.NetManager.GetInstance().AddCallback( "SyncData", cbRevcPlayerInfo);
		
		MessageController.Instance.AddNotification("LOGINORREGISTERQUICKUI_REGISTER", ButtonQuickRigester);
		MessageController.Instance.AddNotification("LOGINORREGISTERUI_LOGIN", ButtonLogin);
		MessageController.Instance.AddNotification("LOGININFOGAMEUI_SERVER", ButtonLoginServer);
		
		//注册回掉
		MessageController.Instance.AddNotification("LoginModule_CountDownTime", CountDownTime);
		
		MessageController.Instance.AddNotification(LOGINMODULE_UESRDATA,LoginCB);

		// Each login_* name serves both as the request sent by the matching Send method and as the
		// reply handled here.
		MessageController.Instance.AddNotification("login_register", ResponseRegisterData);
		MessageController.Instance.AddNotification("login_init", ResponseLoginData);
		MessageController.Instance.AddNotification("login_announcement", ResponseAnnouncementData);
		MessageController.Instance.AddNotification("login_newPlayer", ResponseNewPlayerData);
		MessageController.Instance.AddNotification("login_initModules", ResponseLoginInitModulesData);
		MessageController.Instance.AddNotification("completeNewPlayerGameLevel", ResponseCompleteNewPlayerGameLevelData);
		base.OnLoad();
	}

	protected override void OnRelease() {
		
		Net.NetManager.GetInstance().RemoveCallback( "SyncData", cbRevcPlayerInfo);
		MessageController.Instance.RemoveNotification("LOGINORREGISTERQUICKUI_REGISTER", ButtonQuickRigester);
		MessageController.Instance.RemoveNotification("LOGINORREGISTERUI_LOGIN", ButtonLogin);
		MessageController.Instance.RemoveNotification("LOGININFOGAMEUI_SERVER", ButtonLoginServer);
		
		//解注册回掉
		MessageController.Instance.RemoveNotification("LoginModule_CountDownTime", CountDownTime);
		
		MessageController.Instance.RemoveNotification(LOGINMODULE_UESRDATA,LoginCB);

		MessageController.Instance.RemoveNotification("login_register", ResponseRegisterData);
		MessageController.Instance.RemoveNotification("login_init", ResponseLoginData);
		MessageController.Instance.RemoveNotification("login_announcement", ResponseAnnouncementData);
		MessageController.Instance.RemoveNotification("login_newPlayer", ResponseNewPlayerData);
		MessageController.Instance.RemoveNotification("login_initModules", ResponseLoginInitModulesData);
		MessageController.Instance.RemoveNotification("completeNewPlayerGameLevel", ResponseCompleteNewPlayerGameLevelData);
		base.OnRelease();
	}
	/// <summary>
	/// Runs the step at once, so a call from inside ExecuteStep nests, as CUTANIMATION does.
	/// </summary>
	public void SetLoginStep(EnumLoginModuleStep step) {
		currLoginStep = step;
		
		ExecuteStep();
	}
	
	public bool IsGameScene() {
		return currLoginStep == EnumLoginModuleStep.GOINGAME;
	}
	
	public bool IsLoginScene() {
		return currLoginStep == EnumLoginModuleStep.LOGIN;
	}
	public string url {
		get{
			return m_url;
		}
		set{
			m_url = value;
		}
	}
	
	public string bind_url {
		get{
			return m_bind_url;
		}
		set{
			m_bind_url = value;
		}
	}
			
	
	public string PHPresult {
		set{
		m_PHPresult = value;
		}
		get{
			return m_PHPresult;
		}
	}
	/// <summary>
	/// One queued module load: the type to find by reflection, the method to invoke, and the
	/// notification whose arrival marks that load as done.
	/// </summary>
	private class SendMsgStruct
	{
		public SendMsgStruct(string clsName, string mthName, string notifyName)
		{
			ClassName = clsName;
			MethodName = mthName;
			NotifyName = notifyName;
		}
		
		public string ClassName { get; private set; }
		public string MethodName { get; private set; }
		public string NotifyName { get; private set; }
	}
	
	#region ExecuteStep
	/// <summary>
	/// 执行步骤
	/// </summary>
	private void ExecuteStep() {
		//各种逻辑判断
		switch(currLoginStep) {
		// NULL and NOVICELEVEL change nothing here.
		case EnumLoginModuleStep.NULL:
			break;
		case EnumLoginModuleStep.LOGO:
			//打开Logo界面
			UIManager.GetInstance().OpenUICloseOthers(EnumUIType.login_ShowLogoUI);
			break;
		case EnumLoginModuleStep.UPDATERES:
			//打开下载界面
			UIManager.GetInstance().OpenUICloseOthers(EnumUIType.MtUpdateGUI);
			MessageController.Instance.SendNotification(LOGINMODULE_LOADUPDATERES,this);
			break;
		case EnumLoginModuleStep.ANNOUNCEMENT:
			//打开公告
			UIManager.GetInstance().OpenUICloseOthers(EnumUIType.login_AnnouncementUI);
			SendAnnouncementMsg();
			break;
		case EnumLoginModuleStep.LOGIN:
			// Opening a fresh login screen resets the repeat flag.
			isRepeatLogin = false;
			//打开登录界面
			UIManager.GetInstance().OpenUICloseOthers(EnumUIType.login_RegisterUI);
			break;
		case EnumLoginModuleStep.REGISTER:
			//打开注册界面
			UIManager.GetInstance().OpenUICloseOthers(EnumUIType.login_RegisterQuickUI);
			break;
		case EnumLoginModuleStep.CHOOSESERVER:
			//打开登录选取服务器界面
			Net.NetManager.GetInstance().ResetMessagePool();
			RequestServerXml();
			break;
		
		case EnumLoginModuleStep.CHOOSEROLE:
			//打开角色创建界面，选取角色
			MsgCreatePlayer msg = new MsgCreatePlayer();
			// Random.Range with ints excludes the upper bound, so the names run from Guest0 to
			// Guest9998.
			msg.name = "Guest"+UnityEngine.Random.Range(0,9999);
			// An analytics failure is only logged, so CT_PLY is still sent.
			try{
				Dictionary<string,string >registerDitionary = new Dictionary<string, string>();
				registerDitionary.Add("af_success","true");
				AppsFlyer.trackRichEvent("af_registration_method",registerDitionary);
			}catch(Exception e){
				GameDebug.Log("AppsFlyer af_registration_method Error... exception: "+e.ToString());
			}
			
			Net.NetManager.GetInstance().SendMsgToServer("CT_PLY", msg);
			break;
		
		case EnumLoginModuleStep.LOADMODULES:
			//加载数据模块
			SendAllModulesDataMsg();
			break;
		case EnumLoginModuleStep.CUTANIMATION:
			// Any value other than 1 or 2, not only 0, goes straight to GOINGAME.
			if(NewPlayer == 2){
				//如果NewPlayer == 2说明没有完成新手引导了
				SetLoginStep(EnumLoginModuleStep.NOVICELEVEL);
			}else if(NewPlayer == 1){
				//如果NewPlayer == 1就是第一次玩这个游戏
				UIManager.GetInstance().OpenUICloseOthers(EnumUIType.login_CutAnimationUI);
			}else{
				//如果NewPlayer == 0说去炸金花或者麻将里面
				SetLoginStep(EnumLoginModuleStep.GOINGAME);
			}
			break;
		case EnumLoginModuleStep.NOVICELEVEL:
			//新手引导
			
			break;
		case EnumLoginModuleStep.GOINGAME:
			// Creates the main scene first, then starts the game timer.
			Game.Instance.CreateScene("jiuguan", typeof(MainGameScene));
			Game.Instance.InitTimeCount();
			break;
		}
	}
	#endregion
	

	//请求服务器列表XML
	public void RequestServerXml()
	{
		try
		{
			WWW www = new WWW(Config.ServerListUrl);

			// WaitForRequestXml handles the reply and closes the connecting UI only when the
			// request fails or the list comes back empty.
			Game.Instance.StartCoroutine( WaitForRequestXml(www));
			
			UIManager.GetInstance().OpenUI(EnumUIType.MtConnectingGUI);
			
			
		}
		catch(Exception e)
		{
			// Only exceptions thrown while starting the request land here; a failed download is
			// reported by the coroutine.
			UIManager.GetInstance().CloseUI(EnumUIType.MtConnectingGUI);
			GameDebug.Log("request server xml faile " + e.ToString());
			MessageError.GetInstance().ShowError("网络异常,请检查网络是否正常");
		}
		
	}
	
	
	
	
	// 返回服务器地址
	IEnumerator WaitForRequestXml(WWW www)
	{
		// Resumes once the download ends, so isDone below is true whenever error is null.
		yield return www;
		if (www.error !=null )
		{
			UIManager.GetInstance().CloseUI(EnumUIType.MtConnectingGUI);
			GameDebug.Log("fail to request..." + www.error);
			MessageError.GetInstance().ShowError("网络异常,请检查网络是否正常");
			yield break;
		}
		else if( www.isDone)
		{
			GameDebug.Log("request xml succeed ");

			// A successful reply replaces the whole list.
			m_ServerList.Clear();
			
			string xml = www.text;
			// Drops the first character of the response text before parsing.
			string xmlValue = xml.Substring(1);
			XmlDocument xmlDoc = new XmlDocument();
			// With no resolver set, external DTDs or entities named in the reply are not fetched.
			xmlDoc.XmlResolver = null;
			StringReader sr = new StringReader(xmlValue);
			xmlDoc.LoadXml(sr.ReadToEnd());
			// The element holding the lists must be the second top-level node, after one leading
			// node such as the XML declaration.
			XmlNode root = xmlDoc.FirstChild;
			root = root.NextSibling;
			XmlNodeList rootNodeList = root.ChildNodes;
			if(rootNodeList != null && rootNodeList.Count > 0)
			{
				 for (int i = 0; i < rootNodeList.Count; i++)
				{
					XmlNode rootNode = rootNodeList[i];
					// Only children named serverlist are read, and each of their children is one
					// server.
					if(rootNode.Name == "serverlist")
					{
						XmlNodeList serverNodeList = rootNode.ChildNodes;
						if(serverNodeList != null)
						{
						for (int t = 0; t < serverNodeList.Count; t++)
						{
							string ServerName = string.Empty;
							string ServerVersion = string.Empty;
							string ServerLoginUrl = string.Empty;
							string ServerBindUrl = string.Empty;
							string ServerReport = string.Empty;
							
							XmlNode serverlistNode = serverNodeList[t];
							if(serverlistNode.Attributes["name"] != null)
							{
								ServerName = serverlistNode.Attributes["name"].Value; 
							}

							if(serverlistNode.Attributes["version"] != null)
							{
								ServerVersion = serverlistNode.Attributes["version"].Value; 
							}

							if(serverlistNode.Attributes["login"] != null)
							{
								ServerLoginUrl = serverlistNode.Attributes["login"].Value; 
							}

							if(serverlistNode.Attributes["bind"] != null)
							{
								ServerBindUrl = serverlistNode.Attributes["bind"].Value; 
							}
							if(serverlistNode.Attributes["report"] != null)
							{
								ServerReport = serverlistNode.Attributes["report"].Value; 
							}
							// A server without an open attribute counts as open ("1").
							string ServerState = "1";
							if(serverlistNode.Attributes["open"] != null){
								ServerState = serverlistNode.Attributes["open"].Value;
							}
							
							List<ServerListInfo> ServerInfoList = new List<ServerListInfo>();
							// Host entries sit two levels below the server node: each child groups
							// them, and each grandchild carries the host and port attributes.
							XmlNodeList fesNodeList = serverlistNode.ChildNodes;
							if(fesNodeList != null)
							{
								for (int j = 0; j < fesNodeList.Count; j++)
								{
									XmlNode feslistNode = fesNodeList[j];
									XmlNodeList feschildNodeList = feslistNode.ChildNodes;
									if(feschildNodeList != null)
									{
										for (int i1 = 0; i1 < feschildNodeList.Count; i1++)
										{
											XmlNode feschildlistNode = feschildNodeList[i1];
											ServerListInfo sli = new ServerListInfo();
											if(feschildlistNode.Attributes["host"] != null)
											{
												sli.host = feschildlistNode.Attributes["host"].Value;
											}
											if(feschildlistNode.Attributes["port"] != null)
											{
												sli.port = feschildlistNode.Attributes["port"].Value;
											}
											ServerInfoList.Add(sli);
										}
									}
								}
							}
							// For example, a server element with two group children that each hold
							// one host entry becomes one ServerList with two ServerListInfo
							// entries.
							setServerList(ServerName, ServerVersion, ServerState, ServerLoginUrl, ServerBindUrl,ServerReport,ServerInfoList);
						}
	}
					}
				}
			} 
		}
		// Reached with an empty list when the reply holds no server entries.
		if(m_ServerList.Count == 0)
		{
			UIManager.GetInstance().CloseUI(EnumUIType.MtConnectingGUI);
			MessageError.GetInstance().ShowError("网络异常,请检查网络是否正常");
			yield break;
		}
		
		// Only the first server supplies the login and bind addresses.
		m_url = m_ServerList[0].login_url;
		m_bind_url = m_ServerList[0].bind_url;
		//登录之前清理全局消息
		Net.NetManager.GetInstance().ResetMessagePool();
		// Picks one host at random; with 3 entries, Range(0,3) yields 0, 1 or 2.
		int randomServer = UnityEngine.Random.Range(0,m_ServerList[0].ServerListInfo.Count);
		// The chosen host and port are written to GameState under these literal keys.
		Game.Instance.GameState["192.168.1.199"] = m_ServerList[0].ServerListInfo[randomServer].host;
		Game.Instance.GameState["9703"] = m_ServerList[0].ServerListInfo[randomServer].port;
		// An open value of "0" sends LOGIN_SEVER_CLOSE instead of continuing with the login.
		if(m_ServerList[0].state == "0"){
			Notification notify = new Notification("LOGIN_SEVER_CLOSE");
			notify.Send();
		}
		else{
			// Saves index 0 as the chosen server in the login table before the platform SDK
			// starts.
			UnityDBCS.GetInstance().m_login.ServerIdx = 0;
			UnityDBCS.GetInstance().OnSaveLoginTable();
			isRepeatLogin = false;
			
			PlatformTools.GetIns().InitAndroidSDK();
		}
		
		
		
	}

	
	//******************************php登录
	public string signData (string dataToBeSigned) 
	{ 
		// Signs the UTF-8 bytes with SHA-1 using whatever key RSA holds at that moment, and
		// returns the signature as base64.
		byte[] data = Encoding.UTF8.GetBytes (dataToBeSigned); 
		
		byte[] sig = RSA.SignData(data,"SHA1"); 
		return Convert.ToBase64String(sig); 
	} 
	
	
	//回调函数
	public void LoginCB(Notification notify)
	{
		GameDebug.Log(" php start auth account ");
		// Empty content returns quietly; the cast below throws if the content is some other type.
		if(notify.Content == null){
			return;
		}
		
		LoginUserData user = (LoginUserData)notify.Content;
		
		if(user == null){
			return;
		}
		LoginModule loginModule = ModuleManager.Instance.GetModule<LoginModule>();
	
		WWW www;
		
		WWWForm form = new WWWForm();
		
		//账号
		form.AddField("cmd", "login");
		// Checked before ChannelNow is updated below, so the guest user name depends on the
		// channel left by the previous login or bind.
		if(this.m_eChannelNow == TChannel.TC_GUEST){
			// Guest accounts are named "guest" plus the Acc value from the local login table.
			form.AddField("usr", "guest" + UnityDBCS.GetInstance().m_login.Acc);
		}else{
			form.AddField("usr", user.cymevelUserId);
		}
		// Convert.ToInt32 throws if user.channel can't be converted to an int.
		int channel = Convert.ToInt32(user.channel);
		loginModule.ChannelNow = (TChannel)channel;
		// These two values are the same on every login.
		form.AddField("self_channel", "216801902");
		form.AddField("channel", 2.ToString());
		form.AddField("login_token", user.loginToken);
		// The login type is sent as the numeric TChannel value.
		form.AddField("login_type", ((int)user.loginChannel).ToString());
		form.AddField("session", user.cymevelToken);
		form.AddField("deviceid",PlatformTools.GetIns().GetAndroidID());
		// Only test-channel logins carry a signature: the MD5 of the device MAC address, signed
		// with RSA.
		if(user.loginChannel == TChannel.TC_TEST)
		{
				RSA.FromXmlString(NET_PRIVATE_KEY); 
				loginKey = signData(Utilities.GetMD5Hash32(PlatformTools.GetIns().GetMacAddress()));
				form.AddField("sig",loginKey);
		}
		// Stored as an int under roleChannle.
		Game.Instance.GameState["roleChannle"] =  Convert.ToInt32(user.loginChannel);
		String url = loginModule.url;
		
		// Passing a form makes WWW send a POST to the login address.
		www = new WWW(url, form);

		Game.Instance.StartCoroutine( WaitForRequestUserNameLogin(www,user));

		
		
		
	}
	
	private IEnumerator WaitForRequestUserNameLogin(WWW www, LoginUserData user)
	{
		yield return www;
		// A transport error only writes a log line.
		if (www.error !=null )
		{
			GameDebug.Log("fail to request..." + www.error);

		}
		else if( www.isDone)
		{
		     // The reply only has to contain "token:" somewhere.
		     System.Text.RegularExpressions.Regex regex = new System.Text.RegularExpressions.Regex("token:"); 
		
		
		    System.Text.RegularExpressions.Match m = regex.Match(www.text); 
		
		
		    if (m.Success) 
		    { 
      			string result = m.Value; 
				 
		        // Cuts as many characters as the match length (6) from the start of the raw reply,
		        // so "token:ab12" becomes "ab12".
		        result = www.data.Substring( result.Length);
				
				LoginModule loginModule = ModuleManager.Instance.GetModule<LoginModule>();
				
				//赋值
				loginModule.PHPresult = result;

				//发送登录消息
				MsgLogin msgLogin = new MsgLogin();
				msgLogin.token = loginModule.PHPresult;
				
				Net.NetManager.GetInstance().SendMsgToServer( "LOGIN", msgLogin );
				
				// After LOGIN goes out, PLAYTER_LOGINMODULE_UESRDATA is sent with this module as
				// sender and no content.
				Notification notify = new Notification("PLAYTER_LOGINMODULE_UESRDATA", this, null);
				
				notify.Send();

				GameDebug.Log("php auth account succeed ... ");
		    }else{

				
				UIManager.GetInstance().CloseUI(EnumUIType.MtConnectingGUI);
		    	MessageError.GetInstance().ShowError("网络异常,请检查网络是否正常");
				GameDebug.Log("php auth account fail MSG: " + www.text);
			
				}
	
		}
	}
	
	/// <summary>
	/// Keeps the name and password in fields so ResponseRegisterData can save them and log in with
	/// them.
	/// </summary>
	private void ButtonQuickRigester(Notification notify)
	{
		strUserName = notify["name"].ToString();
		strUserPwd = notify["pwd"].ToString();
		SendRegisterMsg(strUserName, strUserPwd);
	
	
	}
	
	
	public bool IsSelectServerState()
	{
		return currLoginStep == EnumLoginModuleStep.CHOOSESERVER;

	}
	
	/// <summary>
	/// 发送注册消息
	/// </summary>
	/// <param name='name'>
	/// name--账号 .
	/// </param>
	/// <param name='pwd'>
	/// pwd--密码.
	/// </param>
	public void SendRegisterMsg(string name,string pwd)
	{
		GameDebug.Log("SendRegisterMsg...");
		
		// Uses the same name as the reply handler registered in OnLoad.
		Notification notify = new Notification("login_register", this);
		notify["playerName"] = name;
		notify["password"] = pwd;
		notify.Send();
		
		UIManager.GetInstance().OpenConnectingUI();
	}
	
	/// <summary>
	/// 接受注册数据.
	/// </summary>
	/// <param name='notify'>
	/// Notify.
	/// </param>
	private void ResponseRegisterData(Notification notify)
	{
		// Relies on strUserName and strUserPwd still holding the values set by
		// ButtonQuickRigester.
		UIManager.GetInstance().CloseConnectingUI();
		
		GameDebug.Log("注册成功！！！！");
		//保存账号密码
		SaveUserAccount(strUserName, strUserPwd);
		
		//发送登录消息
		SendLoginMsg(strUserName, strUserPwd);
		
	}
	
	
	/// <summary>
	/// 登陆消息.
	/// </summary>
	private void ButtonLogin(Notification notify)
	{
		// ResponseLoginData reuses these fields when it saves the account.
		strUserName = notify["name"].ToString();
		strUserPwd = notify["pwd"].ToString();

		//发送登录消息
		SendLoginMsg(strUserName, strUserPwd);
		
	}
	
	
	
	/// <summary>
	/// 发送登陆消息.
	/// </summary>
	/// <param name='name'>
	/// name--账号 .
	/// </param>
	/// <param name='pwd'>
	/// pwd--密码.
	/// </param>
	public void SendLoginMsg(string name,string pwd)
	{
		GameDebug.Log("SendLoginMsg...");
		
		Notification notify = new Notification("login_init", this);
		notify["playerName"] = name;
		notify["password"] = pwd;
		notify.Send();
		
		UIManager.GetInstance().OpenConnectingUI();
	}

	/// <summary>
	/// 接受登陆数据.
	/// </summary>
	/// <param name='notify'>
	/// Notify.
	/// </param>
	private void ResponseLoginData(Notification notify)
	{
		UIManager.GetInstance().CloseConnectingUI();
		
		GameDebug.Log("登录成功！！！！");
		//保存账号密码
		if(GetUserAccount("name") != strUserName){
			SaveUserAccount(strUserName, strUserPwd);
		}
		
		// The content must be a string-keyed dictionary; otherwise jd is null.
		Dictionary<string, object> jd = notify.Content as Dictionary<string, object>;
		LoginData.Instance().SetLoginUserData(jd);
	
		LoginState = true;

		LoginData.Instance().SetPlayerName(jd);
		
		// A successful login goes straight on to server selection.
		SetLoginStep(EnumLoginModuleStep.CHOOSESERVER);
		
	}
	
	
	/// <summary>
	/// 发送公告信息.
	/// </summary>
	public void SendAnnouncementMsg()
	{
		GameDebug.Log("SendAnnouncementMsg...");
		
		Notification notify = new Notification("login_announcement", this);
		notify.Send();
		
		UIManager.GetInstance().OpenConnectingUI();
	}
	
	/// <summary>
	/// 接受公告数据.
	/// </summary>
	/// <param name='notify'>
	/// Notify.
	/// </param>
	private void ResponseAnnouncementData(Notification notify)
	{
		UIManager.GetInstance().CloseConnectingUI();
		
		// Old announcement data is cleared before the new data loads, so each reply replaces what
		// was there.
		Dictionary<string, object> jd = notify.Content as Dictionary<string, object>;
		
		AnnouncementModule am = ModuleManager.Instance.GetModule<AnnouncementModule>();
		//清理服务器数据
		am.ResetServerSource();
		
		//加载服务器数据
		am.LoadServerSource(jd);
	}
	
	
	/// <summary>
	/// 点击登陆服务器.
	/// </summary>
	/// <param name='notify'>
	/// Notify.
	/// </param>
	public void ButtonLoginServer(Notification notify)
	{
		// int.Parse throws if serverId is not a whole number.
		currServerId = int.Parse(notify["serverId"].ToString());
		
		GamePlatform.GetInstance().SetPlatform(currServerId);
		
		//发送判断是否新人消息
		SendNewPlayerMsg();
	}
	
	/// <summary>
	/// 发送判断是否新人消息.
	/// </summary>
	public void SendNewPlayerMsg()
	{
				
		Notification notify = new Notification("login_newPlayer", this);
		notify["serverID"] = currServerId;
		notify.Send();
		
		UIManager.GetInstance().OpenConnectingUI();
	}
	
	/// <summary>
	/// 接受判断是否新人数据.
	/// </summary>
	/// <param name='notify'>
	/// Notify.
	/// </param>
	private void ResponseNewPlayerData(Notification notify)
	{
		UIManager.GetInstance().CloseConnectingUI();
		
		Dictionary<string, object> jd = notify.Content as Dictionary<string, object>;
		
		// Also kept for the CUTANIMATION step; 1 creates a role first, and any other value loads
		// module data.
		NewPlayer = int.Parse(jd["newPlayer"].ToString());
		
		GameDebug.Log("NewPlayer = " + NewPlayer);
		if(NewPlayer == 1){
			SetLoginStep(EnumLoginModuleStep.CHOOSEROLE);
		}else{
			SetLoginStep(EnumLoginModuleStep.LOADMODULES);
		}
		
		
	}
	
	#region 加载所有模块数据
	/// <summary>
	/// Pending module loads, taken off one at a time by SendSingleMsg.
	/// </summary>
	Queue<SendMsgStruct> queueSendAllMsg = new Queue<SendMsgStruct>();
	
	//发送加载所有模块数据消息
	public void SendAllModulesDataMsg(){
		// Clearing first drops any loads left over from an earlier run.
		queueSendAllMsg.Clear();

		// Order matters: each request is sent only after the previous one's notification arrives,
		// so the login init data loads first.
		AddQueueSendAllMsg(new SendMsgStruct("LoginModule", "SendLoginInitModulesMsg", "login_initModules"));
		AddQueueSendAllMsg(new SendMsgStruct("MailModule", "SendRequestSourceMsg", "MsgBoxList"));
		AddQueueSendAllMsg(new SendMsgStruct("GroupTiliModule", "getPhysical", "get_Physical"));
		AddQueueSendAllMsg(new SendMsgStruct("FriendsModules", "RequestDefaultFriendsList", "friends_List"));
		
		SendSingleMsg();
	}
	
	private void AddQueueSendAllMsg(SendMsgStruct msgStruct){
		queueSendAllMsg.Enqueue(msgStruct);
		// A completion listener is added for each entry up front; CheckSendMsgState removes it for
		// whichever name arrives.
		MessageController.Instance.AddNotification(msgStruct.NotifyName, CheckSendMsgState);
	}
	
	/// <summary>
	/// With four entries, the first goes out at the start, each arriving reply sends the next, and
	/// the fourth reply finds the queue empty and moves on to CUTANIMATION.
	/// </summary>
	private void CheckSendMsgState(Notification notify){
		MessageController.Instance.RemoveNotification(notify.Name, CheckSendMsgState);
		if(queueSendAllMsg.Count <= 0){
			SetLoginStep(EnumLoginModuleStep.CUTANIMATION);
		}else{
			SendSingleMsg();
		}
	}
	
	private void SendSingleMsg(){
		
		// An empty queue at send time also ends the load phase.
		if(queueSendAllMsg.Count <= 0){
			SetLoginStep(EnumLoginModuleStep.CUTANIMATION);
			return;
		}
		
		SendMsgStruct msgStruct = queueSendAllMsg.Dequeue();
	
		try{
			//得到这个类的类型
			Type moduleType = Assembly.GetExecutingAssembly().GetType(msgStruct.ClassName);
			
			//取已注册的模块，没有时创建一个该类的实例
			object obj = ModuleManager.Instance.GetModule(msgStruct.ClassName) ?? Activator.CreateInstance(moduleType);
			// Matches the method name ignoring case, whether it is public or not and static or
			// instance.
			MethodInfo method = moduleType.GetMethod(msgStruct.MethodName, BindingFlags.IgnoreCase | BindingFlags.Static | BindingFlags.NonPublic | BindingFlags.Instance | BindingFlags.Public);
			//执行指定方法
			
			method.Invoke(obj, null);
		}
		catch(Exception e){
			// A failed load is logged and the queue moves on to the next entry instead of
			// stopping.
			GameDebug.LogError("load module data " + msgStruct.ClassName + "." + msgStruct.MethodName + " failed: " + e);
			SendSingleMsg();
		}
	}
	#endregion
	
	//发送facebook绑定信息
	public void SendBindFaceBook(){
		WWW www;
		WWWForm form = new WWWForm();
		// The guest account is identified by the MD5 of the device MAC address.
		string account = Utilities.GetMD5Hash32(PlatformTools.GetIns().GetMacAddress());
		form.AddField("guestname", account);
		form.AddField("session", FB.AccessToken);
		form.AddField("channel", (int)TChannel.CHANNEL_FACEBOOK);
		string url = m_bind_url;
		GameDebug.Log(" send bind facebook url: " +url);
		www = new WWW(url, form);
		// WaitForRequestUserBindFB handles the reply.
		Game.Instance.StartCoroutine( WaitForRequestUserBindFB(www));
	}
	
	/// <summary>
	/// 接受绑定FacebookID返回消息.
	/// </summary>
	/// <param name='www'>
	/// Www.
	/// </param>
	private IEnumerator WaitForRequestUserBindFB(WWW www)
	{
		
		yield return www;
		if (www.error !=null )
		{
			Debug.Log("fail to request..." + www.error);
		}
	else if( www.isDone)
		{
			GameDebug.Log(" WaitForRequestUserBindFB ... " + www.text);
			
			// A reply of "select" shows the bind choice panel; SendChooseBindData then sends the
			// user's choice.
			if(www.text == "select"){
				Notification notify = new Notification("SHOW_BIND_CHOOSE_PANEL");
				notify.Send();
			}

			// Only the exact reply "sucess" counts as a bind: the player table records it and the
			// channel switches before a new login starts.
			if(www.text == "sucess"){
				GameMessage.ShowMessage("BIND SUCCESS");
		        UnityDBCS.GetInstance().m_player.FirstBindFB = true;
				UnityDBCS.GetInstance().OnSavePlayerTable();
				this.m_eChannelNow = TChannel.TC_FACEBOOK;
				PlatformTools.GetIns().loginMyFacebook();
			}
		}
	}
	//发送选择绑定
	public void SendChooseBindData(string choice){
		WWW www;
		WWWForm form = new WWWForm();
		string account = Utilities.GetMD5Hash32(PlatformTools.GetIns().GetMacAddress());
		form.AddField("guestname", account);
		form.AddField("session", FB.AccessToken);
		// Sends the current channel rather than a fixed one.
		form.AddField("channel", (int)this.m_eChannelNow);
		form.AddField("bind", choice);
		GameDebug.Log(" SendChooseBindData ...");
		string url = m_bind_url;
		www = new WWW(url, form);
		Game.Instance.StartCoroutine( WaitForRequestChooseData(www));
		
	}
	/// <summary>
	/// 接受绑定选择返回数据.
	/// </summary>
	/// <param name='www'>
	/// Www.
	/// </param>
	private IEnumerator WaitForRequestChooseData(WWW www)
	{
		yield return www;
		if (www.error !=null )
		{
			GameDebug.Log(" WaitForRequestChooseData error ..." + www.error);
		}
		else{
		    GameDebug.Log(" WaitForRequestChooseData succeed...."+ www.text);
			
			if( www.isDone){
				// Any reply other than "sucess" is reported as a failure.
				if(www.text == "sucess"){
					GameMessage.ShowMessage("BIND SUCCESS");
					UnityDBCS.GetInstance().m_player.FirstBindFB = true;
					UnityDBCS.GetInstance().OnSavePlayerTable();
					this.m_eChannelNow = TChannel.TC_FACEBOOK;
					PlatformTools.GetIns().loginMyFacebook();
				}else{
					GameMessage.ShowMessage("BIND FAILED");
				}
			}
			
		}
	}
	
	
	/// <summary>
	/// 发送初始化模块数据消息.
	/// </summary>
	public void SendLoginInitModulesMsg()
	{
		// Also called through the module-load queue; its login_initModules reply both runs
		// ResponseLoginInitModulesData and moves the queue on.
		Notification notify = new Notification("login_initModules", this);
		notify["serverID"] = currServerId;
		notify["playerName"] = LoginData.Instance().PlayerName;
		notify.Send();
		
		UIManager.GetInstance().OpenConnectingUI();
	}
	
	/// <summary>
	/// 接受初始化模块数据.
	/// </summary>
	/// <param name='notify'>
	/// Notify.
	/// </param>
	private void ResponseLoginInitModulesData(Notification notify)
	{
		UIManager.GetInstance().CloseConnectingUI();
		
		Dictionary<string, object> jd = notify.Content as Dictionary<string, object>;
		
		LoginData.Instance().SetUniqueKey(jd);
		
		Dictionary<string, object> walletDic = jd["wallet"] as Dictionary<string, object>;
		
		//初始化模块数据
		InitModuleData(jd);
		
	}

	
	
	/// <summary>
	/// 显示游戏信息结束，发送登陆服务器
	/// </summary>
	private void CountDownTime(Notification notify)
	{
		// The end of the countdown starts the resource update step.
		SetLoginStep(EnumLoginModuleStep.UPDATERES);
	}
	
	
	
	/// <summary>
	/// 发送完成新手引导消息
	/// </summary>
	public void SendCompleteNewPlayerGameLevelMsg(){
		// The reply handler sets NewPlayer to 0, so a later CUTANIMATION step goes straight to
		// GOINGAME.
		Notification notify = new Notification("completeNewPlayerGameLevel", this);
		notify.Send();
	}
	
	/// <summary>
	/// 接受完成新手引导消息
	/// </summary>
	public void ResponseCompleteNewPlayerGameLevelData(Notification notify){
		NewPlayer = 0;
	}
	
	
	/// <summary>
	/// 初始化模块数据
	/// </summary>
	/// <param name='jd'>
	/// Jd.
	/// </param>
	private void InitModuleData(Dictionary<string, object> jd)
	{
	}
	
    #region 保存和取得账号
    /// <summary>
    /// The name is stored as given; the password becomes a PBKDF2-SHA256 hash (10000 rounds, salt
    /// "BlackJack:" plus the name, 32 bytes) encoded as 44 base64 characters, so
    /// GetUserAccount("pwd") returns that hash, and changing the salt, rounds or length makes new
    /// values differ from old ones.
    /// </summary>
    public void SaveUserAccount(string name, string pwd)
    {
        PlayerPrefs.SetString("name", name);
        // Only a salted hash of the password is kept on the device.
        PlayerPrefs.SetString("pwd", Convert.ToBase64String(Rfc2898DeriveBytes.Pbkdf2(pwd, Encoding.UTF8.GetBytes("BlackJack:" + name), 10000, HashAlgorithmName.SHA256, 32)));
    }

    /// <summary>
    /// Returns the saved value, or an empty string when the key was never set.
    /// </summary>
    public string GetUserAccount(string key)
    {
        return PlayerPrefs.GetString(key);
    }
    #endregion

    /// <summary>
    /// Counts ASCII letters and digits as 1 and every other character as 2, so "ab1中!" gives
    /// 1+1+1+2+2 = 7; a null string throws.
    /// </summary>
    public static int GetStrLength(string str)
    {
        int nLength = 0;
        char[] cs = str.ToCharArray();
        for (int i = 0; i < cs.Length; ++i)
        {
            if (('0' <= cs[i] && cs[i] <= '9') ||
                ('a' <= cs[i] && cs[i] <= 'z') ||
                ('A' <= cs[i] && cs[i] <= 'Z'))
                ++nLength;
            else
                nLength += 2;
        }

        return nLength;
    }
	
	public void cbRevcPlayerInfo( Net.Message msg ){
		System.IO.MemoryStream ms = new System.IO.MemoryStream( msg.ReadBytes() );

		// The message bytes are read as a MsgPlayerInfo through Game.Serial.
		MsgPlayerInfo msgPlayerInfo = Game.Serial.Deserialize(ms, null, typeof(MsgPlayerInfo)) as MsgPlayerInfo;
		
		// Name, money as a long and level as an int are copied into GameState before LoginScene
		// loads.
		Game.Instance.GameState["roleName"] = msgPlayerInfo.name;
		Game.Instance.GameState["roleMoney"] = Convert.ToInt64(msgPlayerInfo.money);
		Game.Instance.GameState["roleLevel"] = Convert.ToInt32(msgPlayerInfo.level);
		Application.LoadLevel("LoginScene");
		
	}
	//登录超时
	public void SetTimeOutLoginAgain()
	{
		PlayerDataModule pdm = ModuleManager.Instance.GetModule<PlayerDataModule>();
		// Nothing is scheduled without a player data module or once a login has already happened.
		if(pdm == null){
			return;
		}
		if(pdm.isAlreadyLogin){
			return;
		}
		
			
	    // "01/01/1970" reads as 1 January whether the culture puts the month or the day first.
	    DateTime epoch = System.DateTime.Parse("01/01/1970");
	    // The deadline is 12 seconds after the current server time counted from the epoch; a
	    // server time of 1000 gives epoch plus 1012 seconds.
	    DateTime deadline = epoch.AddSeconds(Game.Instance.GetCurrentServerTime()+12);
        pdm.AddTimeCountdown(deadline,FBAutoLoginAgain);
		
	}
	
	public void SetTimeOutReLoginLoginAgain()
	{
		PlayerDataModule pdm = ModuleManager.Instance.GetModule<PlayerDataModule>();
		if(pdm == null){
			return;
		}
		// Mirrors SetTimeOutLoginAgain but checks isNeedReLogin instead.
		if(pdm.isNeedReLogin){
			return;
		}
		
			
	    DateTime epoch = System.DateTime.Parse("01/01/1970");
	    DateTime deadline = epoch.AddSeconds(Game.Instance.GetCurrentServerTime()+12);
        pdm.AddTimeCountdown(deadline,FBAutoReLoginLoginAgain);
		
	}
	
	private void FBAutoReLoginLoginAgain(BaseObject obj){
		LoginModule loginModule = ModuleManager.Instance.GetModule<LoginModule>();
		PlayerDataModule pdm = ModuleManager.Instance.GetModule<PlayerDataModule>();
		// The loop stops once isNeedReLogin is set.
		if(pdm.isNeedReLogin){
			return;
		}
		string fbID = UnityDBCS.GetInstance().m_login.FBID;
		// With no saved FB id the retry logs in as a guest under TC_TEST.
		if(string.IsNullOrEmpty(fbID)){
			loginModule.ChannelNow = TChannel.TC_TEST;
			PlatformTools.GetIns().loginMyGuest();
		}else{
			loginModule.ChannelNow = TChannel.TC_FACEBOOK;
			PlatformTools.GetIns().loginMyFacebook();
		}
		//作为非第一次登录循环执行自动登录
		
		SetTimeOutReLoginLoginAgain();
	}
	
	
	private void FBAutoLoginAgain(BaseObject obj){
		PlayerDataModule pdm = ModuleManager.Instance.GetModule<PlayerDataModule>();
		// Checked again at the deadline because a login may have finished in the meantime.
		if(pdm.isAlreadyLogin){
			return;
		}
		GameDebug.Log(" login again ...");
		if(m_bLoginOK){
			return;
		}
		// Sent once only; this path does not schedule another retry.
		Notification notify = new Notification(CHECK_FACEBOOK_AUTO_LOGIN, this);
		notify.Send();
	}
}
