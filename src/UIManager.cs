/*
 * Keeps one manager that opens, tracks and closes UI prefabs keyed by EnumUIType, along with 3D
 * models hung under UI widgets, a single message box and button handler helpers. OpenUI skips
 * types already in mAllUIDict, pushes a UIData with the prefab path from getPathFromType onto
 * paths, and starts AyncCallback on Game.Instance, which pops, instantiates, initialises and
 * registers each prefab. CloseUI destroys the type's 3D views, then either lets BaseUI.Release run
 * and removes the entry when StateChanged reports Closing, or removes and destroys it at once.
 * Every open and close through OpenUI and CloseUI sends a Notification named by
 * UIMANAGE_OPENUIANDCLOSEUI_MSG.
 */
using System.Collections;
using System.Collections.Generic;
using System;
using UnityEngine;
using Object = UnityEngine.Object;

/// <summary>
/// Not a MonoBehaviour: its coroutine runs on Game.Instance, and objects are created and destroyed
/// through the static UnityEngine.Object calls, so the manager lives as long as the static sManager
/// reference holds it.
/// </summary>
public class UIManager
{
    #region  字段

    /// <summary>
    /// Created on the first GetInstance call and never replaced; the constructor is private, so
    /// this is the only instance.
    /// </summary>
    private static UIManager sManager = null;

    /// <summary>
    /// Pending opens. OpenUI pushes here and AyncCallback pops until the stack is empty, so entries
    /// last only between those two steps; being a stack, the last type pushed is instantiated
    /// first.
    /// </summary>
    private Stack<UIData> paths;
    /// <summary>
    /// Every UI instance this manager created, by type. An entry is added when the prefab is
    /// instantiated and stays until CloseUI, CloseHandler, CloseAllUI or CloseGameUI removes it;
    /// while it is present, OpenUI refuses to open that type again.
    /// </summary>
    private Dictionary<EnumUIType, GameObject> mAllUIDict;                  // ui界面
    /// <summary>
    /// Types opened through OpenMutexUI, kept so CloseMutexUI can close them as a group; a type
    /// appears at most once because OpenMutexUI checks Contains before adding it.
    /// </summary>
    private List<EnumUIType> mMutexUIList;                                  // 互斥ui列表
    /// <summary>
    /// The one message box currently shown; null means no box. Opening another box destroys this
    /// one first.
    /// </summary>
    private GameObject mMessageBoxObject;                                   // 提示ui
    /// <summary>
    /// Multicast delegate filled by SetOKButtonFun for the current box only; CloseMessageBox
    /// empties it, so handlers never carry over to the next box.
    /// </summary>
    private OnTouchButtonHandler mOKButtonFun = null;                       // messagebox的确定函数
    /// <summary>
    /// Same life cycle as mOKButtonFun; invoked by OnClickCancelButton before the box closes.
    /// </summary>
    private OnTouchButtonHandler mCancelButtonFun = null;                   // messagebox的取消函数
    /// <summary>
    /// Single slot for the model made by Show3DViewObj. It is not stored in m_3DList, so CloseUI
    /// never destroys it; only Close3DView() without arguments or the next Show3DViewObj call does.
    /// </summary>
    private GameObject m3DViewObject;
    Vector3 position = new Vector3(0, -100, -50);
    Quaternion rotation = new Quaternion(0, 180, 0, 0);
    Vector3 scale = new Vector3(150, 150, 150);
    Color color = new Color(3, 3, 3, 3);

    /// <summary>
    /// 3D objects created for each UI type by Show3DViewList, Show3DViewListObject and ShowLeida.
    /// CloseUI and Close3DView(uiType) destroy them and empty the list while keeping the key, so
    /// later calls append to the same list.
    /// </summary>
    public Dictionary<EnumUIType, List<GameObject>> m_3DList = new Dictionary<EnumUIType, List<GameObject>>();
    /// <summary>
    /// Static color values: white with alpha 0, and fully opaque white on the next line.
    /// </summary>
    public static Color m_rTouMing = new Color(1.0f, 1.0f, 1.0f, 0.0f);
    public static Color m_rZhengChang = new Color(1.0f, 1.0f, 1.0f, 1.0f);

    /// <summary>
    /// UI打开和关闭时，抛消息 MsgManager，此消息的签名
    /// </summary>
    public static string UIMANAGE_OPENUIANDCLOSEUI_MSG = "UIMANAGE_OPENUIANDCLOSEUI_MSG";
    #endregion

    #region  构造函数


    private UIManager()
    {
        // All three collections start empty; nothing is loaded or instantiated until an open call.
        this.mAllUIDict = new Dictionary<EnumUIType, GameObject>();
        this.mMutexUIList = new List<EnumUIType>();
        this.paths = new Stack<UIData>();
    }


    #endregion

    #region  单例函数


    /// <summary>
    /// 获取UIManager的实例
    /// </summary>
    public static UIManager GetInstance()
    {
        // The first call builds the instance; every later call returns that same object, so state
        // such as mAllUIDict is shared by all callers.
        if (sManager == null)
        {
            sManager = new UIManager();
        }
        return sManager;
    }

    /// <summary>
    /// 主摄像机是否应该停止
    /// </summary>
    public bool ShouldStopMainCamera()
    {
        // Scans every open UI, not only those just opened, and answers true as soon as one BaseUI
        // has isFullScreen set. Example: with a non-full-screen bag UI and a full-screen battle UI
        // both open, the result is true whichever of them was opened last.
        bool isFullScreenUI = false;

        foreach (KeyValuePair<EnumUIType, GameObject> kv in mAllUIDict)
        {
            // Unity's overloaded == makes a destroyed GameObject compare equal to null, so UIs
            // destroyed but still listed in mAllUIDict are skipped here.
            if (kv.Value == null)
            {
                continue;
            }

            BaseUI baseUi = kv.Value.GetComponent<BaseUI>();
            // A UI whose root carries no BaseUI can never count as full screen.
            if (baseUi == null)
            {
                continue;
            }

            if (baseUi.isFullScreen)
            {
                isFullScreenUI = true;
                break;
            }
        }

        // False for an empty dictionary, since the loop never sets the flag.
        return isFullScreenUI;
    }
    #endregion

    #region 打开ui

    /// <summary>
    /// 预加载UI
    /// </summary>
    public void Preload(params EnumUIType[] uiTypes)
    {
        // Only resolves each type's path and hands it to ResourcesManager; nothing is instantiated
        // or recorded in mAllUIDict, so a later OpenUI still goes through the full open path. A
        // type without a case in getPathFromType is passed on as string.Empty.
        for (int i = 0; i < uiTypes.Length; i++)
        {
            ResourcesManager.Instance.PreLoadResources(getPathFromType(uiTypes[i]));
        }
    }

    /// <summary>
    /// 打开ui（支持互斥和覆盖）
    /// </summary>
    /// <param name="isCloseOthers">是否是否已打开的ui</param>
    /// <param name="uiTypes">要打开的ui类型</param>
    public void OpenMutexUI(bool isCloseOthers, params EnumUIType[] uiTypes)
    {
        // 是否关闭其他的ui
        if (isCloseOthers)
        {
            // Only the types in mMutexUIList are closed; UIs opened through plain OpenUI stay
            // open.
            this.CloseMutexUI();
        }

        // 打开ui
        for (int i = 0; i < uiTypes.Length; i++)
        {
            // Each type is opened by its own call with null parameters, so each gets its own
            // coroutine run and notification, and each UI with BaseUI receives LoadData rather
            // than SetUIWhenOpening.
            this.OpenMutexUI(uiTypes[i], null);
        }
    }

    /// <summary>
    /// 打开ui
    /// </summary>
    /// <param name="isCloseOthers">是否是否已打开的ui</param>
    /// <param name="uiType">要打开的ui类型</param>
    /// <param name="uiObjParams">直接透传给ui的参数</param>
    public void OpenMutexUIFromParams(bool isCloseOthers, EnumUIType uiType, params System.Object[] uiObjParams)
    {
        // 是否关闭其他的ui
        if (isCloseOthers)
        {
            // As in the other overload, isCloseOthers closes only the mutex group before the new
            // type is opened with the given parameters.
            this.CloseMutexUI();
        }

        // 打开ui
        this.OpenMutexUI(uiType, uiObjParams);
    }

