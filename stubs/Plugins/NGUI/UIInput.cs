// Stands in for NGUI's UIInput: a text field holding its value; a new value runs onChange and is
// shown on its label (the label's own text while empty).
using System.Collections.Generic;
using UnityEngine;

public class UIInput : MonoBehaviour
{
    // The input whose onChange list is running.
    public static UIInput current;

    // The label showing the value; the first UILabel below when not set.
    public UILabel label;
    public List<EventDelegate> onChange = new List<EventDelegate>();

    private string mValue = "";
    private string mDefaultText;
    private bool mDoInit = true;

    public string value
    {
        get { return mValue; }
        set
        {
            Init();
            if (value == null)
            {
                value = "";
            }
            if (mValue == value)
            {
                return;
            }
            mValue = value;
            UpdateLabel();
            if (current == null)
            {
                current = this;
                EventDelegate.Execute(onChange);
                current = null;
            }
        }
    }

    // NGUI 2.x name of value.
    public string text
    {
        get { return value; }
        set { this.value = value; }
    }

    void Awake()
    {
        Init();
    }

    private void Init()
    {
        if (!mDoInit)
        {
            return;
        }
        mDoInit = false;
        if (label == null)
        {
            label = GetComponentInChildren<UILabel>();
        }
        if (label != null)
        {
            mDefaultText = label.text;
        }
    }

    private void UpdateLabel()
    {
        if (label != null)
        {
            label.text = string.IsNullOrEmpty(mValue) ? mDefaultText : mValue;
        }
    }
}
