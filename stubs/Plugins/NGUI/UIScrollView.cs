// Stands in for NGUI's UIScrollView: the panel its content scrolls in. Nothing is dragged headless;
// ResetPosition() moves the view back to where it started, and onDragFinished is held for a drag.
using UnityEngine;

public class UIScrollView : MonoBehaviour
{
    public enum Movement
    {
        Horizontal,
        Vertical,
        Unrestricted,
    }

    public delegate void OnDragFinished();

    public Movement movement = Movement.Horizontal;
    public OnDragFinished onDragFinished;

    private UIPanel mPanel;
    private bool mStartKept = false;
    private Vector3 mStartPosition;
    private Vector2 mStartClipOffset;

    public UIPanel panel
    {
        get
        {
            if (mPanel == null)
            {
                mPanel = GetComponent<UIPanel>();
            }
            return mPanel;
        }
    }

    void Awake()
    {
        KeepStart();
    }

    public void ResetPosition()
    {
        KeepStart();
        transform.localPosition = mStartPosition;
        if (panel != null)
        {
            panel.clipOffset = mStartClipOffset;
        }
    }

    private void KeepStart()
    {
        if (mStartKept)
        {
            return;
        }
        mStartKept = true;
        mStartPosition = transform.localPosition;
        mStartClipOffset = panel != null ? panel.clipOffset : Vector2.zero;
    }
}
