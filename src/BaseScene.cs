/*
 * Defines the scene layer: BaseScene is the base class for the scenes here, and LoginScene,
 * MainGameScene and LoadingScene specialize it. InstanceObject is the MonoBehaviour that, on
 * Start, asks Game to create the scene for the pending scene file, makes it current and loads it.
 * BaseScene broadcasts a change-complete notification from OnLoad. It opens and closes a
 * configured set of UI panels when its state reaches a chosen value, and on release drops its
 * SceneData and unloads unused assets. BaseLoadObject and the load queue run load steps one at a
 * time while mapping progress onto the upper half of a bar, and SceneData carries a scene's file
 * name, type and parameter.
 */
using UnityEngine;
using System;
using System.Collections;
using System.Collections.Generic;

/// <summary>
/// 场景脚本基础类
/// </summary>
public class BaseScene : BaseObject, IScene, IUpdate
{
    /// <summary>
    /// Backing field for both CurrentSceneName and FileName; InstanceObject assigns it after
    /// creating the scene.
    /// </summary>
    string fileName = string.Empty;
    /// <summary>
    /// State at which OnStateChange runs OpenAndCloseUI; it stays Initial until SetOpenAndCloseUI
    /// replaces it.
    /// </summary>
    EnumObjectState OpenUISceneState = EnumObjectState.Initial;

    /// <summary>
    /// Total number of load steps, used as the denominator of the progress value in
    /// LoadDataInQueue.
    /// </summary>
    int mMaxLoadStep = 0;
    //加载步骤
    public int Default_CullingMask = 0;
    /// <summary>
    /// Pending load steps, consumed first-in first-out, one per LoadDataInQueue call.
    /// </summary>
    Queue<BaseLoadObject> mLoadDataQueue = new Queue<BaseLoadObject>();

    public BaseScene()
    {
    }
    #region Property

    public string CurrentSceneName
    {
        get
        {
            return fileName;
        }
    }
    #endregion

    #region 初始化/释放操作
    protected override void OnLoad()
    {
        base.OnLoad();
        // Sent after the base load with this scene as the sender, so subclasses that call
        // base.OnLoad last have finished their own setup before listeners hear of the change.
        MessageController.Instance.SendNotification("GAMESCENE_CHANGECOMPLETE", this, null, false);
    }

    EnumUIType SceneInitUI;
    EnumUIType[] SceneCloseUI;
    int[] UIParams;
    /// <summary>
    /// Only stores the configuration; nothing opens until the scene's state changes to uiState.
    /// </summary>
    public void SetOpenAndCloseUI(EnumObjectState uiState, EnumUIType uiTypes, EnumUIType[] uiCloseTypes, params int[] uiParams)
    {
        
        SceneInitUI = uiTypes;
        SceneCloseUI = uiCloseTypes;
        UIParams = uiParams;
        OpenUISceneState = uiState;
        
    }
    public void OpenAndCloseUI()
    {

        // Copies each int into an object array, which is what OpenUI is passed; with no params the
        // array is empty.
        object[] uiparms = new object[UIParams.Length];
        
        for (int i = 0; i < uiparms.Length;i++ )
        {
            uiparms[i] = UIParams[i];
        }
        // The init panel opens before the close list is processed.
        UIManager.GetInstance().OpenUI(SceneInitUI, uiparms);
        // A null close list means no panel is closed.
        if (SceneCloseUI != null)
        {
            for (int i = 0;i < SceneCloseUI.Length;i++ )
            {
                EnumUIType closeType = SceneCloseUI[i];
                UIManager.GetInstance().CloseUI(closeType);
            }
        }
    }

    protected override void OnStateChange(EnumObjectState newState, EnumObjectState oldState)
    {
        // Only an exact match on the new state triggers the UI switch; with the default Initial, a
        // change into Initial triggers it.
        if (newState == OpenUISceneState)
        {
            OpenAndCloseUI();
        }
    }

    public virtual void OnUpdate(float ElapsedSeconds)
    {
        // Scenes in the None state skip update work; subclasses here call this after their own
        // logic.
        if (State == EnumObjectState.None)
        {
            return;
        }
    }


    public string FileName
    {
        get { return fileName; }
        set { fileName = value; }
    }

