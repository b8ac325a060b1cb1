/*
 * Acts as the single persistent Unity entry object: the first instance to wake becomes the static
 * Instance and survives level loads. OnLoad sets up the screen, audio and login module, then a
 * GameState store whose Ready change seeds default values and opens the login scene. Until State
 * is Ready, Update does nothing; after that, each frame it pumps the network manager, then every
 * registered IUpdate object in Order, then the current scene. A one-second repeating timer started
 * by InitTimeCount fires finished BaseObject countdowns. Scene changes release the current scene,
 * load the new level in a coroutine, and a frame later build the scene object, apply pending UI
 * settings and open any queued UI.
 */
using UnityEngine;
using System;
using System.Collections;
using System.Collections.Generic;
using System.Diagnostics;
using System.Linq;
using db;
using Net;
using SolnoVia;

/// <summary>
/// Contract Game fulfils: a lifecycle State, Run and Exit, and a registry of objects ticked each
/// frame.
/// </summary>
public interface IGame
{   
    EnumObjectState State { get; }
    void Run();
    void Exit();
    void RegisterUpdateObject(IUpdate obj);
    void UnRegisterUpdateObject(IUpdate obj);
};


public class Game : MonoBehaviour, IGame
{
    public const string GAMESCENE_CHANGECOMPLETE = "GAMESCENE_CHANGECOMPLETE";
    public const int m_nTestGameScene = 1001;

    //临时跳过一些功能的验证。
    public bool IsUnitTest = true;

    /// <summary>
    /// Starts as an empty BaseScene so Update and GetCurScene have a scene before any is created.
    /// CreateScene sets it to null, and it stays null until AsyncLoadScene builds the next scene.
    /// </summary>
    BaseScene m_CreatingScene = new BaseScene();
    //Loading界面变量；
    public LoadingUI m_LoadingUI = null;
    public bool m_bIsBuildingScene = false;

    //服务器时间
    public long ServerTime = 0;
    /// <summary>
    /// Local clock minus server clock as set by CalculateService; ServerOffsetSecTime is in seconds
    /// and ServerOffsetTime is that value times 1000, for use against the millisecond clock.
    /// </summary>
    public long ServerOffsetTime = 0;
    public long ServerOffsetSecTime = 0;
    /// <summary>
    /// Local time at the last CalculateService call; GetServerTime adds the time elapsed since then
    /// to ServerTime.
    /// </summary>
    private long SaveServerTime = 0;

    public GameObject m_rBoradMessageUI;
    //两个技能特效的GameObject的数组，存储资源锁用
    public GameObject[] CreateSkillEffect;


    public TextAsset[] Languages;

    private string m_sGameSceneData = string.Empty;

    private bool m_IsDefaultBattle = true;

    private int m_nGameSceneID = 0;
    //加载界面要显示的场景名
    private string LoadingSceneName;

    /// <summary>
    /// Update runs only once this reaches Ready, which GameStateChangedHandler sets.
    /// </summary>
    EnumObjectState state = EnumObjectState.Initial;

    /// <summary>
    /// Objects ticked by Update, kept sorted by RegisterUpdateObject so lower Order values update
    /// first.
    /// </summary>
    List<IUpdate> lstUpdateObjects = new List<IUpdate>();
    IGameState gamestate;
    public InstanceObject m_SceneObject = null;
    public bool m_bIsInTiroMissionState = false;


    /// <summary>
    /// BaseObjects with pending countdowns. Each holds its timers in its own TimeList, and an
    /// object leaves this list when that TimeList empties.
    /// </summary>
    private List<BaseObject> m_rTimingCountList = new List<BaseObject>();

    /// <summary>
    /// Set only by the first Game to wake; later instances never overwrite it.
    /// </summary>
    static Game g_Instance = null;
    private static ProtobufSerializer m_ser = new ProtobufSerializer();

    public BaseScene CurScene { get { return m_CreatingScene; } set { m_CreatingScene = value; } }

    public static ProtobufSerializer Serial { get { return m_ser; } }
    public AudioManager AudioManager
    {
        get { return AudioManager.Instance; }
    }

    //判断是单机模式还是联网模式， true: 联网，false:单机
    private bool mIsPVP;

