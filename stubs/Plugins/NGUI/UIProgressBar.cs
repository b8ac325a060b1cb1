// Stands in for NGUI's UIProgressBar and UISlider: hold a value between 0 and 1.
using UnityEngine;

public class UIProgressBar : UIWidgetContainer
{
    private float mValue = 1f;

    public float value
    {
        get { return mValue; }
        set { mValue = Mathf.Clamp01(value); }
    }
}

public class UISlider : UIProgressBar
{
    // NGUI 2.x name of value.
    public float sliderValue
    {
        get { return value; }
        set { this.value = value; }
    }
}