    /// <summary>
    /// 打开ui
    /// </summary>
    /// <param name="uiType">打开ui类型</param>
    /// <param name="uiObjParams">直接透传给ui的参数</param>
    private void OpenMutexUI(EnumUIType uiType, object[] uiObjParams)
    {
        // The check is against mMutexUIList, not mAllUIDict. A type already opened by plain OpenUI
        // is not instantiated again, since OpenUI drops it, but it is still added to the list, so
        // a later CloseMutexUI closes it too. A type already in the list is ignored entirely,
        // parameters included.
        if (!this.mMutexUIList.Contains(uiType))
        {
            // 界面不存在
            this.OpenUI(false, new EnumUIType[] { uiType }, uiObjParams);
            // 放到mutex列表
            this.mMutexUIList.Add(uiType);
        }
    }

    /// <summary>
    /// 关闭互斥的UI
    /// </summary>
    public void CloseMutexUI()
    {
        // ui列表为空，不执行
        if (this.mMutexUIList.Count == 0)
        {
            return;
        }

        // 关闭ui
        foreach (EnumUIType uiType in mMutexUIList)
        {
            // CloseUI never changes mMutexUIList, so enumerating the list here is not disturbed;
            // the list is cleared once, after every close has run.
            this.CloseUI(uiType);
        }

        // 清空列表
        this.mMutexUIList.Clear();
    }

    /// <summary>
    /// Clones the model named mesh_name under gui_binding with NGUITools.AddChild, places it with
    /// the given local position, rotation and scale, and records it under uiType so CloseUI(uiType)
    /// or Close3DView(uiType) destroys it. Returns false with nothing recorded when mesh_name is
    /// null or no resource is found.
    /// </summary>
    public bool Show3DViewList(EnumUIType uiType, GameObject gui_binding, string mesh_name, Vector3 position, Quaternion rotation, Vector3 scale, Color color, string animationName, bool loop)
    {
        if (mesh_name == null) return false;
        GameObject original = (GameObject)ResourcesManager.Instance.GetResources(string.Empty, mesh_name);
        if (null == original) return false;

        GameObject view = NGUITools.AddChild(gui_binding, original);
        if (null == view)
            return false;

        // Local values, so the placement is relative to gui_binding rather than to the world.
        view.transform.localPosition = position;
        view.transform.localRotation = rotation;
        view.transform.localScale = scale;
        // This GetComponentsInChildren overload includes the root's own Transform but leaves out
        // objects that are inactive, so an inactive child keeps its original layer.
        Transform[] trans = view.GetComponentsInChildren<Transform>();
        if (trans == null)
            return false;
        for (int i = 0; i < trans.Length; i++)
        {
            // Moves every active object of the clone, and below the root itself, onto layer 8.
            trans[i].gameObject.layer = 8;
        }
        view.layer = 8;
        Renderer[] ren = view.GetComponentsInChildren<Renderer>();
        if (ren == null)
            return false;
        for (int i = 0; i < ren.Length; i++)
        {
            // Renderer.materials gives this renderer its own material instances, so the color set
            // here changes only this clone and not the shared material asset; every material slot
            // receives the same value through its "_Color" property.
            for (int j = 0; j < ren[i].materials.Length; j++)
            {
                ren[i].materials[j].SetColor("_Color", color);
            }
        }

        // The first view for a type creates its list and later views append to it, so one UI can
        // own several models at once.
        if (m_3DList.ContainsKey(uiType))
        {
            m_3DList[uiType].Add(view);
        }
        else
        {
            List<GameObject> rlist = new List<GameObject>();
            rlist.Add(view);
            m_3DList.Add(uiType, rlist);
        }

        return true;
    }
    /// <summary>
    /// Keeps at most one model in m3DViewObject. The previous model is destroyed before any check,
    /// so even a call with a null mesh_name clears the old one and returns null. The result is not
    /// tied to a UI type, unlike the list variants.
    /// </summary>
    public GameObject Show3DViewObj(GameObject gui_binding, string mesh_name, Vector3 position, Quaternion rotation, Vector3 scale, Color color, string animationName, bool loop)
    {
        Close3DView();

        if (mesh_name == null) return null;
        GameObject original = (GameObject)ResourcesManager.Instance.GetResources(string.Empty, mesh_name);
        if (null == original) return null;

        // Unlike Show3DViewList, the clone goes straight into the shared slot, and the caller
        // receives the same object that Close3DView() will later destroy.
        m3DViewObject = NGUITools.AddChild(gui_binding, original);

        if (null == m3DViewObject)
            return null;

        m3DViewObject.transform.localPosition = position;
        m3DViewObject.transform.localRotation = rotation;
        m3DViewObject.transform.localScale = scale;
        Transform[] trans = m3DViewObject.GetComponentsInChildren<Transform>();
        if (trans == null)
            return null;
        for (int i = 0; i < trans.Length; i++)
        {
            trans[i].gameObject.layer = 8;
        }
        m3DViewObject.layer = 8;
        Renderer[] ren = m3DViewObject.GetComponentsInChildren<Renderer>();
        if (ren == null)
            return null;
        for (int i = 0; i < ren.Length; i++)
        {
            for (int j = 0; j < ren[i].materials.Length; j++)
            {
                ren[i].materials[j].SetColor("_Color", color);
            }
        }
        return m3DViewObject;
    }

    /// <summary>
    /// Same steps as Show3DViewList, but returns the clone, or null on failure, instead of a bool,
    /// and takes rotation as Euler angles in degrees that are applied through Transform.Rotate.
    /// </summary>
    public GameObject Show3DViewListObject(EnumUIType uiType, GameObject gui_binding, string mesh_name, Vector3 position, Vector3 rotation, Vector3 scale, Color color, string animationName, bool loop)
    {
        if (mesh_name == null) return null;
        GameObject original = (GameObject)ResourcesManager.Instance.GetResources(string.Empty, mesh_name);
        if (null == original) return null;

        GameObject view = NGUITools.AddChild(gui_binding, original);
        if (null == view)
            return null;

        view.transform.localPosition = position;
        // Rotate turns the clone by these angles in its own local space on top of its current
        // rotation instead of assigning localRotation; for example (0, 180, 0) turns it half a
        // turn about its local up axis.
        view.transform.Rotate(rotation);
        view.transform.localScale = scale;
        Transform[] trans = view.GetComponentsInChildren<Transform>();
        if (trans == null)
            return null;
        for (int i = 0; i < trans.Length; i++)
        {
            trans[i].gameObject.layer = 8;
        }
        view.layer = 8;
        Renderer[] ren = view.GetComponentsInChildren<Renderer>();
        if (ren == null)
            return null;
        for (int i = 0; i < ren.Length; i++)
        {
            for (int j = 0; j < ren[i].materials.Length; j++)
            {
                ren[i].materials[j].SetColor("_Color", color);
            }
        }

        // Registered like Show3DViewList, so the returned object is also destroyed when its UI
        // type closes; callers should not keep using it after CloseUI.
        if (m_3DList.ContainsKey(uiType))
        {
            m_3DList[uiType].Add(view);
        }
        else
        {
            List<GameObject> rlist = new List<GameObject>();
            rlist.Add(view);
            m_3DList.Add(uiType, rlist);
        }

        return view;
    }

    /// <summary>
    /// Clones mesh_name under gui_binding, adds a PolyPlane component, then positions, rotates and
    /// layers it as Show3DViewListObject does, and records it under uiType. No material colors are
    /// set here, and mesh_name is handed to ResourcesManager as given.
    /// </summary>
    public GameObject ShowLeida(EnumUIType uiType, GameObject gui_binding, string mesh_name, Vector3 position, Vector3 rotation, Vector3 scale)
    {
        GameObject original = (GameObject)ResourcesManager.Instance.GetResources(string.Empty, mesh_name);
        if (null == original) return null;

        GameObject view = NGUITools.AddChild(gui_binding, original);
        if (null == view)
            return null;
        view.AddComponent<PolyPlane>();

        view.transform.localPosition = position;
        view.transform.Rotate(rotation);
        view.transform.localScale = scale;
        Transform[] trans = view.GetComponentsInChildren<Transform>();
        if (trans == null)
            return null;
        for (int i = 0; i < trans.Length; i++)
        {
            trans[i].gameObject.layer = 8;
        }
        view.layer = 8;

        // Because the clone joins m_3DList, closing the UI type also destroys it along with the
        // PolyPlane component it carries.
        if (m_3DList.ContainsKey(uiType))
        {
            m_3DList[uiType].Add(view);
        }
        else
        {
            List<GameObject> rlist = new List<GameObject>();
            rlist.Add(view);
            m_3DList.Add(uiType, rlist);
        }

        return view;
    }

