using UnityEngine;

/// <summary>
/// Turns its object once by axisAngle degrees when it starts, through iTween; FortuneGUI sets the
/// fields right after adding it to spin the wheels.
/// </summary>
public class RotateObject : MonoBehaviour
{
    public Vector3 axisAngle;
    public float time = 1f;
    public float delay;
    public iTween.EaseType easeType = iTween.EaseType.easeOutCubic;
    public iTween.LoopType loopType = iTween.LoopType.none;

    void Start()
    {
        iTween.RotateAdd(gameObject, iTween.Hash("amount", axisAngle, "time", time, "delay", delay,
            "easeType", easeType, "loopType", loopType, "space", Space.Self));
    }
}
