using UnityEngine;

/// <summary>
/// Rolls a label's number from a start value toward an end value over a given time, then removes
/// itself.
/// </summary>
public class RoolValueTo : MonoBehaviour
{
    private float startTime;
    private float endtime;
    private float num;
    private float num2;
    private UILabel lbl;
    private static RoolValueTo r;
    private void Awake()
    {
        r = this;
    }
    private void Update()
    {
        if (startTime <= endtime)
        {           
            // The last frame adds only the time left, and the sum is rounded, so the label stops at the end value.
            num2 += Mathf.Min(Time.deltaTime, endtime - startTime) *num;            
            lbl.text = Mathf.RoundToInt(num2).ToString();
            startTime += Time.deltaTime;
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
        // On an active object, the new component's Awake runs inside AddComponent and sets r,
        // which the next lines configure.
        label.gameObject.AddComponent("RoolValueTo");
        r.lbl = label;
        r.endtime = time;
        r.num2 = startValue;
        // Rate per second. For example, 20000 to 40000 over 2 seconds gives 10000 per second.
        r.num = (endValue - startValue) /time;
    }

}