    public EnumUpdateOrder Order
    {
        // Scenes always report the First update slot.
        get { return EnumUpdateOrder.First; }
    }
    /// <summary>
    /// 释放
    /// </summary>
    protected override void OnRelease()
    {
        // Scene data is released and cleared first, so the asset unload and collection below run
        // after this scene has dropped its reference to it.
        if(m_pSceneData != null)
        {
            m_pSceneData.Release();
            m_pSceneData = null;
        }

        Resources.UnloadUnusedAssets();
        GC.Collect();

        base.OnRelease();
    }

    //场景加载完成后做事情（各场景重载函数）
    protected virtual void OnLoadSceneFinish()
    {
    }

    #region  用于加载进度条的加载
    protected List<GameObject> Prefabs;
    #endregion

    protected void AddLoadDataInQueue(BaseLoadObject obj)
    {
        // Appends a step; it runs only when LoadDataInQueue later dequeues it.
        this.mLoadDataQueue.Enqueue(obj);
    }

    private void LoadDataInQueue()
    {
        // Runs one step per call; when the queue is empty, OnLoadSceneFinish is called instead, on
        // every call made while it stays empty.
        if (this.mLoadDataQueue != null && this.mLoadDataQueue.Count > 0)
        {
            BaseLoadObject obj = this.mLoadDataQueue.Dequeue();
            obj.Start();
            // Maps completed steps onto 0.5 to 1.0: with mMaxLoadStep 4 and 3 steps left after the
            // dequeue, 0.5 + 1/4/2 = 0.625; the last step gives 1.0.
            float progress = 0.5f + (float)(this.mMaxLoadStep - this.mLoadDataQueue.Count) / (float)this.mMaxLoadStep / 2;
            Game.Instance.Print("setp :  {0}", progress);
        }
        else
        {
            this.OnLoadSceneFinish();
        }
    }
    #endregion

    #region 异步加载法切换场景
    /// <summary>
    /// Scene configuration that OnRelease releases and sets to null.
    /// </summary>
    public SceneData m_pSceneData;
    public System.Collections.Generic.IEnumerator<AsyncOperation> AsyncLoadOtherScene(string name)
    {
        // Starts Unity's asynchronous level load; when run as a coroutine, the yield suspends
        // until the operation completes.
        AsyncOperation async_operation = Application.LoadLevelAsync(name);
        yield return async_operation;

        // Load runs only after the new level has finished loading.
        Load();
    }
    #endregion

}


/// <summary>
/// One unit of load work: Start runs OnLoad, and reaching the Ready state fires mLoadDataCompleted.
/// </summary>
public class BaseLoadObject
{
    protected EnumObjectState mState;
    public event EventHandler<ExtEventArgs> mLoadDataCompleted;

    public BaseLoadObject()
    {
        this.mState = EnumObjectState.Initial;
    }

    public EnumObjectState State//载入状态
    {
        get
        {
            return this.mState;
        }
        protected set
        {
            this.mState = value;

            // Only setting the state to Ready raises the event, and only if handlers are
            // subscribed at that moment.
            if (this.mState == EnumObjectState.Ready)
            {
                if (this.mLoadDataCompleted != null)
                {
                    // Handlers receive null as their event arguments.
                    this.mLoadDataCompleted(this, null);
                    // Subtracting the delegate from itself removes every subscribed handler, so
                    // each subscriber is notified once and must subscribe again for another load.
                    this.mLoadDataCompleted -= this.mLoadDataCompleted;
                }
            }
        }
    }

    /// <summary>
    /// 开始载入数据
    /// </summary>
    public void Start()
    {
        this.LoadDataStart();
    }

    private void LoadDataStart()
    {
        this.OnLoad();
    }