    public void SetFightTypePVP(bool isPVP)
    {
        this.mIsPVP = isPVP;
    }

    public bool GetFightTypePVP()
    {
        return this.mIsPVP;
    }

    /// <summary>
    /// Order each frame: network manager first, then registered objects, then the current scene if
    /// there is one. The scene is skipped while a load has it set to null.
    /// </summary>
    void Update()
    {
        if (State != EnumObjectState.Ready)
        {
            return;
        }
        //遍历并更新每一个游戏对象

        NetManager.GetInstance().OnUpdate();
        IUpdate updateInstance = null;
        for (int i = 0; i < lstUpdateObjects.Count; i++)
        {
            updateInstance = lstUpdateObjects[i];
            updateInstance.OnUpdate(Time.deltaTime);
        }
        if (m_CreatingScene != null)
            m_CreatingScene.OnUpdate(Time.deltaTime);

    }

    /// <summary>
    /// Only the first instance runs OnLoad, but DontDestroyOnLoad is applied in either case.
    /// </summary>
    void Awake()
    {

        //防止程序重复运行
        if (g_Instance == null)
        {
            g_Instance = this;
            //游戏启动入口
            OnLoad();
        }


        DontDestroyOnLoad(this);
    }


    void OnEnable()
    {
        IsPause = false;
        IsFocus = false;
    }

    void OnApplicationQuit()
    {
        TalkingDataGA.OnEnd();
    }

    void OnApplicationPause()
    {
    }

    /// <summary>
    /// Returns early until ModuleManager can supply a LoginModule. It starts the analytics session
    /// with the login channel, and registers the account only once GameState holds a nonzero
    /// roleID; InitValue sets roleID to 0.
    /// </summary>
    void OnApplicationFocus()
    {
        // talkingdata
        LoginModule loginModule = ModuleManager.Instance.GetModule<LoginModule>();
        if (loginModule == null)
        {
            return;
        }
        TalkingDataGA.OnStart("YOUR_TALKINGDATA_APP_ID", loginModule.ChannelNow.ToString());
        long roleId = Convert.ToInt64(Game.Instance.GameState["roleID"]);
        if (0 != roleId)
        {
            TDGAAccount.SetAccount(roleId.ToString());
        }
    }

    /// <summary>
    /// Moves to Loading and reruns OnLoad, which builds a fresh GameState; State becomes Ready
    /// again only when that store reports Ready.
    /// </summary>
    public void Run()
    {
        State = EnumObjectState.Loading;
        OnLoad();
    }

    /// <summary>
    /// Setting Disabled makes Update skip all ticking from then on.
    /// </summary>
    public void Exit()
    {
        State = EnumObjectState.Disabled;
        OnRelease();
    }
	
	/// <summary>
	/// Stops the UDP and TCP client threads when this object is destroyed.
	/// </summary>
	public void OnDestroy() {		
		UdpClient.GetInstance().CloseThreads();
		TcpClient.GetInstance().CloseThreads ();
	}

    /// <summary>
    /// 注册Update对象
    /// </summary>
    /// <param name="UpdateObject"></param>
    public void RegisterUpdateObject(IUpdate UpdateObject)
    {
        if (!lstUpdateObjects.Contains(UpdateObject))
        {
            lstUpdateObjects.Add(UpdateObject);
            lstUpdateObjects.Sort((x, y) => { return (int)x.Order - (int)y.Order; });
        }
    }

    /// <summary>
    /// Removing an object that is not registered does nothing.
    /// </summary>
    public void UnRegisterUpdateObject(IUpdate UpdateObject)
    {
        if (lstUpdateObjects.Contains(UpdateObject))
        {
            lstUpdateObjects.Remove(UpdateObject);
        }
    }

    public IGameState GameState
    {
        get { return gamestate; }
        set { gamestate = value; }
    }

    /// <summary>
    /// 游戏状态发生变化
    /// </summary>
    /// <param name="sender"></param>
    /// <param name="newState"></param>
    /// <param name="oldState"></param>
    void GameStateChangedHandler(object sender, EnumObjectState newState, EnumObjectState oldState)
    {
        if (newState == EnumObjectState.Ready)
        {
            State = EnumObjectState.Ready;
            gamestate.StateChanged -= new StateChangedHandler(GameStateChangedHandler);
            InitValue();
            IntoLoginScene();
        }
    }

