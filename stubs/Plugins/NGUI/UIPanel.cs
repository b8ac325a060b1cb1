// Stands in for NGUI's UIPanel: holds its alpha and clip region (x, y centre; z, w size) and the
// clip offset a scroll view moves; nothing is clipped or drawn.
using UnityEngine;

public class UIPanel : UIRect
{
    private float mAlpha = 1f;
    private Vector4 mClipRange = new Vector4(0f, 0f, 300f, 200f);
    private Vector2 mClipOffset = Vector2.zero;

    public override float alpha
    {
        get { return mAlpha; }
        set { mAlpha = Mathf.Clamp01(value); }
    }

    public Vector4 baseClipRegion
    {
        get { return mClipRange; }
        set { mClipRange = value; }
    }

    public Vector2 clipOffset
    {
        get { return mClipOffset; }
        set { mClipOffset = value; }
    }
}