    protected virtual void OnLoad()
    {
        // The default load finishes immediately; an override that loads asynchronously must set
        // State to Ready itself when done, or the event never fires.
        this.State = EnumObjectState.Ready;
    }
}
/// <summary>
/// Scene bootstrap component: on Start it creates and loads the scene for Game's pending scene
/// file.
/// </summary>
public class InstanceObject : MonoBehaviour
{
    // Use this for initialization
    void Start()
    {
        // Without a Game instance, no scene is created.
        if (Game.Instance == null)
            return;
        DateTime begin_time = DateTime.UtcNow;
        BaseScene scene = Game.Instance.CreateSceneInstance(Game.Instance.LoadingSceneFile);
        Game.Instance.CurScene = scene;
        // Load runs before FileName is assigned on the next line, so code in OnLoad sees whatever
        // file name CreateSceneInstance left.
        scene.Load();
        scene.FileName = Game.Instance.LoadingSceneFile.FileName;
        // Registers this component with Game as the scene's object.
        Game.Instance.m_SceneObject = this;

        Camera camera = Camera.main;
        // The culling mask is copied only when a main camera exists; otherwise Default_CullingMask
        // keeps its previous value.
        if (camera != null) Game.Instance.CurScene.Default_CullingMask = camera.cullingMask;

        TimeSpan loadtime = DateTime.UtcNow - begin_time;
    }
    void ChangeDistance(Vector2 distance)
    {
        // distance.x becomes the fog start and distance.y the fog end.
        RenderSettings.fogStartDistance = distance.x;
        RenderSettings.fogEndDistance = distance.y;
    }
    void ChangeRenderColor(Vector3 v)
    {
        // Only the RGB channels change; the current fog alpha is kept.
        RenderSettings.fogColor = new Color(v.x, v.y, v.z,RenderSettings.fogColor.a);
    }
}
/// <summary>
/// OnLoad, OnRelease and OnUpdate are overridden with empty bodies, so the base change-complete
/// notification, asset unloading and None-state check do not run for this scene; the constructor
/// ignores scenePath.
/// </summary>
public class LoadingScene : BaseScene
{
    string path;


    public LoadingScene(string scenePath)
    {
    }

    protected override void OnLoad()
    {

    }

    protected override void OnRelease()
    {
    }

    void ReleaseScene()
    {
    }

    void LoadResource()
    {
    }

    void StartLoadScene(Notification notify)
    {
    }

    void CreateScene()
    {
    }

    List<string> resourceList;
    string resourceName;

    public override void OnUpdate(float ElapsedSeconds)
    {
    }
}
public class LoginScene : BaseScene
{
    LoginModule loginModule = null;
    LoginUpdateResUI loginUpdateResUI = null;
    
    /// <summary>
    /// Gate set by LoadUpdateRes; while it is false, OnUpdate returns at once.
    /// </summary>
    bool isStartLoading = false;
    /// <summary>
    /// True while an asynchronous step is in flight; any of the four completion notifications
    /// clears it so LoadingUpdate can advance.
    /// </summary>
    bool isWaiting = false;
    UpdateConfig updateConfig;
    UpdateResources updateResources;

    

    protected override void OnLoad()
    {
        
        // Handlers are registered before base.OnLoad broadcasts the scene change, so they are in
        // place when that notification goes out.
        MessageController.Instance.AddNotification("LOGINMODULE_LOADUPDATERES", LoadUpdateRes);

        updateConfig = new UpdateConfig();
        updateResources = new UpdateResources();

        MessageController.Instance.AddNotification("LOADCONFIG_COMPLETE", LoadConfigComplete);
        MessageController.Instance.AddNotification("UPDATECONFIG_COMPLETE", UpdateConfigComplete);
        MessageController.Instance.AddNotification("UPDATERESOURCES_LOADCOMPLETE", UpdateResourcesComplete);
        MessageController.Instance.AddNotification("RESOURCESMANAGE_IMGCOMPLETE_ALL", UpdateImgComplete);

        loginModule = ModuleManager.Instance.GetModule<LoginModule>();
        // Puts the login module into its resource-update step before the scene announces itself.
        loginModule.SetLoginStep(EnumLoginModuleStep.UPDATERES);

        base.OnLoad();

        //播放开始音乐
        AudioManager.Instance.PlayGameAudio(9100001);
    }

    protected override void OnRelease()
    {
        // Removes exactly the handlers added in OnLoad, before the base release unloads assets.
        MessageController.Instance.RemoveNotification("LOGINMODULE_LOADUPDATERES", LoadUpdateRes);
        MessageController.Instance.RemoveNotification("LOADCONFIG_COMPLETE", LoadConfigComplete);
        MessageController.Instance.RemoveNotification("UPDATECONFIG_COMPLETE", UpdateConfigComplete);
        MessageController.Instance.RemoveNotification("UPDATERESOURCES_LOADCOMPLETE", UpdateResourcesComplete);
        MessageController.Instance.RemoveNotification("RESOURCESMANAGE_IMGCOMPLETE_ALL", UpdateImgComplete);


        base.OnRelease();
    }