    /// <summary>
    /// Schedules CountdownComputing to run after one second and then every second.
    /// </summary>
    public void InitTimeCount()
    {
        InvokeRepeating("CountdownComputing", 1, 1);
    }

    /// <summary>
    /// Tracks obj for countdown processing and ignores null; the timers themselves are expected in
    /// obj.TimeList.
    /// </summary>
    public void AddTimeFinish(BaseObject obj)
    {
        if (obj == null)
        {
            return;
        }
        for (int i = 0; i < m_rTimingCountList.Count; ++i) //防一手，同个obj在obj销毁之前多重复计数.
        {
            if (obj == m_rTimingCountList[i])
                return;
        }
        m_rTimingCountList.Add(obj);
    }


    //仅移除第一个匹配的handler
    public void RemoveTimeFinish(BaseObject obj, TimeFinishHandler handler)
    {
        // Does nothing unless obj is tracked; only the first timer that IsCompare matches with
        // handler is removed.
        if (obj != null)
        {
            if (m_rTimingCountList.Contains(obj))
            {
                for (int i = 0; i < obj.TimeList.Count; ++i)
                {
                    if (obj.TimeList[i].IsCompare(handler))
                    {
                        obj.TimeList.RemoveAt(i);
                        break;
                    }
                }
                // Dropping an object whose timers are all gone keeps CountdownComputing from
                // visiting it.
                if(0 >= obj.TimeList.Count)
                    m_rTimingCountList.Remove(obj);
            }
        }
    }

    /// <summary>
    /// True only when obj is tracked and one of its timers matches handler; an untracked obj
    /// returns false even if its TimeList holds a match.
    /// </summary>
    public bool HasTimeFinish(BaseObject obj, TimeFinishHandler handler)
    {
        if (m_rTimingCountList.Contains(obj))
        {
            for (int i = 0; i < obj.TimeList.Count; ++i)
            {
                if (obj.TimeList[i].IsCompare(handler))
                    return true;
            }
        }
        return false;
    }

    /// <summary>
    /// Turns the current server time into a DateTime by adding server seconds to 1 January 1970,
    /// then fires every timer whose m_FinishTime is not after it. For example, server time 100
    /// gives 00:01:40 on that date: a timer set for 00:01:40 fires now, and one set for 00:01:41
    /// waits for a later tick.
    /// </summary>
    void CountdownComputing()
    {
		if (m_rTimingCountList.Count == 0)
			return;
        DateTime time = DateTime.Parse("01/01/1970");
        long serverSeconds = Game.Instance.GetCurrentServerTime();
        time = time.AddSeconds(serverSeconds);
		
		// Both loops run backwards so the RemoveAt and Remove calls inside them do not shift an
		// element that is still to be visited.
		for(int i = m_rTimingCountList.Count - 1; i >= 0; --i)
		{
            BaseObject obj = m_rTimingCountList[i];
			if(null != obj)
			{
                if (obj.TimeList.Count <= 0)
                {
                    continue;
                }

			    for(int j = obj.TimeList.Count - 1; j >= 0; -- j)
				{
                    CTimerData data = obj.TimeList[j];
					if(null != data)
					{
                        if (DateTime.Compare(data.m_FinishTime, time) > 0)
						    continue;
							
						// The timer is taken out before DoTimeFinish runs, so it cannot fire again
						// on a later tick.
						obj.TimeList.RemoveAt(j);
					    obj.DoTimeFinish(obj,data);
                        if(0 >= obj.TimeList.Count)
                        {
                            m_rTimingCountList.Remove(obj);
                        }
                    }
                }
            }
        }
    }

    /// <summary>
    /// Replaces the current scene with a LoginScene and loads through that scene's own
    /// AsyncLoadOtherScene coroutine rather than through CreateScene and AsyncLoadScene.
    /// </summary>
    public void IntoLoginScene()
    {
        m_CreatingScene = new LoginScene();
        Instance.StartCoroutine(m_CreatingScene.AsyncLoadOtherScene("6003001"));
    }

