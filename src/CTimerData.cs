using System;

/// <summary>
/// One countdown of a BaseObject: the handler runs once the server time reaches m_FinishTime.
/// </summary>
public class CTimerData
{
    public DateTime m_FinishTime;
    public TimeFinishHandler m_Handler;

    public CTimerData(DateTime finishTime, TimeFinishHandler handler)
    {
        m_FinishTime = finishTime;
        m_Handler = handler;
    }

    /// <summary>
    /// True when this timer calls the given handler (same method on the same target).
    /// </summary>
    public bool IsCompare(TimeFinishHandler handler)
    {
        return m_Handler == handler;
    }
}