    /// <summary>
    /// Static, so the step counter is shared by all LoginScene instances and persists across them
    /// until step 100 resets it.
    /// </summary>
    public static int loadStep = 0;
    void LoadUpdateRes(Notification notifi)
    {

        // The update UI is looked up once and then cached.
        if(loginUpdateResUI == null)
        {
            loginUpdateResUI = UIManager.GetInstance().GetUI<LoginUpdateResUI>(EnumUIType.login_UpdateResUI);
        }
        
        isStartLoading = true;
    }

    //加载配置文件完成
    void LoadConfigComplete(Notification notify)
    {
        isWaiting = false;
    }

    //更新配置文件完成
    void UpdateConfigComplete(Notification notify)
    {
        isWaiting = false;
    }

    //更新资源文件完成
    void UpdateResourcesComplete(Notification notify)
    {
        isWaiting = false;
    }

    //加载图片全部更新完成
    void UpdateImgComplete(Notification notify)
    {
        isWaiting = false;
    }


    /// <summary>
    /// 板块更新
    /// </summary>
    /// <param name="ElapsedSeconds"></param>

    public override void OnUpdate(float ElapsedSeconds)
    {
        if(isStartLoading == false)
        {
            return;
        }

        if(updateResources.loadResource != null)
        {
            // Progress from 0 to 1 is shown as a truncated whole percentage: 0.456 becomes 45,
            // giving "45%" followed by the tip text.
            loginUpdateResUI.SetTipsLabel((int)(updateResources.loadResource.progress * 100) + "%   资源热更新中 ...");
        }
        
        base.OnUpdate(ElapsedSeconds);
    }

    /// <summary>
    /// 载入板块数据
    /// </summary>
    void LoadingUpdate()
    {
        // No step advances while an earlier asynchronous step is still waiting for its completion
        // notification.
        if(isWaiting == true)
            return;

        // The counter advances once per call, and only 10, 40, 60, 70 and 100 do work, so the gaps
        // act as delays counted in calls.
        loadStep++;

        switch(loadStep)
        {
            case 10:
                {
                    //检测配置版本
                    if (GameController.IsCheckConfigUpdate == true)
                    {
                        // Waits for a completion notification from the config check.
                        isWaiting = true;
                        updateConfig.CheckConfigData();
                    }
                    else
                    {
                        // This local path sets and clears isWaiting synchronously, so the next
                        // call proceeds without waiting for a notification.
                        isWaiting = true;
                        updateConfig.CreateFile();
                        updateConfig.CopyFile();
                        isWaiting = false;
                    }
                    
                }
                break;
            case 40:
                {
                    //加载配置
                    isWaiting = true;
                    updateConfig.LoadAllConfigData();
                }
                break;
            case 60:
                //检测资源文件
                isWaiting = true;
                updateResources.CheckResourcesData();
                break;
            case 70:
                // Cleared again by UpdateImgComplete once all images are reported loaded.
                isWaiting = true;

                LoadImagData loadImg = new LoadImagData();
                loadImg.Name = "img2.png";
                // The image URL is the data server address plus the Image/ folder.
                loadImg.Url = GamePlatform.GetInstance().GetDataServerAddress() + "Image/";

                List<LoadImagData> list = new List<LoadImagData>();
                list.Add(loadImg);

                ResourcesManager.Instance.LoadImages(list);

                break;
            case 100:
                {
                    //加载成功
                    isStartLoading = false;
                    isWaiting = false;
                    // Resets the shared counter so a later run starts again from step 1.
                    loadStep = 0;
                    // Moves the login module on to its announcement step.
                    loginModule.SetLoginStep(EnumLoginModuleStep.ANNOUNCEMENT);
                }
                break;
            default:
                break;
        }
    }

}
public class MainGameScene : BaseScene
{
    public MainGameScene()
    {
    }

    public override void OnUpdate(float ElapsedSeconds)
    {
        base.OnUpdate(ElapsedSeconds);
    }


