using UnityEngine;

/// <summary>
/// Base of every screen UIManager opens. OnLoad runs when the object wakes (register handlers
/// there), OnStart before its first frame, OnUpdate every frame once Ready, and OnRelease once
/// when it closes: through Release (UIManager.CloseUI) or when the object is destroyed.
/// </summary>
public abstract class BaseUI : MonoBehaviour
{
    /// <summary>
    /// A full-screen UI stops the main camera's rendering while it is open.
    /// </summary>
    public bool isFullScreen = false;

    private EnumObjectState state = EnumObjectState.None;

    public event StateChangedHandler StateChanged;

    public EnumObjectState State
    {
        get { return state; }
        protected set
        {
            if (state == value)
            {
                return;
            }
            EnumObjectState oldState = state;
            state = value;
            if (StateChanged != null)
            {
                StateChanged(this, value, oldState);
            }
        }
    }

    public abstract EnumUIType GetUIType();

    void Awake()
    {
        State = EnumObjectState.Initial;
        State = EnumObjectState.Loading;
        OnLoad();
    }

    void Start()
    {
        OnStart();
        // A screen placed in a scene gets no LoadData call from UIManager.
        if (State == EnumObjectState.Loading)
        {
            State = EnumObjectState.Ready;
        }
    }

    void Update()
    {
        if (State == EnumObjectState.Ready)
        {
            OnUpdate(Time.deltaTime);
        }
    }

    void OnDestroy()
    {
        // Destroyed without Release (UIManager.CloseAllUI): still remove its handlers.
        if (State != EnumObjectState.Closing && State != EnumObjectState.None)
        {
            OnRelease();
            State = EnumObjectState.None;
        }
    }

    /// <summary>
    /// Called by UIManager right after the screen is created with parameters.
    /// </summary>
    public virtual void SetUIWhenOpening(params object[] uiParams)
    {
        LoadData();
    }

    /// <summary>
    /// Called by UIManager right after the screen is created; the screen is then Ready.
    /// </summary>
    public virtual void LoadData()
    {
        State = EnumObjectState.Ready;
    }

    /// <summary>
    /// Closes the screen: Closing tells UIManager to forget it, then OnRelease runs and the
    /// object is destroyed.
    /// </summary>
    public void Release()
    {
        if (State == EnumObjectState.Closing || State == EnumObjectState.None)
        {
            return;
        }
        State = EnumObjectState.Closing;
        OnRelease();
        State = EnumObjectState.None;
        Destroy(gameObject);
    }

    protected virtual void OnLoad()
    {
    }

    protected virtual void OnStart()
    {
    }

    protected virtual void OnUpdate(float deltaTime)
    {
    }

    protected virtual void OnRelease()
    {
    }
}
