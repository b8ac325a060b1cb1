/*
 * Drives the loading screen shown while a scene is switched. Load subscribes to two messages,
 * picks a random tip, asks ResourcesManager to load the "HeroAssetBundles" list, then starts
 * AsyncLoadedNextScene and keeps this object alive across the level change. That coroutine loads
 * the scene file, fills the bar and raises LoadCompleted. The later "GAMESCENE_CHANGECOMPLETE"
 * message runs AsyncCloseUI, which destroys the screen, and OnRelease removes both subscriptions.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// 加载系统UI.
/// </summary>
public class LoadingUI : BaseUI, ILoaded
{
    public UILabel Lbl_ResourceNum;
    public UILabel Lbl_ResourceNum2;
    public UISlider m_LoadingSlider;
    public UILabel Lbl_Info;
    public UITexture BGTexture;
    public Texture[] BGList;
    private bool isWaiting;
    private int loadStep;
    private SceneData currentSceneData;

    private List<string> resourceList;

    public event System.EventHandler<System.EventArgs> LoadCompleted;

    public void Load(SceneData data)
    {
        //注册角色换场景完成的消息
        MessageController.Instance.AddNotification("GAMESCENE_CHANGECOMPLETE", ChangeScene);
        MessageController.Instance.AddNotification("RESOURCEMANAGE_LOADCOMPLETE_ALL", StartLoadScene);

        resourceList = new List<string>();
        currentSceneData = data;

        RandomText();

        LoadResource();

        //角色加载及动画完成之前一直等待
        isWaiting = true;

        // The coroutine runs on Game.Instance rather than on this component. DontDestroyOnLoad
        // below stops the level load from destroying this screen while it is still showing.
        Game.Instance.StartCoroutine(AsyncLoadedNextScene(this));

        DontDestroyOnLoad(this.gameObject);
    }

    /// <summary>
    /// changes the scene.
    /// </summary>
    /// <param name="notify">Notify.</param>
    private void ChangeScene(Notification notify)
    {
        StartCoroutine(AsyncCloseUI());
    }

    /// <summary>
    /// 释放界面.
    /// </summary>
    protected override void OnRelease()
    {
        MessageController.Instance.RemoveNotification("GAMESCENE_CHANGECOMPLETE", ChangeScene);
        MessageController.Instance.RemoveNotification("RESOURCEMANAGE_LOADCOMPLETE_ALL", StartLoadScene);
        base.OnRelease();
    }

    private void LoadResource()
    {

        resourceList.Add("HeroAssetBundles");

        ResourcesManager.Instance.LoadResources(resourceList);
    }

    private void StartLoadScene(Notification notify)
    {
    }

    /// <summary>
    /// Asyncs the loaded next scene.
    /// </summary>
    /// <returns>The loaded next scene.</returns>
    /// <param name="loadUI">Load user inter.</param>
    private IEnumerator AsyncLoadedNextScene(LoadingUI loadUI)
    {
        // The level switch takes effect only after the current frame, so the yields let frames
        // pass before the bar is forced to full and listeners are told.
        Application.LoadLevel(currentSceneData.FileName);

        yield return null;

        SetLoadingStep(1.0f);

        yield return null;

        if (LoadCompleted != null)
        {
            // Listeners receive the scene data as the sender and null event arguments.
            LoadCompleted(currentSceneData, null);
        }

    }

    /// <summary>
    /// Asyncs the close UI.
    /// </summary>
    /// <returns>The close UI.</returns>
    private IEnumerator AsyncCloseUI()
    {
        isWaiting = false;

        // The bar is set to full before the one-frame wait, so the last frame shows 100% before
        // the object is destroyed.
        SetLoadingStep(1.0f);

        yield return null;

        Destroy(this.gameObject);

        yield return null;
    }

    /// <summary>
    /// 遍历更新.
    /// </summary>
    private void Update()
    {
        if (ResourcesManager.Instance.LoadResourcesWWW != null)
        {
            Game.Instance.Print(ResourcesManager.Instance.ResourceName + ":" + ResourcesManager.Instance.LoadResourcesWWW.progress);
            // Shows the current download as a whole percent. For example, progress 0.456 becomes
            // "45%" because the cast to int truncates.
            Lbl_ResourceNum2.text = ResourcesManager.Instance.ResourceName + ":" + ((int)(ResourcesManager.Instance.LoadResourcesWWW.progress * 100)) + "%";
        }
        LoadingUpdate();
    }

    private void LoadingUpdate()
    {
        if (isWaiting)
        {
            return;
        }
    }

    /// <summary>
    /// 设置加载进度条步数.
    /// </summary>
    /// <param name="step">Step.</param>
    public void SetLoadingStep(float step)
    {
        if (m_LoadingSlider != null)
        {
            m_LoadingSlider.sliderValue = step;
            // The label shows the slider value times 100, so step 1.0 reads "100%". Nothing is set
            // when no slider is assigned.
            Lbl_ResourceNum.text = m_LoadingSlider.sliderValue * 100 + "%";
        }
    }

    public override EnumUIType GetUIType()
    {
        return EnumUIType.loading;
    }

    /// <summary>
    /// 随机文本.
    /// </summary>
    private void RandomText()
    {
        // Random.Range with integers excludes its upper bound, so the tip id lies between 10200
        // and 10398 and the key looks like "Key_10250".
        int t_tempTextID = Random.Range(10200, 10399);
        Lbl_Info.text = Game.Instance.LanguageMgr.Get("Key_" + t_tempTextID.ToString());
    }
}
