using UnityEngine;

/// <summary>
/// Rolls a label's number from a start value toward an end value over a given time, then removes
/// itself.
/// </summary>
public class RoolValueTo : MonoBehaviour
{
    private float elapsedTime;
    private float duration;
    private float ratePerSecond;
    private float currentValue;
    private UILabel lbl;
    private static RoolValueTo latest;
    private void Awake()
    {
        latest = this;
    }
    private void Update()
    {
        if (elapsedTime <= duration)
        {           
            // The last frame adds only the time left, and the sum is rounded, so the label stops at the end value.
            currentValue += Mathf.Min(Time.deltaTime, duration - elapsedTime) *ratePerSecond;            
            lbl.text = Mathf.RoundToInt(currentValue).ToString();
            elapsedTime += Time.deltaTime;
        }
        else
        {
            Destroy(this);
        }
    }
    /// <summary>
    /// 让label文本滚动20000到40000
    /// </summary>
    /// <param name="label"></param>
    /// <param name="startValue"></param>
    /// <param name="endValue"></param>
    /// <param name="time"></param>

    public static void StartRool(UILabel label,int startValue,int endValue ,float time)
    {
        // On an active object, the new component's Awake runs inside AddComponent and sets latest,
        // which the next lines configure.
        label.gameObject.AddComponent("RoolValueTo");
        latest.lbl = label;
        latest.duration = time;
        latest.currentValue = startValue;
        // Rate per second. For example, 20000 to 40000 over 2 seconds gives 10000 per second.
        latest.ratePerSecond = (endValue - startValue) /time;
    }

}
