// Stands in for NGUI's TweenAlpha: moves the alpha of the widget or panel on its object (or the
// first one below) from `from` to `to`.
using UnityEngine;

public class TweenAlpha : UITweener
{
    public float from = 1f;
    public float to = 1f;

    private UIRect mRect;

    public float value
    {
        get
        {
            UIRect rect = Rect();
            return rect != null ? rect.alpha : 1f;
        }
        set
        {
            UIRect rect = Rect();
            if (rect != null)
            {
                rect.alpha = value;
            }
        }
    }

    private UIRect Rect()
    {
        if (mRect == null)
        {
            mRect = GetComponent<UIRect>();
            if (mRect == null)
            {
                mRect = GetComponentInChildren<UIRect>();
            }
        }
        return mRect;
    }

    protected override void OnUpdate(float factor, bool isFinished)
    {
        value = Mathf.Lerp(from, to, factor);
    }
}
