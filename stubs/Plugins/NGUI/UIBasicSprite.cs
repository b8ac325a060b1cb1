// Stands in for NGUI's UIBasicSprite and its two kinds, UISprite (an atlas sprite by name) and
// UITexture (a whole texture): they hold what they would draw.
using UnityEngine;

public abstract class UIBasicSprite : UIWidget
{
    protected float mFillAmount = 1f;

    public float fillAmount
    {
        get { return mFillAmount; }
        set { mFillAmount = Mathf.Clamp01(value); }
    }
}

public class UISprite : UIBasicSprite
{
    private string mSpriteName;

    public string spriteName
    {
        get { return mSpriteName; }
        set { mSpriteName = value; }
    }
}

public class UITexture : UIBasicSprite
{
    private Texture mTexture;

    public Texture mainTexture
    {
        get { return mTexture; }
        set { mTexture = value; }
    }
}