    /// <summary>
    /// Destroys every view recorded for uiType and empties its list while keeping the key. A type
    /// with no list returns at once. Views already destroyed elsewhere compare equal to null and
    /// are skipped.
    /// </summary>
    public void Close3DView(EnumUIType uiType)
    {
        if (!m_3DList.ContainsKey(uiType))
        {
            return;
        }

        for (int i = 0; i < m_3DList[uiType].Count; i++)
        {
            GameObject view = m_3DList[uiType][i];

            if (null == view)
            {
                continue;
            }
            // Object.Destroy takes effect at the end of the frame, so the view still exists until
            // then; only the list entries vanish at once through the Clear below.
            Object.Destroy(view);
        }

        m_3DList[uiType].Clear();
    }

    /// <summary>
    /// Touches only the single Show3DViewObj slot; models in m_3DList stay. Clearing the field lets
    /// the next Show3DViewObj call start from an empty slot.
    /// </summary>
    public void Close3DView()
    {
        if (null != m3DViewObject)
        {
            Object.Destroy(m3DViewObject);
            m3DViewObject = null;
        }
    }

    /// <summary>
    /// 关闭互斥的UI
    /// </summary>
    public void CloseMutexUI(params EnumUIType[] uiTypes)
    {
        // ui列表为空，不执行
        if (this.mMutexUIList.Count == 0)
        {
            return;
        }

        // The arguments act as a keep list: each mutex type that matches none of uiTypes is closed
        // and dropped, matching ones stay. Example: with the mutex list [bag, hero, mail] and a
        // call with (hero), bag and mail close and hero stays. With no arguments the inner loop
        // never runs, bClose stays false, and nothing is closed.
        List<EnumUIType> uiTypeList = new List<EnumUIType>();
        for (int i = 0; i < mMutexUIList.Count; i++)
        {
            bool bClose = false;
            for (int j = 0; j < uiTypes.Length; j++)
            {
                if (mMutexUIList[i] == uiTypes[j])
                {
                    bClose = false;
                    break;
                }
                // Set for every non-matching argument, and reset to false by a later match before
                // the break, so only a full pass with no match leaves it true.
                bClose = true;
            }

            if (bClose)
            {
                uiTypeList.Add(mMutexUIList[i]);
            }
        }


        // 关闭ui
        foreach (EnumUIType uiType in uiTypeList)
        {
            // Closing and removing happen after the scan because removing inside the index loop
            // above would shift later entries and skip one.
            this.CloseUI(uiType);
            mMutexUIList.Remove(uiType);
        }
    }

    /// <summary>
    /// 打开ui
    /// </summary>
    /// <param name="uiTypes">要打开到ui</param>
    public void OpenUI(params EnumUIType[] uiTypes)
    {
        // Opens without closing anything and without parameters, so each new UI with BaseUI gets
        // LoadData.
        this.OpenUI(false, uiTypes, null);
    }

    /// <summary>
    /// 打开ui
    /// </summary>
    /// <param name="uiTypes">要打开到ui</param>
    public void OpenUI(EnumUIType uiType, params System.Object[] uiObjParams)
    {
        // The parameter array goes to this one type and reaches SetUIWhenOpening when it is not
        // empty.
        this.OpenUI(false, new EnumUIType[] { uiType }, uiObjParams);
    }

    /// <summary>
    /// 关闭其它界面后，再打开ui
    /// </summary>
    /// <param name="uiTypes">要打开到ui</param>
    public void OpenUICloseOthers(params EnumUIType[] uiTypes)
    {
        // CloseAllUI runs first, destroying every registered UI and emptying the mutex list before
        // these types are opened.
        this.OpenUI(true, uiTypes,null);
    }

    /// <summary>
    /// 关闭其它界面后，再打开ui
    /// </summary>
    /// <param name="uiTypes">要打开到ui</param>
    public void OpenUICloseOthers(EnumUIType uiType, params System.Object[] uiObjParams)
    {
        // Same as above for a single type, with its parameters passed through to SetUIWhenOpening.
        this.OpenUI(true, new EnumUIType[] { uiType }, uiObjParams);
    }

    /// <summary>
    /// 打开ui
    /// </summary>
    /// <param name="isCloseAll">是否关闭其他ui</param>
    /// <param name="uiTypes">要打开到ui</param>
    /// <param name="uiObjParams">直接透传给ui的参数</param>
    private void OpenUI(bool isCloseAll, EnumUIType[] uiTypes, object[] uiObjParams)
    {
        // Closing first leaves mAllUIDict empty, so every requested type will then be
        // instantiated.
        if (isCloseAll)
        {
            this.CloseAllUI();
        }

        // ui的路径
        string tPath = string.Empty;

        // Already-open types are overwritten with EnumUIType.none in the array itself, so a caller
        // that passes its own array finds those entries changed after the call. Only mAllUIDict is
        // consulted here, not mMutexUIList.
        for (int i = 0; i < uiTypes.Length; i++)
        {
            EnumUIType uiType = uiTypes[i];

            // 如果ui已经存在
            if (mAllUIDict.ContainsKey(uiType))
            {
                // 不可打开
                uiTypes[i] = EnumUIType.none;
            }
        }

        // 打开ui
        foreach (EnumUIType uiType in uiTypes)
        {
            // Pushing in array order makes AyncCallback instantiate in reverse: OpenUI(a, b)
            // creates b first, then a. All entries share the same uiObjParams, so with several
            // types each UI receives the same parameters.
            if (uiType != EnumUIType.none)
            {
                // 获取ui的路径
                tPath = this.getPathFromType(uiType);
                // 把要打开的ui放入堆栈
                paths.Push(new UIData(uiType, tPath, uiObjParams));
            }
        }

        //异步回调中设置View的初始值.
        Game.Instance.StartCoroutine(AyncCallback());

        // 抛消息，有界面打开关闭变化
        Notification message = new Notification(UIManager.UIMANAGE_OPENUIANDCLOSEUI_MSG, this, null);
        // Unity runs a coroutine synchronously up to its first yield inside StartCoroutine, and
        // AyncCallback does all its work before yielding, so the new UIs are already in mAllUIDict
        // when this "open" notification goes out. Its payload is null, so listeners learn only
        // that something opened.
        message["state"] = "open";
        message.Send();
    }

    #region 内部实现函数
    /// <summary>
    /// Drains the paths stack, loads each prefab by path, instantiates it, and on its BaseUI calls
    /// SetUIWhenOpening when parameters were given and LoadData otherwise; a prefab that fails to
    /// load is dropped with no record. Then it sets the main camera's culling mask to 0 when any
    /// open UI is full screen, and yields once.
    /// </summary>
    private IEnumerator<int> AyncCallback()
    {
        UIData uiData = null;
        GameObject prefab = null;

        if (null != paths && paths.Count > 0)
        {
            do
            {
                uiData = paths.Pop();

                prefab = (GameObject)ResourcesManager.Instance.GetResources(uiData.Path);
                if (prefab != null)
                {
                    // Instantiate without a parent places the copy at the scene root; the prefab's
                    // own components decide where it shows.
                    GameObject uiObj = (GameObject)Object.Instantiate(prefab);
                    BaseUI ui = uiObj.GetComponent<BaseUI>();
                    if (ui != null)
                    {
                        // Parameters take precedence, and an empty array counts as none. Example:
                        // OpenMutexUIFromParams(false, bag) passes an empty params array and gets
                        // LoadData; OpenMutexUIFromParams(false, bag, 3) calls SetUIWhenOpening
                        // with [3].
                        if (uiData.UIObjParams != null && uiData.UIObjParams.Length > 0)
                        {
                            ui.SetUIWhenOpening(uiData.UIObjParams);
                        }
                        else
                        {
                            ui.LoadData();
                        }
                    }

                    // A UI without BaseUI is still registered, so it counts as open and CloseUI
                    // will destroy it directly. Add requires the key to be new, which the
                    // mAllUIDict check in OpenUI provides for types already open.
                    mAllUIDict.Add(uiData.UIType, uiObj);
                }

            } while (paths.Count > 0);

            /*******临时添加****************************************/
            Camera mainCamera = Camera.main;
            // Runs only when the stack had entries, and checks every open UI through
            // ShouldStopMainCamera. This class only ever sets the mask to 0; it never sets it
            // back.
            if (mainCamera != null && this.ShouldStopMainCamera())
            {
                mainCamera.cullingMask = 0;                              // 关闭主摄像机的渲染
            }
            /*******************************************************/


        }
        yield return 0;
    }