    protected override void OnLoad()
    {
        // Opens the main GUI and closes all other panels before the base broadcast.
        UIManager.GetInstance().OpenUICloseOthers(EnumUIType.MainGUI);
        

        base.OnLoad();
    }

    protected override void OnRelease()
    {
        base.OnRelease();
    }

    void PreloadAllUI()
    {
        // Preloads eight panels in a single call.
        UIManager.GetInstance().Preload(new EnumUIType[]
        {
            EnumUIType.hero,
            EnumUIType.soulkeeperUI,
            EnumUIType.guardShop,
            EnumUIType.SkillUI,
            EnumUIType.NewInstancingUI,
            EnumUIType.bag,
            EnumUIType.rankUI,
            EnumUIType.FriendsUI
        });
    }
}
/// <summary>
/// Describes a scene by file name, scene type and parameter; Load and Release delegate to virtual
/// hooks for subclasses.
/// </summary>
public class SceneData : ILoad
{
    /// <summary>
    /// 场景信息
    /// </summary>
    /// <param name="fileName">配置文件名称，一般情况就只是场景名</param>
    /// <param name="sceneType">场景类型</param>
    /// <param name="parameter">场景参数</param>
    public SceneData()
    { }
    public SceneData(string fileName, Type sceneType, object parameter)
    {
        this.FileName = fileName;
        this.SceneType = sceneType;
        this.Parameter = parameter;
    }

    public string FileName { get; set; }

    public Type SceneType { get; set; }

    public object Parameter { get; set; }

    #region ILoad 成员

    public void Load()
    {
        this.OnLoad();
    }

    /// <summary>
    /// 在载入配置时，重载这个函数
    /// </summary>
    protected virtual void OnLoad()
    {
    }

    #endregion

    #region IDispose 成员
    public void Release()
    {
        this.OnRelease();
    }

    protected virtual void OnRelease()
    {
    }
    #endregion

    #region IObject 成员

    public EnumObjectState State
    {
        // Always reports None, whatever Load or Release have done.
        get { return EnumObjectState.None; }
    }

    #endregion
}
/// <summary>
/// Mouse-orbit camera: mouse movement changes yaw x and pitch y, and every LateUpdate places the
/// camera distance units from the target along that rotation.
/// </summary>
[AddComponentMenu("Camera-Control/Mouse Orbit")]
public class OrbitCam : MonoBehaviour
{

	public Transform target;
	public float distance = 10.0f;
	
	public float xSpeed = 250.0f;
	public int yMaxLimit = 80;
	public int yMinLimit = -20;
	public float ySpeed = 120.0f;
	
	/// <summary>
	/// Yaw and pitch in degrees, seeded from the transform's rotation in Start.
	/// </summary>
	private float x = 0.0f;
	private float y = 0.0f;
	
	public static float ClampAngle(float angle,float min,float max)
	{
		// Wraps once by 360 before clamping: -370 becomes -10, which lies inside the default -20
		// to 80 range and is kept.
		if (angle < -360)
			angle += 360;
		if (angle > 360)
			angle -= 360;
		return Mathf.Clamp (angle, min, max);
	}
	
	public void LateUpdate ()
	{
		// With no target, the camera is left where it is.
		if (target) {
            // Raw axis input is scaled by speed and 0.02 to give the degrees added this frame.
            x += Input.GetAxis("Mouse X") * xSpeed * 0.02f;

            // Pitch is decreased by upward mouse movement and then clamped to yMinLimit through
            // yMaxLimit.
            y -= Input.GetAxis("Mouse Y") * ySpeed * 0.02f;
            y = ClampAngle(y, yMinLimit, yMaxLimit);
			
			Quaternion rotation = Quaternion.Euler(y, x, 0);
			// Rotating (0,0,-distance) places the camera distance units behind the target,
			// opposite the direction it faces, so it looks at the target.
			Vector3 position = rotation * new Vector3(0.0f, 0.0f, -distance) + target.position;
			
			transform.rotation = rotation;
			transform.position = position;
		}
	}
	
	public void Start ()
	{
		// Seeding from the current angles keeps the first LateUpdate from snapping the camera to
		// zero rotation.
		Vector3 angles = transform.eulerAngles;
		x = angles.y;
		y = angles.x;
			
		// Make the rigid body not change rotation
		if (rigidbody)
			rigidbody.freezeRotation = true;
	}
}