    /// <summary>
    /// Example: local time 1000 and server time 990 give ServerOffsetSecTime 10 and
    /// ServerOffsetTime 10000. At local time 1005, GetCurrentServerTime then returns 995.
    /// </summary>
    public void CalculateService(long ServiceTime)
    {
        ServerTime = ServiceTime;
        SaveServerTime = Utilities.getTime();
        ServerOffsetSecTime = Utilities.getTime() - ServiceTime;
        ServerOffsetTime = ServerOffsetSecTime * 1000;
    }

    /// <summary>
    /// Stored server time plus local time elapsed since CalculateService: with ServerTime 990 saved
    /// at local 1000, a call at local 1005 returns 995.
    /// </summary>
    public long GetServerTime()
    {
        long elapsed = Utilities.getTime() - SaveServerTime;
        return ServerTime + elapsed;
    }

    // 获取GMT+8时间。
    public long GetServerTimeGMT8()
    {
        // 28800 is 8 hours in seconds, added on top of the current server time.
        return Utilities.getTime() - Instance.ServerOffsetSecTime + 28800;
    }

    public long GetCurrentServerTime()
    {
        return Utilities.getTime() - Instance.ServerOffsetSecTime;
    }

    public long GetCurrentServerMillTime()
    {
        // Millisecond form, using the offset that CalculateService scaled by 1000.
        return Utilities.getMillTime() - Instance.ServerOffsetTime;
    }

    public bool IsLoading { get; private set; }

    /// <summary>
    /// Reads the most recently requested SceneData, so during a load it already names the incoming
    /// scene.
    /// </summary>
    public string CurrentSceneName { get { return loadingSceneFile.FileName; } }
    SceneData loadingSceneFile = null;
    internal SceneData LoadingSceneFile
    {
        get { return loadingSceneFile; }
        private set { loadingSceneFile = value; }
    }

    /// <summary>
    /// Builds the scene by reflection, using the public parameterless constructor of SceneType. It
    /// returns null when the data or type is missing, or when the type is not a BaseScene.
    /// </summary>
    internal BaseScene CreateSceneInstance(SceneData sceneData)
    {
        if (sceneData == null || sceneData.SceneType == null)
            return null;

        return Activator.CreateInstance(sceneData.SceneType) as BaseScene;
    }

    public void CreateScene(string fileName, Type sceneType)
    {
        CreateScene(fileName, sceneType, null);
    }

    /// <summary>
    /// Releases the current scene and destroys asset bundles, leaving CurScene null until
    /// AsyncLoadScene builds the new one. It then sets IsLoading and records the request in
    /// loadingSceneFile for that coroutine to read.
    /// </summary>
    public void CreateScene(string fileName, Type sceneType, object parameter)
    {
        if (CurScene != null)
        {
            CurScene.Release();
            CurScene = null;
            ResourcesManager.Instance.DestroyAssetBundle();
        }
        IsLoading = true;
        SceneData newScene = new SceneData();
        newScene.FileName = fileName;
        newScene.SceneType = sceneType;
        newScene.Parameter = parameter;
        loadingSceneFile = newScene;
        StartCoroutine(AsyncLoadScene());
    }

    /// <summary>
    /// Starts the level load, yields one frame, then instantiates the scene object from the
    /// recorded SceneData. Pending m_SceneUI settings are applied once and cleared before
    /// scene.Load. FileName is then copied so OpenSceneAndUI can compare against it, and
    /// HandleLoadCompleted finishes the load.
    /// </summary>
    IEnumerator AsyncLoadScene()
    {
        Application.LoadLevel(loadingSceneFile.FileName);
        yield return null;
        SceneData data = loadingSceneFile;
        BaseScene scene = Instance.CreateSceneInstance(Instance.LoadingSceneFile);
        Instance.CurScene = scene;
        if (m_SceneUI != null)
        {
            m_SceneUI(scene);
            m_SceneUI = null;
        }
        scene.Load();
        scene.FileName = Instance.LoadingSceneFile.FileName;
        HandleLoadCompleted(data, null);
    }