    /// <summary>
    /// 通过类型获取路径
    /// </summary>
    /// <param name="uiType"></param>
    /// <returns></returns>
    private string getPathFromType(EnumUIType uiType)
    {
        // Maps each type to its prefab path for ResourcesManager. Types without a case, none
        // included, reach default and get string.Empty. Two types may share a prefab: main and
        // castleHome both load NewMainUI, so opening both creates two instances under different
        // keys.
        string tPath = string.Empty;

        switch (uiType)
        {
            case EnumUIType.loading:                                // loading界面
                tPath = "Prefab/UI/loadingUI";
                break;
            case EnumUIType.connecting:                             // 连接界面
                tPath = "Prefab/UI/ConnectingUI";
                break;
            case EnumUIType.main:                                   // 主界面
                tPath = "Prefab/UI/NewMainUI";
                break;
            case EnumUIType.home:                                   // 主页面
                tPath = "Prefab/UI/homeUI";
                break;
            case EnumUIType.bag:                                    // 背包
                tPath = "Prefab/UI/NewBagUI_01";
                break;
            case EnumUIType.building:                               // 建筑
                tPath = "Prefab/UI/buildingUI";
                break;
            case EnumUIType.buildingMap:                           // 建设地图
                tPath = "Prefab/UI/buildingMapUI";
                break;
            case EnumUIType.decorateRoom:                           // 房间列表
                tPath = "Prefab/UI/decorateRoomUI";
                break;
            case EnumUIType.battle:                                 // 战斗界面
                tPath = "Prefab/UI/battleUI";
                break;
            case EnumUIType.battle2:                                 // 战斗界面
                tPath = "Prefab/UI/battleUI2";
                break;
            case EnumUIType.victory:                                // 胜利界面
                tPath = "Prefab/UI/VictoryCountUI";
                break;
            case EnumUIType.dead:                                   // 死亡界面
                tPath = "Prefab/UI/deadUI";
                break;
            case EnumUIType.battleSetting:                          // 战斗设置界面
                tPath = "Prefab/UI/BattlePause&SettingUI";
                break;
            case EnumUIType.doubleHit:                              // 双击
                tPath = "Prefab/UI/DoubleHitUI";
                break;
            case EnumUIType.testBuilding:                         // 建设系统配置
                tPath = "Prefab/UI/TestBuildingDataUI";
                break;
            case EnumUIType.equip:                                  // 装备系统界面
                tPath = "Prefab/UI/EquipmentUI";
                break;
            case EnumUIType.castle:                                 // 城墙界面
                tPath = "Prefab/UI/CastleUI";
                break;
            case EnumUIType.castle_note:                            // 文本输入界面
                tPath = "Prefab/UI/PromptUI_Input";
                break;
            case EnumUIType.propertyPanel:                          // 属性信息面板(docile button)
                tPath = "Prefab/UI/PropertyPanelUI";
                break;
            case EnumUIType.pitShop:                                // 法阵商店界面
                tPath = "Prefab/UI/PitShopUI";
                break;
            case EnumUIType.guardShop:                              // 守护兽商店界面
                tPath = "Prefab/UI/CastleEncyclopediaUI";
                break;
            case EnumUIType.pitMsg:                                 // 法阵详细信息界面
                tPath = "Prefab/UI/PitUpMessageUI";
                break;
            case EnumUIType.guardDetailInfo:                        // 守护兽详细信息界面
                tPath = "Prefab/UI/GuardInfoBGUI";
                break;
            case EnumUIType.guardUpgradeInfo:                       // 守护兽升级进化界面
                tPath = "Prefab/UI/GuardUpgrade&EvolutoinUI";
                break;
            case EnumUIType.itemInfo:                               // 物品信息界面
                tPath = "Prefab/UI/ItemInfo";
                break;
            case EnumUIType.castleHome:                             // 城堡主界面
                tPath = "Prefab/UI/NewMainUI";
                break;
            case EnumUIType.goodsShop:                              // 实体商店
                tPath = "Prefab/UI/GoodsShopUI";
                break;
            case EnumUIType.hero:                                   // 英雄界面(人物属性)
                tPath = "Prefab/UI/NewHeroUI";
                break;
            case EnumUIType.heroUpgradeInfo:                        // 英雄升级界面
                tPath = "Prefab/UI/HeroUpgradeMessageUI";
                break;
            case EnumUIType.heroInfo:                               // 英雄信息
                // From heroInfo on, several entries read from Prefab/GUI rather than Prefab/UI, so
                // the folder has to be checked per case, not assumed.
                tPath = "Prefab/GUI/HeroInfomationGUI";
                break;
            case EnumUIType.MyMissionsUI:                               // 我的任务
                tPath = "Prefab/GUI/MissionBarGUI";
                break;
            case EnumUIType.GuardIllustrationsUI:                               // 守护兽图鉴 守护兽环岛
                tPath = "Prefab/GUI/GuardIllustrationsGUI";
                break;
            case EnumUIType.GuardBooksViewGUI:                               // 守护兽图鉴
                tPath = "Prefab/GUI/GuardBooksViewGUI";
                break;
            case EnumUIType.MyGuardiansUI:                               // 我的守护兽
                tPath = "Prefab/GUI/MyGuardiansGUI";
                break;
            case EnumUIType.MtDungeonSelectUI:                               // 副本选择
                tPath = "Prefab/GUI/MtDungeonSelectGUI";
                break;
            case EnumUIType.MtBattleEndUI:                               // 战斗结算
                tPath = "Prefab/GUI/MtBattleEndUI";
                break;
            case EnumUIType.CollectingItemGUI:                               // CollectingItemGUI
                tPath = "Prefab/GUI/CollectingItemGUI";
                break;
            case EnumUIType.MtChatSelectingCell:                               // MtChatSelectingCell
                tPath = "Prefab/GUI/MtChatSelectingCell";
                break;
            case EnumUIType.MtCOCGUI:                               // MtCOCGUI
                tPath = "Prefab/GUI/MtCOCGUI";
                break;
            case EnumUIType.MtPveMatchTargetGUI:                               // MtPveMatchTargetGUI
                tPath = "Prefab/GUI/MtPveMatchTargetGUI";
                break;
            case EnumUIType.MtChooseBuffGUI:                               // MtChooseBuffGUI
                tPath = "Prefab/GUI/MtChooseBuffGUI";
                break;
            case EnumUIType.MtTrapGUI:                               // MtTrapGUI
                tPath = "Prefab/GUI/MtTrapGUI";
                break;
            case EnumUIType.MtTecTreeGUI:                               // MtTecTreeGUI
                tPath = "Prefab/GUI/MtTecTreeGUI";
                break;
            case EnumUIType.battleSoulInfo:                         // 守护兽灵魂相关
                tPath = "Prefab/UI/BattleSoulInfo";
                break;
            /*建设系统*/
            case EnumUIType.warehouse:                              // 仓库界面
                tPath = "Prefab/UI/AllWarehouseUI";
                break;
            case EnumUIType.buildHouse:                             // 建造界面
                tPath = "Prefab/UI/CastleTDMainUI";
                break;
            case EnumUIType.market:                                 // 集市界面
                tPath = "Prefab/UI/MarketUI";
                break;
            case EnumUIType.mill:                                   // 碾磨界面
                tPath = "Prefab/UI/MillUI";
                break;
            case EnumUIType.TDFunction:                                   // TD功能界面
                tPath = "Prefab/UI/TDFunction";
                break;
            case EnumUIType.treasury:                               // 金库
                tPath = "Prefab/UI/TreasuryUI";
                break;
            case EnumUIType.granary:                                // 粮仓
                tPath = "Prefab/UI/GranaryUI";
                break;
            /*远征界面*/
            case EnumUIType.raidList:                               // 远征界面
                tPath = "Prefab/UI/CastleFightMainUI";
                break;
            case EnumUIType.raidLevelList:                          // 关卡界面
                tPath = "Prefab/UI/CastleFightSelectTargetUI";
                break;
            case EnumUIType.raidLevelDifficulty:                    // 关卡难度选择界面
                tPath = "Prefab/UI/CastleFightSelectDifficultyUI";
                break;
            case EnumUIType.pvpInfo:                                // pvp对手的信息，以及战斗按钮
                tPath = "Prefab/UI/CastleFightPVPAttackConfirmUI";
                break;

            case EnumUIType.whTest:                                // wh池Test
                tPath = "Prefab/UI/WHTest";
                break;
            case EnumUIType.taskAndAchievemen:                               // 任务按钮界面
                tPath = "Prefab/UI/Task&AchievementUI";
                break;
            case EnumUIType.newTaskInfo:
                tPath = "Prefab/UI/Task&Achievement_GetNewTaskUI";
                break;
            case EnumUIType.chatRoom:
                tPath = "Prefab/UI/atlas/ChatRoomUI";
                break;
            case EnumUIType.loginUI:
                tPath = "Prefab/GUI/LoginIntoGameGUI";
                break;
            case EnumUIType.login_RegisterUI:
                tPath = "Prefab/UI/Login_RegisterUI";
                break;
            case EnumUIType.login_RegisterQuickUI:
                tPath = "Prefab/UI/Login_RegisterQuickUI";
                break;
            case EnumUIType.login_AnnouncementUI:
                tPath = "Prefab/UI/Login_AnnouncementUI";
                break;
            case EnumUIType.login_UpdateResUI:
                tPath = "Prefab/UI/Login_UpdateResUI";
                break;
            case EnumUIType.login_ShowLogoUI:
                tPath = "Prefab/UI/Login_ShowLogoUI";
                break;
            case EnumUIType.login_CutAnimationUI:
                tPath = "Prefab/UI/Login_CutAnimationUI";
                break;
            case EnumUIType.newPromptUI:
                tPath = "Prefab/GUI/NewPromptUI";
                break;
            case EnumUIType.tutoial:
                tPath = "Prefab/UI/TutoialUI";
                break;            
            case EnumUIType.newPromptLabelUI:
                tPath = "Prefab/UI/NewPromptLabelUI";
                break;
            case EnumUIType.buildMessage:
                tPath = "Prefab/UI/PromptUI_LongButton";
                break;
            case EnumUIType.equipInlayUI:
                tPath = "Prefab/UI/EquipInlayUI";
                break;
            case EnumUIType.equipDevelopUI:
                tPath = "Prefab/UI/EquipDevelopUI";
                break;
            case EnumUIType.chooseCareer:
                tPath = "Prefab/GUI/ChooseCareerGUI";
                break;
            case EnumUIType.EquipView:
                tPath = "Prefab/UI/EquipPropertyUI";
                break;
            case EnumUIType.Task_Achievement_Tips:
                tPath = "Prefab/UI/Task&Achievement_AchieveNoticeUI";
                break;
            case EnumUIType.rankUI:
                tPath = "Prefab/UI/ToplistUI";
                break;
            case EnumUIType.FriendsUI:
                tPath = "Prefab/UI/FriendsMainUI";
                break;
            case EnumUIType.bagAndShopUI:
                tPath = "Prefab/UI/NewBagUI";
                break;
            case EnumUIType.CastleEncyclopediaSkillTipUI:
                tPath = "Prefab/UI/CastleEncyclopediaSkillTipUI";
                break;
            case EnumUIType.equipDecomposeUI:
                tPath = "Prefab/UI/EquipDecomposeUI";
                break;
            case EnumUIType.propsSynthesisUI:
                tPath = "Prefab/UI/PropsSynthesisUI";
                break;
            case EnumUIType.equipUpUI:
                tPath = "Prefab/UI/EquipUp";
                break;
            case EnumUIType.CastleFightPVPSearchPlayerUI:
                tPath = "Prefab/UI/CastleFightPVPSearchPlayerUI";
                break;
            case EnumUIType.FightPVPMainUI:
                tPath = "Prefab/UI/FightPVPMainUI";
                break;
            case EnumUIType.fightMainUI:
                tPath = "Prefab/UI/FightMainUI";
                break;
            case EnumUIType.fightPVESelectTargetUI:
                tPath = "Prefab/UI/FightPVESelectTargetUI";
                break;
            case EnumUIType.HERO_SHOP:
                tPath = "Prefab/UI/NewHeroShopUI";
                break;
            case EnumUIType.mail:
                tPath = "Prefab/UI/EmailUI";
                break;
            case EnumUIType.fightPVEAttackConfirmUI:
                tPath = "Prefab/UI/FightPVEAttackConfirmUI";
                break;
            case EnumUIType.login_RobNoticeUI:
                tPath = "Prefab/UI/loginRobNoticeUI";
                break;
            case EnumUIType.heroPro:
                tPath = "Prefab/UI/Panel_Hero";
                break;
            case EnumUIType.TaskNewUI:
                tPath = "Prefab/UI/TaskNewUI";
                break;
            case EnumUIType.PVPRewardUI:
                tPath = "Prefab/UI/PVPRewardUI";
                break;
            case EnumUIType.PVERewardUI:
                tPath = "Prefab/UI/NewBattleCountUI";
                break;           
            case EnumUIType.PVERewardPreviewUI:
                tPath = "Prefab/UI/RewardPreviewUI";
                break;                
            case EnumUIType.NewInstancingUI:
                tPath = "Prefab/UI/NewInstancingUI";
                break;
            case EnumUIType.TiroMissionUI:
                tPath = "Prefab/UI/TiroMissionUI";
                break;
            case EnumUIType.TiroMissionTip:
                tPath = "Prefab/UI/TiroMissionTip";
                break;
            case EnumUIType.soulkeeperUI:
                tPath = "Prefab/UI/subUI/NewSoulUI";
                break;

            case EnumUIType.MapArea:
                tPath = "Prefab/UI/MapArea";
                break;
            case EnumUIType.OneVOneUI:
                tPath = "Prefab/UI/NewPKUI";
                break;
            case EnumUIType.HonorShopUI:
                tPath = "Prefab/UI/NewPKUI_01";
                break;
            case EnumUIType.PkEndUI:
                tPath = "Prefab/UI/NewPKUI_03";
                break;
            case EnumUIType.NewFightPVEAttackConfirmUI:
                tPath = "Prefab/UI/NewFightPVEAttackConfirmUI";
                break;
            case EnumUIType.SkillUI:
                tPath = "Prefab/UI/NewSkillUI";
                break;
            case EnumUIType.RewardInfoUI:
                tPath = "Prefab/UI/NewWorldBossUI_01";
                break;
            case EnumUIType.BossInfoUI:
                tPath = "Prefab/UI/NewWorldBossUI_02";
                break;
            case EnumUIType.WorldBossResultUI:
                tPath = "Prefab/UI/NewWorldBossUI_03";
                break;
            case EnumUIType.Strengthen:
                tPath = "Prefab/UI/NewBagUI_03";
                break;
            case EnumUIType.ControlButton:
                tPath = "Prefab/UI/ControlButton";
                break;
            case EnumUIType.MtBagUI:
                tPath = "Prefab/GUI/MtBagGUI";
                break;
            case EnumUIType.GuardListUI:
                tPath = "Prefab/GUI/GuardListGUI";
                break;
            case EnumUIType.MainGUI:
                tPath = "Prefab/GUI/MainGUI";
                break;
            case EnumUIType.CastleDefenseGUI:
                tPath = "Prefab/GUI/CastleDefenseGUI";
                break;
            case EnumUIType.CastleDefenseListGUI:
                tPath = "Prefab/GUI/CastleDefenseListGUI";
                break;
            case EnumUIType.CastleDefenseZoneGUI:
                tPath = "Prefab/GUI/CastleDefenseZoneGUI";
                break;
            case EnumUIType.CastleDefenseTitleGUI:
                tPath = "Prefab/GUI/CastleDefenstTitleGUI";
                break;
            case EnumUIType.MtRandomShopGUI:
                tPath = "Prefab/GUI/MtRandomShopGUI";
                break;
            case EnumUIType.MtConnectingGUI:
                tPath = "Prefab/GUI/MtConnectingGUI";
                break;
            case EnumUIType.testPause:
                tPath = "Prefab/GUI/MtPlayStopUI";
                break;
            case EnumUIType.MtMissionGUI:
                tPath = "Prefab/GUI/MtMissionGUI";
                break;
            case EnumUIType.MtCastlePvPListGUI:
                tPath = "Prefab/GUI/MtCastlePvPListGUI";
                break;
            case EnumUIType.MtCastleZoneListGUI:
                tPath = "Prefab/GUI/MtCastleZoneListGUI";
                break;
            case EnumUIType.MtCastleGuardListGUI:
                tPath = "Prefab/GUI/MtCastleGuardListGUI";
                break;
            case EnumUIType.MtCastleDefenseGUI:
                tPath = "Prefab/GUI/MtCastleDefenseGUI";
                break;
            case EnumUIType.MtCastleDefenseCommonGUI:
                tPath = "Prefab/GUI/MtCastleDefenseCommonGUI";
                break;
            case EnumUIType.MtCastlePvPMatchingGUI:
                tPath = "Prefab/GUI/MtCastlePvPMatchingGUI";
                break;
            case EnumUIType.MtDefenseZoneListGUI:
                tPath = "Prefab/GUI/MtDefenseZoneList";
                break;
            case EnumUIType.MtPvPArenaBGGUI:
                tPath = "Prefab/GUI/MtPvPArenaBaseGUI";
                break;
            case EnumUIType.MtPvPArenaTarGetInfoGUI:
                tPath = "Prefab/GUI/MtPVPArenaInfoGUI";
                break;
            case EnumUIType.MtPvPArenaFightLogGUI:
                tPath = "Prefab/GUI/MtPvPArenaFightRecordGUI";
                break;
            case EnumUIType.MtPvPCastleFightLogGUI:
                tPath = "Prefab/GUI/MtCastleRecordGUI";
                break;
            case EnumUIType.MtGuardOutPutGUI:
                tPath = "Prefab/GUI/MtGuardOutPutGUI";
                break;
            case EnumUIType.MtPvPSaveCastleGUI:
                tPath = "Prefab/GUI/MtPvPSaveCastleGUI";
                break;
            case EnumUIType.MtPvPArenaRewardGUI:
                tPath = "Prefab/GUI/MtPvPArenaRewardGUI";
                break;
            case EnumUIType.MtPvPFightBackGUI:
                tPath = "Prefab/GUI/MtPvPArenaFightBackGUI";
                break;
            case EnumUIType.MtPvPFightLogNotifyGUI:
                tPath = "Prefab/GUI/MtFightLogNotifyGUI";
                break;
            case EnumUIType.MtMessageBoxGUI:
                tPath = "Prefab/GUI/MtMessageBoxGUI";
                break;
            case EnumUIType.TiroDialogUI:
                tPath = "Prefab/GUI/TiroDialogUI";
                break;
            case EnumUIType.MtMailBoxGUI:
                tPath = "Prefab/GUI/MtMailBoxGUI";
                break;
            case EnumUIType.MtDebugGUI:
                tPath = "Prefab/GUI/MtDebugGUI";
                break;
            case EnumUIType.MtPlayerGUI:
                tPath = "Prefab/GUI/MtPlayerGUI";
                break;
            case EnumUIType.MtMotaiKuangGUI:
                tPath = "Prefab/GUI/MtMotaiKuangGUI";
                break;
            case EnumUIType.MtFriendGUI:
                tPath = "Prefab/GUI/MtFriendGUI";
                break;
            case EnumUIType.MtRandomFriendGUI:
                tPath = "Prefab/GUI/MtRandomFriendGUI";
                break;
            case EnumUIType.MtAddFriendGUI:
                tPath = "Prefab/GUI/MtAddFriendGUI";
                break;
            case EnumUIType.MtFriendDetailsGUI:
                tPath = "Prefab/GUI/MtFriendDetailsGUI";
                break;
            case EnumUIType.MtPubGUI:
                tPath = "Prefab/GUI/MtPubGUI";
                break;
            case EnumUIType.MtCastleEnterGUI:
                tPath = "Prefab/GUI/MtCastleEnterGUI";
                break;
            case EnumUIType.MtSignInGUI:
                tPath = "Prefab/GUI/MtSignInGUI";
                break;
            case EnumUIType.MtErrBoxGUI:
                tPath = "Prefab/GUI/MtErrBoxGUI";
                break;
            case EnumUIType.MtVipGUI:
                tPath = "Prefab/GUI/MtVipGUI";
                break;
            case EnumUIType.MtCastleRankingGUI:
                tPath = "Prefab/GUI/MtCastleRankListGUI";
                break;
            case EnumUIType.MtArenaRankingGUI:
                tPath = "Prefab/GUI/MtPvPArenaRankListGUI";
                break;
            case EnumUIType.MtPvPCastleBGGUI:
                tPath = "Prefab/GUI/MtCastleBGGUI";
                break;
            case EnumUIType.MtPvPCastleTarGetDetailGUI:
                tPath = "Prefab/GUI/MtCastleTargetDetailGUI";
                break;
            case EnumUIType.MtPvPCastleDefenseTeamGUI:
                tPath = "Prefab/GUI/MtCastleDefenseTeamGUI";
                break;
            case EnumUIType.MtPvPArenaDefenseTeamGUI:
                tPath = "Prefab/GUI/MtPVPArenaTeamGUI";
                break;
            case EnumUIType.MtBuyVitalityGUI:
                tPath = "Prefab/GUI/MtBuyVitalityGUI";
                break;
            case EnumUIType.MtPvPFightCountGUI:
                tPath = "Prefab/GUI/MtPvPFightCountGUI";
                break;
            case EnumUIType.MtNewHeroGUI:
                tPath = "Prefab/GUI/MtNewHero/MtNewHeroGUI";
                break;
            case EnumUIType.MtNewPubGUI:
                tPath = "Prefab/GUI/MtNewPub/MtNewPubGUI";
                break;
            case EnumUIType.MtNewMissionGUI:
                tPath = "Prefab/GUI/MtNewMiss/MtNewMissionGUI";
                break;
            case EnumUIType.MtNewAchiGUI:
                tPath = "Prefab/GUI/MtNewAchi/MtNewAchiGUI";
                break;
            case EnumUIType.MtFriendMsgBox:
                tPath = "Prefab/GUI/MtFriendMsgBox";
                break;
            case EnumUIType.MtBagVitGUI:
                tPath = "Prefab/GUI/MtNewBag/MtBagVitGUI";
                break;
            case EnumUIType.MtTreeBoxGUI:
                tPath = "Prefab/GUI/MtTreeBoxGUI/MtTreeBoxGUI";
                break;
            case EnumUIType.MtCOCCloseGUI:
                tPath = "Prefab/GUI/MtCOCCloseGUI";
                break;
            case EnumUIType.MtCastleLayoutGUI:
                tPath = "Prefab/GUI/MtCastleLayoutGUI";
                break;
            case EnumUIType.MtCastleLayoutInfoGUI:
                tPath = "Prefab/GUI/MtCastleLayoutInfoGUI";
                break;
            case EnumUIType.MtCastleLayoutTrapInfoGUI:
                tPath = "Prefab/GUI/MtCastleLayoutTrapInfoGUI";
                break;
            case EnumUIType.MtUpdateGUI:
                tPath = "Prefab/GUI/MtUpdateGUI";
                break;
            case EnumUIType.MtCastleBuildGUI:
                tPath = "Prefab/GUI/MtCastleBuildGUI/MtCastleBuildGUI";
                break;
            case EnumUIType.MtCastleBuildCloseGUI:
                tPath = "Prefab/GUI/MtCastleBuildGUI/MtCastleBuildCloseGUI";
                break;
             case EnumUIType.MtLinShiCOCGUI:
                tPath = "Prefab/GUI/LinShiCOCGUI";
                break;

            // This group loads from Prefab/CasinoUI; MainGameGUI maps to a prefab named
            // MainGameUI, so prefab names do not always equal enum names.
            case EnumUIType.StoreGUI:
                tPath = "Prefab/CasinoUI/StoreGUI";
                break;
            case EnumUIType.MailGUI:
                tPath = "Prefab/CasinoUI/MailGUI";
                break;
            case EnumUIType.RankGUI:
                tPath = "Prefab/CasinoUI/RankGUI";
                break;
            case EnumUIType.FriendGUI:
                tPath = "Prefab/CasinoUI/FriendGUI";
                break;
            case EnumUIType.FriendDetailGUI:
                tPath = "Prefab/CasinoUI/FriendDetailGUI";
                break;
            case EnumUIType.WriteMailGUI:
                tPath = "Prefab/CasinoUI/WriteMailGUI";
                break;
            case EnumUIType.FortuneGUI:
                tPath = "Prefab/CasinoUI/FortuneGUI";
                break;
            case EnumUIType.MainGameGUI:
                tPath = "Prefab/CasinoUI/MainGameUI";
                break;
            case EnumUIType.RoomChatGUI:
                tPath = "Prefab/CasinoUI/RoomChatGUI";
                break;
            case EnumUIType.FaceBookGUI:
                tPath = "Prefab/CasinoUI/FaceBookGUI";
                break;
            case EnumUIType.OptionGUI:
                tPath = "Prefab/CasinoUI/OptionGUI";
                break;
            case EnumUIType.ADRewardGUI:
                tPath = "Prefab/CasinoUI/ADRewardGUI";
                break;
            case EnumUIType.CasinoMainGUI:
                tPath = "Prefab/CasinoUI/CasinoMainGUI";
                break;
            case EnumUIType.CasinoVIPGUI:
                tPath = "Prefab/CasinoUI/CasinoVIPGUI";
                break;
            case EnumUIType.ChallengePreEnterGUI:
                tPath = "Prefab/CasinoUI/ChallengePreEnterGUI";
                break;
            case EnumUIType.ChallengeShowRankGUI:
                tPath = "Prefab/CasinoUI/ChallengeShowRankGUI";
                break;
            case EnumUIType.NoticeGUI:
                tPath = "Prefab/CasinoUI/NoticeGUI";
                break;
            case EnumUIType.ShardGUI:
                tPath = "Prefab/CasinoUI/ShardGUI";
                break;
            case EnumUIType.FirstChongGUI:
                tPath = "Prefab/CasinoUI/FirstChongGUI";
                break;

            // Returning string.Empty does not stop OpenUI: the entry is still pushed, and if
            // ResourcesManager yields no prefab for it, AyncCallback skips it without registering
            // anything.
            default:
                tPath = string.Empty;
                break;
        }

        return tPath;
    }

