using System;
using System.Collections.Generic;

/// <summary>
/// Base of modules and scenes: Load/Release drive OnLoad/OnRelease through the states Loading,
/// Ready, Closing and None; countdowns added here are run by Game.CountdownComputing.
/// </summary>
public class BaseObject
{
    private EnumObjectState state = EnumObjectState.Initial;
    private List<CTimerData> timeList = new List<CTimerData>();

    public event StateChangedHandler StateChanged;

    /// <summary>
    /// Set in a module's constructor so that Load registers it with ModuleManager (and, for an
    /// IUpdate module, with Game's update loop).
    /// </summary>
    public bool AutoRegisterToModuleManager { get; set; }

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
            OnStateChange(value, oldState);
            if (StateChanged != null)
            {
                StateChanged(this, value, oldState);
            }
        }
    }

    public List<CTimerData> TimeList
    {
        get { return timeList; }
    }

    /// <summary>
    /// Registration comes first, so the module can be found even while its OnLoad runs.
    /// </summary>
    public void Load()
    {
        if (AutoRegisterToModuleManager)
        {
            ModuleManager.Instance.RegisterModule(this);
        }
        State = EnumObjectState.Loading;
        OnLoad();
        State = EnumObjectState.Ready;
    }

    /// <summary>
    /// Pending countdowns are dropped; unregistering is ModuleManager.UnRegisterModule's job.
    /// </summary>
    public void Release()
    {
        State = EnumObjectState.Closing;
        OnRelease();
        timeList.Clear();
        State = EnumObjectState.None;
    }

    protected virtual void OnLoad()
    {
    }

    protected virtual void OnRelease()
    {
    }

    protected virtual void OnStateChange(EnumObjectState newState, EnumObjectState oldState)
    {
    }

    /// <summary>
    /// Runs handler with this object once the server time reaches finishTime (checked once a
    /// second after Game.InitTimeCount).
    /// </summary>
    public void AddTimeCountdown(DateTime finishTime, TimeFinishHandler handler)
    {
        timeList.Add(new CTimerData(finishTime, handler));
        if (Game.Instance != null)
        {
            Game.Instance.AddTimeFinish(this);
        }
    }

    /// <summary>
    /// Called by Game after it has taken the finished timer out of TimeList.
    /// </summary>
    public void DoTimeFinish(BaseObject obj, CTimerData data)
    {
        if (data != null && data.m_Handler != null)
        {
            data.m_Handler(obj);
        }
    }
}