    /// <summary>
    /// Clears IsLoading. If CreateSceneAndOpenUI queued a UI, it opens it with the stored params
    /// and resets the queue to none, so the UI opens only once.
    /// </summary>
    void HandleLoadCompleted(object sender, EventArgs e)
    {
        SceneData data = sender as SceneData;
        data.GetType();
        IsLoading = false;
        GameDebug.Log("loading completed.");

        if (enumUI != EnumUIType.none)
        {
            UIManager.GetInstance().OpenMutexUIFromParams(true, enumUI, uiParam);
            enumUI = EnumUIType.none;
        }
    }

    /// <summary>
    /// UI queued by CreateSceneAndOpenUI to open after the next load; none means nothing is queued.
    /// </summary>
    private EnumUIType enumUI = EnumUIType.none;
    private object[] uiParam;
    /// <summary>
    /// If the requested scene is the one last requested, no load happens: the UI opens immediately,
    /// or nothing happens when ui is none. Otherwise the UI waits in enumUI and uiParam for
    /// HandleLoadCompleted. The check reads LoadingSceneFile, so CreateScene must have run at least
    /// once before this is called.
    /// </summary>
    public void CreateSceneAndOpenUI(string scene, Type sceneType, EnumUIType ui, params object[] uiParams)
    {
        enumUI = ui;
        uiParam = uiParams;

        if (Instance.LoadingSceneFile.FileName == scene)
        {
            if (enumUI == EnumUIType.none)
            {
                return;
            }
            UIManager.GetInstance().OpenUI(ui, uiParams);
            enumUI = EnumUIType.none;
            return;
        }
        
        Instance.CreateScene(scene, sceneType, null);
    }

    void LoginComplete(Notification notify)
    {
    }

    void InitEnvironment()
    {
        Application.targetFrameRate = 45;
    }

    /// <summary>
    /// Keeps the screen awake, sets the frame rate and loads audio. It then instantiates
    /// m_rBoradMessageUI as a child if it is set, and loads LoginModule. The state-change handler
    /// is attached before gamestate.Load so a Ready change raised inside Load is not missed. Last,
    /// it queries the local DB tables and stops background or effect audio when the stored login
    /// settings have them off.
    /// </summary>
    protected virtual void OnLoad()
    {
        mIsLoaded = false;
        Screen.sleepTimeout = SleepTimeout.NeverSleep;
        InitEnvironment();
        AudioManager.Load();
        if (null != m_rBoradMessageUI)
        {
            GameObject temp = Instantiate(m_rBoradMessageUI, Vector3.zero, Quaternion.identity) as GameObject;
            temp.transform.parent = this.transform;
        }
        LoadModulesData(typeof(LoginModule));
        gamestate = new GameState();
        gamestate.StateChanged += GameStateChangedHandler;
        //读取本地数据，通过GameStateChangedHandler来触发事件
        gamestate.Load();

        StartCoroutine(LoadXMLAnsyAndInit());

        db.UnityDBCS.GetInstance().QueryGooglePayTable();
        db.UnityDBCS.GetInstance().QueryLoginTable();
        if(!db.UnityDBCS.GetInstance().m_login.Sound)
           AudioManager.Instance.StopBackgroundAudio();
        if(!db.UnityDBCS.GetInstance().m_login.EffectSound)
           AudioManager.Instance.StopEffectAudio();
    }

    /// <summary>
    /// Marks loading done and yields one frame.
    /// </summary>
    IEnumerator LoadXMLAnsyAndInit()
    {
        mIsLoaded = true;
        yield return null;
    }

    //这里是倒计时结束处理函数
    private void TimeFinish(BaseObject obj)
    {
    }