    /// <summary>
    /// 关闭ui
    /// </summary>
    /// <param name="uiType"></param>
    public void CloseUI(EnumUIType uiType)
    {
        // Order matters: the type's 3D views are destroyed first, then the UI is released or
        // destroyed, then the "close" notification carries uiType. A type not in mAllUIDict, or
        // whose stored object is already destroyed, returns before any of this and sends no
        // notification.
        GameObject obj = null;
        //首先存在该界面
        if (!mAllUIDict.TryGetValue(uiType, out obj))
        {
            return;
        }

        //有gameobject，但是 gameobject已经被销毁.
        if (null == obj)
        {
            return;
        }



        // 3D views are removed here, ahead of BaseUI.Release, even though the UI itself may stay
        // on screen through its closing stage.
        if (m_3DList.ContainsKey(uiType))
        {
            for (int i = 0; i < m_3DList[uiType].Count; i++)
            {
                GameObject view = m_3DList[uiType][i];

                if (null == view) continue;
                Object.Destroy(view);
            }
            m_3DList[uiType].Clear();
        }

        //【特效对象】【渐变回调】
        BaseUI baseUI = obj.GetComponent<BaseUI>();
        if (baseUI != null)
        {
            //1.将【渐变回调】的事件注册到 UI 对象中. 当【渐变事件】触发的时候，会进来执行 销毁相应的023 UI对象. 
            baseUI.StateChanged += this.CloseHandler;
            baseUI.Release();
        }
        else//如果BaseUI没有挂载 【挂载】，那么 动态的对对象进行 销毁.
        {
            // Without BaseUI there is no closing stage: the entry is removed at once and Destroy
            // removes the object at the end of the frame.
            this.mAllUIDict.Remove(uiType);
            Object.Destroy(obj);
        }
         
        // 抛消息，有界面打开关闭变化
        Notification message = new Notification(UIMANAGE_OPENUIANDCLOSEUI_MSG, this, uiType);
        // Sent even while a BaseUI is still closing, so listeners can hear of the close before the
        // entry leaves mAllUIDict.
        message["state"] = "close";
        message.Send();
    }
    //（界面渐变回调）
    private void CloseHandler(object sender, EnumObjectState newState, EnumObjectState oldState) //BaseUI NewState OldState
    {
        // Only the Closing state counts; other transitions are ignored and the subscription stays.
        // The entry removed is the one for the sender's GetUIType(), and this handler does not
        // destroy the object itself. Unsubscribing stops further state changes of this instance
        // from reaching the manager.
        if (newState == EnumObjectState.Closing)//表示界面已经渐变关闭.
        {
            BaseUI baseui = sender as BaseUI;
            this.mAllUIDict.Remove(baseui.GetUIType());
            //在销毁前 取消 【渐变事件】
            baseui.StateChanged -= this.CloseHandler;
        }
    }

