// Stands in for NGUI's UIToggle: a checkbox or, with a group, a radio button. NGUI's OnClick message
// flips it; a change runs its onChange list and switches off the others of its group.
using System.Collections.Generic;
using UnityEngine;

public class UIToggle : UIWidgetContainer
{
    // Enabled toggles, searched for the members of a group.
    public static List<UIToggle> list = new List<UIToggle>();

    // The toggle whose onChange list is running.
    public static UIToggle current;

    // Toggles sharing a non-zero group are exclusive.
    public int group = 0;
    public bool startsActive = false;
    public bool optionCanBeNone = false;
    public List<EventDelegate> onChange = new List<EventDelegate>();

    private bool mIsActive = true;
    private bool mStarted = false;

    public bool value
    {
        get { return mStarted ? mIsActive : startsActive; }
        set
        {
            if (!mStarted)
            {
                startsActive = value;
            }
            else if (group == 0 || value || optionCanBeNone)
            {
                Set(value);
            }
        }
    }

    void OnEnable()
    {
        list.Add(this);
    }

    void OnDisable()
    {
        list.Remove(this);
    }

    void Start()
    {
        mIsActive = !startsActive;
        mStarted = true;
        Set(startsActive);
    }

    void OnClick()
    {
        if (enabled)
        {
            value = !value;
        }
    }

    private void Set(bool state)
    {
        if (!mStarted)
        {
            mIsActive = state;
            startsActive = state;
            return;
        }
        if (mIsActive == state)
        {
            return;
        }
        if (group != 0 && state)
        {
            for (int i = 0, imax = list.Count; i < imax; )
            {
                UIToggle other = list[i];
                if (other != this && other.group == group)
                {
                    other.Set(false);
                }
                if (list.Count != imax)
                {
                    imax = list.Count;
                    i = 0;
                }
                else
                {
                    ++i;
                }
            }
        }
        mIsActive = state;
        if (current == null)
        {
            UIToggle previous = current;
            current = this;
            EventDelegate.Execute(onChange);
            current = previous;
        }
    }
}