    /// <summary>
    /// Creates and loads each module type in the listed order, LanguageModule first, then sends a
    /// LoadOK notification once every Load call has returned.
    /// </summary>
    public void InitAllModulesData()
    {
        LoadModulesData(typeof(LanguageModule));

        LoadModulesData(typeof(CoolDownTimeModule));
        LoadModulesData(typeof(reward));
        LoadModulesData(typeof(MailModule));
        LoadModulesData(typeof(FriendModule));
        LoadModulesData(typeof(PlayerData));
        LoadModulesData(typeof(AnnouncementModule));
        LoadModulesData(typeof(LoginRobNoticeModules));
        LoadModulesData(typeof(InstanceModule));
        LoadModulesData(typeof(MessageModule));
        LoadModulesData(typeof(FortuneModule));
        LoadModulesData(typeof(CasinoVIPModule));
        LoadModulesData(typeof(PlayerDataModule));
        LoadModulesData(typeof(RankModule));
        LoadModulesData(typeof(ShareModule));
        LoadModulesData(typeof(StoreModule));
        LoadModulesData(typeof(BlackJackModule));
        LoadModulesData(typeof(ChallengeModule));
        LoadModulesData(typeof(HandleCommonError));
        LoadModulesData(typeof(MtDebugModule));
        LoadModulesData(typeof(ChatModule));
        LoadModulesData(typeof(MtDebugModule));
        Notification loadOkNotify = new Notification("LoadOK", this, null);
        loadOkNotify.Send(true, true, null);
    }

    /// <summary>
    /// Game does not keep the created object; later lookups such as LanguageMgr go through
    /// ModuleManager instead.
    /// </summary>
    private void LoadModulesData(Type type)
    {
        //反射方式
        BaseObject obj = Activator.CreateInstance(type) as BaseObject;
        obj.Load();
    }

    protected virtual void OnRelease()
    {
    }

    /// <summary>
    /// Only Game and its subclasses can set this; within Game that happens in Run, Exit and
    /// GameStateChangedHandler.
    /// </summary>
    public EnumObjectState State
    {
        get { return state; }
        protected set
        {
            state = value;
        }
    }

    public void Print(string content)
    {
        print(content);
    }
    public void Print(string format, params object[] arg)
    {
        print(string.Format(format, arg));
    }

    public BaseScene GetCurScene()
    {
        return m_CreatingScene;
    }

    // UI settings for the scene AsyncLoadScene builds next.
    Action<BaseScene> m_SceneUI;

    public void OpenSceneAndUI(string path, Type sceneType, bool isShowLoading, EnumObjectState state, EnumUIType uiTypes, EnumUIType[] uiCloseTypes, params int[] uiParams)
    {
        // CreateScene sets the current scene to null and builds the new one a frame later, so on a
        // scene change AsyncLoadScene hands it the UI settings.
        if (m_CreatingScene == null || m_CreatingScene.FileName != path)
        {
            CreateScene(path, sceneType, null);
            // CreateScene returns before this delegate is assigned, but AsyncLoadScene reads it
            // only after its one-frame yield, so the settings are in place in time.
            m_SceneUI = delegate(BaseScene scene) { scene.SetOpenAndCloseUI(state, uiTypes, uiCloseTypes, uiParams); };
        }
        else
        {
            if (m_CreatingScene != null)
            {
                // The scene is unchanged, so settings are applied and the open/close happens at
                // once.
                m_CreatingScene.SetOpenAndCloseUI(state, uiTypes, uiCloseTypes, uiParams);
                m_CreatingScene.OpenAndCloseUI();
            }
        }
    }
    public void DeleteCurScene()
    {
        UnityEngine.Debug.Log("DeleteCurScene");
    }

    public int GameSceneID
    {            
        get { return m_nGameSceneID; }
        set{ m_nGameSceneID = value; }
    }

    public string GameSceneData
    {
        get { return m_sGameSceneData; }
      
        set{ m_sGameSceneData = value; }
    }

    public bool DefaultBattle 
    {  
        get { return m_IsDefaultBattle; }
        set{ m_IsDefaultBattle = value; }
    }