    /// <summary>
    /// 关闭所有ui
    /// </summary>
    public void CloseAllUI()
    {
        // Destroys every instance directly, without BaseUI.Release, CloseHandler, a close
        // notification or m_3DList cleanup.
        foreach (KeyValuePair<EnumUIType, GameObject> kv in mAllUIDict)
        {
            Object.Destroy(kv.Value);
        }
        // Cleared after the loop because a Dictionary cannot change while it is being enumerated.
        mAllUIDict.Clear();

        foreach (EnumUIType uiType in mMutexUIList)
        {
            // CloseUI looks each type up in mAllUIDict, which the Clear above has just emptied,
            // before mMutexUIList is emptied below.
            CloseUI(uiType);
        }
        mMutexUIList.Clear();
    }




    /// <summary>
    /// Destroys every UI except the five types listed below, and forgets them, so OpenUI can open
    /// them again.
    /// </summary>
    public void CloseGameUI()
    {
        // Removal is deferred to the second loop because changing a Dictionary while enumerating
        // it throws InvalidOperationException.
        List<EnumUIType> closed = new List<EnumUIType>();
        foreach (KeyValuePair<EnumUIType, GameObject> kv in mAllUIDict)
        {
            // The five kept types stay registered and alive; nothing here touches mMutexUIList or
            // m_3DList, and no notification is sent.
            if (kv.Key == EnumUIType.MtUpdateGUI || kv.Key == EnumUIType.login_RegisterUI || kv.Key == EnumUIType.login_ShowLogoUI || kv.Key == EnumUIType.login_RegisterQuickUI || kv.Key == EnumUIType.chooseCareer)
            {
                continue;
            }
            Object.Destroy(kv.Value);
            closed.Add(kv.Key);
        }
        foreach (EnumUIType uiType in closed)
        {
            mAllUIDict.Remove(uiType);
        }
    }

