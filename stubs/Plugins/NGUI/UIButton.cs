// Stands in for NGUI's UIButton: NGUI's OnClick message runs its onClick list while it is enabled;
// isEnabled switches its collider (or the component when it has none), as NGUI does.
using System.Collections.Generic;
using UnityEngine;

public class UIButton : UIButtonColor
{
    // The button whose onClick list is running.
    public static UIButton current;

    public List<EventDelegate> onClick = new List<EventDelegate>();

    public bool isEnabled
    {
        get
        {
            if (!enabled)
            {
                return false;
            }
            Collider col = GetComponent<Collider>();
            return col == null || col.enabled;
        }
        set
        {
            if (isEnabled == value)
            {
                return;
            }
            Collider col = GetComponent<Collider>();
            if (col != null)
            {
                col.enabled = value;
            }
            else
            {
                enabled = value;
            }
        }
    }

    void OnClick()
    {
        if (current == null && isEnabled)
        {
            current = this;
            EventDelegate.Execute(onClick);
            current = null;
        }
    }
}