    /// <summary>
    /// Seeds GameState with startup defaults, each set raising an Add or Update change. A key
    /// written twice keeps the later value: PreCurRoomNum ends at 3, and "1010001" ends as a ulong
    /// 0.
    /// </summary>
    private void InitValue()
    {
        long now = Utilities.getTime();
        GameState["2001013"] = 1024;    //最高金额
        GameState["2001014"] = 50;		//最低金额 最小下注额
        GameState["2001015"] = 50;		//拉动条速度
        GameState["2001016"] = 1;		//最小投注额度
        GameState["2001017"] = 3;		//投注额度个数
        GameState["PreCurPopulation"] = 0;
        GameState["2001007"] = 100;		//init gold
        GameState["PreCurRoomNum"] = 2;
        GameState["2001008"] = 10;		//init elixir
        GameState["1001045"] = 0;		//start time
        GameState["GoldResultedLastTime"] = now;	//gold resulted time
        GameState["ElixirResultedLastTime"] = now;//elixir resulted time
        GameState["PreCost"] = 0;
        GameState["CurLook"] = 1;
        Instance.GameState["1010001"] = 1010001;
        Instance.GameState["PreCurPopulation"] = 0;
        Instance.GameState["PreCurRoomNum"] = 3;
        Instance.GameState["CurTiroMissionID"] = 0;
        ulong ConstNum = 0;
        Instance.GameState["1010001"] = ConstNum;
        

        Instance.GameState["192.168.1.199"] = "192.168.1.188";
        Instance.GameState["9703"] = "9703";
        Instance.GameState["roleID"] = 0;
        Instance.GameState["accountID"] = 0;
        Instance.GameState["roleName"] = "afdb";
        Instance.GameState["roleLevel"] = 0;
        Instance.GameState["roleMoney"] = 0;
        Instance.GameState["roleVipExp"] = 0;
        Instance.GameState["roleChannle"] = 0;
        Instance.GameState["rewardtime"] = 0;

        Instance.GameState["LastFortuneCoin"] = 0;
        Instance.GameState["LastFortuneRate"] = 0;
        Instance.GameState["LastFortuneTime"] = 0;
        Instance.GameState["LastRateTime"] = 0;
        Instance.GameState["FortuneRefreshTime"] = 0;
        Instance.GameState["FortuneRateCost"] = 0;

        Instance.GameState["Friends"] = new List<object>();
        Instance.GameState["Profile"] = new Dictionary<string, string>();
        Instance.GameState["FriendImages"] = new Dictionary<string, UnityEngine.Texture>();
        Instance.GameState["UserTexture"] = null;

        // 大发来源广告请求次数
        Instance.GameState["ADCount"] = 0;
        Instance.GameState["ADTime"] = 0;
    }

    /// <summary>
    /// Fetched from ModuleManager on every access, not cached.
    /// </summary>
    public LanguageModule LanguageMgr
    {
        get
        {
            return ModuleManager.Instance.GetModule<LanguageModule>();
        }
    }

    /// <summary>
    /// Null until the first Game's Awake runs.
    /// </summary>
    public static Game Instance
    {
        get
        {
            return g_Instance;
        }
    }



    private bool IsPause;
    private bool IsFocus;

    private bool mIsLoaded;

    // 有纹理图
    public static void FriendPictureCallback(Texture texture)
    {
    }

    /// <summary>
    /// Waits for the download to finish, passes id and usrID through unchanged to the callback, and
    /// disposes the WWW afterwards.
    /// </summary>
    IEnumerator LoadPictureEnumerator(string url,LoadPictureCallback callback,ulong id,string usrID)
    {


        WWW www = new WWW(url);
        yield return www;

        // A failed download hands on no texture.
        callback(www.error == null ? www.texture : null, id, usrID);
        www.Dispose();

    }
    
    /// <summary>
    /// Two steps: an FB.API GET on url returns text from which FaceBookUtil extracts the picture
    /// URL, and LoadPictureEnumerator then downloads that URL. On an API error the error is logged
    /// and the callback is never invoked. Exceptions thrown while issuing the request are caught
    /// and dropped.
    /// </summary>
    public void LoadPictureAPI(string url, LoadPictureCallback callback,ulong id,string usrID)
    {
        try
        {
            FB.API(
                url,
                Facebook.HttpMethod.GET,
                delegate(FBResult result) // 向服务器url请求图片
                {
                    if (result.Error != null)
                    {
                        FaceBookUtil.LogError(result.Error);
                        return;
                    }

                    string pictureUrl = FaceBookUtil.DeserializePictureURLString(result.Text); // 有url

                    StartCoroutine(LoadPictureEnumerator(pictureUrl,callback,id,usrID));
                    
                }
           );
        }
        catch (Exception)
        {

        }
        
    }
}