    /// <summary>
    /// 判断uitype是否已打开
    /// </summary>
    /// <param name="uiType">ui类型</param>
    /// <returns>是否已打开</returns>
    public bool IsOPenState(EnumUIType uiType)
    {
        // True from instantiation until the entry is removed, including the closing stage after
        // CloseUI; a stored object already destroyed compares equal to null and so counts as
        // closed.
        return (null != this.GetUIObject(uiType));
    }

    /// <summary>
    /// 判断ui是否已关闭
    /// </summary>
    /// <param name="uiType">ui类型</param>
    /// <returns>是否已关闭</returns>
    public bool IsCloseState(EnumUIType uiType)
    {
        // The exact opposite of IsOPenState for every type, by the same null test.
        return (null == this.GetUIObject(uiType));
    }

    /// <summary>
    /// 获取ui对象
    /// </summary>
    /// <param name="uiType">ui类型</param>
    /// <returns>对象</returns>
    public GameObject GetUIObject(EnumUIType uiType)
    {
        GameObject uiObj = null;
        // Returns the stored reference as it is; a type never opened, or already removed, gives
        // null.
        if (mAllUIDict.TryGetValue(uiType, out uiObj))
        {
            return uiObj;
        }

        return null;
    }

    /// <summary>
    /// 获取脚本对象 V2
    /// </summary>
    /// <typeparam name="T">T是BaseUI的子类</typeparam>
    /// <param name="uiType">ui类型</param>
    /// <returns>获取脚本对象</returns>
    public T GetUI<T>(EnumUIType uiType) where T : BaseUI
    {
        // Null when the type is not open.
        GameObject go = this.GetUIObject(uiType);
        if (go == null)
        {
            return null;
        }

        // GetComponent looks only on the UI's root object, so a T on a child gives null, as does a
        // root carrying a different BaseUI subclass.
        return go.GetComponent<T>();
    }


    #endregion

    #endregion



    #region messagebox

    /// <summary>
    /// 打开提示
    /// </summary>
    /// <param name="str">要提示的信息</param>
    public void OpenMessageTips(string str)
    {
        // Opens no UI; a "board_message" Notification carries str for whichever listener shows it.
        Notification message = new Notification("board_message", this, str);

        message.Send(false);
    }

    /// <summary>
    /// 打开单按钮messagebox
    /// </summary>
    /// <param name="str">要提示到信息</param>
    public void OpenMessageBox(string str)
    {
        // Single-button box with no handlers yet; add them with SetOKButtonFun after this call
        // returns.
        this.OpenMessageBox(EnumMessageBoxType.singleButton, str);
    }

    /// <summary>
    /// 打开双按钮messagebox
    /// </summary>
    /// <param name="str">要提示到信息</param>
    public void OpenDoubleMessageBox(string str)
    {
        this.OpenMessageBox(EnumMessageBoxType.doubleButton, str);
    }

    public void OpenDoubleMessageBox(string str, bool isRepeat)
    {
        // With isRepeat true the OK button runs its handlers without closing the box, so it can be
        // pressed again; Cancel still closes it.
        this.OpenMessageBox(EnumMessageBoxType.doubleButton, str, isRepeat);
    }

    /// <summary>
    /// 打开messagebox
    /// </summary>
    /// <param name="type">要打开的messagebox类型</param>
    /// <param name="str">要提示的信息</param>
    public void OpenMessageBox(EnumMessageBoxType type, string str)
    {
        // Order matters: the box must exist before SetMessageBoxText looks up its MessageBox
        // component.
        this.OpenMessageBox(type);
        this.SetMessageBoxText(str);
    }

    public void OpenMessageBox(EnumMessageBoxType type, string str, bool isRepeat)
    {
        // Same order as above; isRepeat only picks which OK callback the box is wired to.
        this.OpenMessageBox(type, isRepeat);
        this.SetMessageBoxText(str);
    }

    /// <summary>
    /// 设置OK按钮的点击事件
    /// </summary>
    /// <param name="handler">要添加的事件</param>
    public void SetOKButtonFun(OnTouchButtonHandler handler)
    {
        // Handlers can be added only while a box is open, and each open clears them through
        // CloseMessageBox, so the required order is: open the box, then add handlers. A call with
        // no box open is dropped.
        if (this.mMessageBoxObject == null)
        {
            return;
        }

        // Repeated calls stack handlers, and one click runs all of them in the order they were
        // added.
        this.mOKButtonFun += handler;
    }

    /// <summary>
    /// 设置Cancel按钮的点击事件
    /// </summary>
    /// <param name="handler">要添加的事件</param>
    public void SetCancelButtonFun(OnTouchButtonHandler handler)
    {
        // Same rule as SetOKButtonFun: a call made with no box open is dropped.
        if (this.mMessageBoxObject == null)
        {
            return;
        }

        this.mCancelButtonFun += handler;
    }

    /// <summary>
    /// 打开messagebox
    /// </summary>
    /// <param name="type">要打开的messagebox类型</param>
    private void OpenMessageBox(EnumMessageBoxType type)
    {
        // Opening a box closes the connecting UI and any earlier box, and with that box any
        // handlers added for it.
        this.CloseConnectingUI();

        // 如果已经存在，先关闭
        this.CloseMessageBox();

        // 初始化messagebox
        this.mMessageBoxObject = (GameObject)Object.Instantiate(ResourcesManager.Instance.GetResources("Prefab/UI/PromptUI"));

        // 设置messagebox
        MessageBox script = this.mMessageBoxObject.GetComponent<MessageBox>();
        // The prefab's buttons call back into this manager, which forwards to the handlers in
        // mOKButtonFun and mCancelButtonFun, always with param1 and param2 set to 0.
        script.SetUI(type);
        script.SetOKButtonFun(this.OnClickOKButton);
        script.SetCancelButtonFun(this.OnClickCancelButton);
    }

    /// <summary>
    /// Differs from the overload above only in which OK callback is wired.
    /// </summary>
    private void OpenMessageBox(EnumMessageBoxType type, bool isRepeat)
    {
        this.CloseConnectingUI();

        // 如果已经存在，先关闭
        this.CloseMessageBox();

        // 初始化messagebox
        this.mMessageBoxObject = (GameObject)Object.Instantiate(ResourcesManager.Instance.GetResources("Prefab/UI/PromptUI"));

        // 设置messagebox
        MessageBox script = this.mMessageBoxObject.GetComponent<MessageBox>();
        script.SetUI(type);
        if (isRepeat)
        {
            // OnClickOKButtonRepeat runs the handlers but skips CloseMessageBox, so the box and
            // its handlers stay until Cancel or another close.
            script.SetOKButtonFun(OnClickOKButtonRepeat);
        }
        else
        {
            script.SetOKButtonFun(this.OnClickOKButton);
        }
        script.SetCancelButtonFun(this.OnClickCancelButton);
    }

    /// <summary>
    /// 关闭messagebox
    /// </summary>
    public void CloseMessageBox()
    {
        // Nothing to do without a box; handlers added earlier cannot exist then, since
        // SetOKButtonFun refuses them.
        if (this.mMessageBoxObject == null)
        {
            return;
        }

        if (this.mOKButtonFun != null)
        {
            // Subtracting a delegate from itself removes its whole invocation list and leaves
            // null, so no handler survives into the next box.
            this.mOKButtonFun -= this.mOKButtonFun;
        }
        if (this.mCancelButtonFun != null)
        {
            this.mCancelButtonFun -= this.mCancelButtonFun;
        }

        // Object.Destroy acts at the end of the frame; clearing the field now lets a new box be
        // opened in the same frame.
        Object.Destroy(this.mMessageBoxObject);
        this.mMessageBoxObject = null;
    }

    /// <summary>
    /// 点击OK按钮
    /// </summary>
    /// <param name="obj">事件来源</param>
    private void OnClickOKButton(ButtonScript obj, object args, int param1, int param2)
    {
        // 如果已经赋值
        if (this.mOKButtonFun != null)
        {
            // 调用回调函数
            this.mOKButtonFun(obj, args, 0, 0);
        }

        // 关闭提示加速fps
        this.CloseMessageBox();
    }

    /// <summary>
    /// 点击cancel按钮
    /// </summary>
    /// <param name="obj">事件来源</param>
    private void OnClickCancelButton(ButtonScript obj, object args, int param1, int param2)
    {
        // 如果已经赋值
        if (this.mCancelButtonFun != null)
        {
            // 调用回调函数
            this.mCancelButtonFun(obj, args, 0, 0);
        }

        // 关闭提示加速fps
        this.CloseMessageBox();
    }

    /// <summary>
    /// 点击OK按钮
    /// </summary>
    /// <param name="obj">事件来源</param>
    private void OnClickOKButtonRepeat(ButtonScript obj, object args, int param1, int param2)
    {
        // 如果已经赋值
        if (this.mOKButtonFun != null)
        {
            // 调用回调函数
            this.mOKButtonFun(obj, args, 0, 0);
        }
    }

    /// <summary>
    /// 设置要提示的信息
    /// </summary>
    /// <param name="str">要提示的信息</param>
    private void SetMessageBoxText(string str)
    {
        // What reaches the box is the result of LanguageMgr.Get for str, not str itself.
        str = Game.Instance.LanguageMgr.Get(str);

        // Relies on a box being open; it is called only right after OpenMessageBox has created
        // one.
        MessageBox script = this.mMessageBoxObject.GetComponent<MessageBox>();
        script.SetText(str);
    }
    #endregion

    #region button event
    /// <summary>
    /// Gets the button's ButtonScript, adding one if it is missing, then registers the handler for
    /// buttonEvent with param1 and param2. Example: on a button without ButtonScript,
    /// SetButtonEventHandler(btn, e, h, 5, 0) first adds the component, then registers h.
    /// </summary>
    public static void SetButtonEventHandler(GameObject button, EnumButtonEvent buttonEvent, OnTouchButtonHandler handler, int param1, int param2)
    {
        ButtonScript buttonScrpt = button.GetComponent<ButtonScript>();
        if (buttonScrpt == null)
        {
            buttonScrpt = button.gameObject.AddComponent<ButtonScript>();
        }

        buttonScrpt.SetButtonScriptHandler(buttonEvent, handler, param1, param2);
    }

    /// <summary>
    /// Same as above, but a float param1 selects ButtonScript's float overload.
    /// </summary>
    public static void SetButtonEventHandler(GameObject button
        , EnumButtonEvent buttonEvent, OnTouchButtonHandler handler, float param1, int param2)
    {
        ButtonScript buttonScrpt = button.GetComponent<ButtonScript>();
        if (buttonScrpt == null)
        {
            buttonScrpt = button.gameObject.AddComponent<ButtonScript>();
        }

        buttonScrpt.SetButtonScriptHandler(buttonEvent, handler, param1, param2);
    }

    /// <summary>
    /// A ButtonScript is added even when only removing, so the remove call always has a component
    /// to act on.
    /// </summary>
    public static void RemoveButtonEventHandler(GameObject button, EnumButtonEvent buttonEvent)
    {
        ButtonScript buttonScrpt = button.GetComponent<ButtonScript>();
        if (buttonScrpt == null)
        {
            buttonScrpt = button.gameObject.AddComponent<ButtonScript>();
        }

        buttonScrpt.RemoveButtonScriptHandler(buttonEvent);
    }

    /// <summary>
    /// Clears every event handler on the button's ButtonScript, adding the component first if
    /// absent.
    /// </summary>
    public static void RemoveButtonAllEventHandler(GameObject button)
    {
        ButtonScript buttonScrpt = button.GetComponent<ButtonScript>();
        if (buttonScrpt == null)
        {
            buttonScrpt = button.gameObject.AddComponent<ButtonScript>();
        }

        buttonScrpt.RemoveButtonScriptAllHandler();
    }
    #endregion

    #region connecting
    /// <summary>
    /// 打开连接界面
    /// </summary>
    public void OpenConnectingUI()
    {
        // The connecting UI and the message box exclude each other: opening either closes the
        // other, since OpenMessageBox calls CloseConnectingUI.
        this.CloseMessageBox();
        this.OpenUI(EnumUIType.connecting);
    }

    public void CloseConnectingUI()
    {
        // Goes through CloseUI, so a connecting UI with BaseUI stays registered until it reports
        // Closing, and a second OpenConnectingUI before then is skipped.
        this.CloseUI(EnumUIType.connecting);
    }
    #endregion
}
