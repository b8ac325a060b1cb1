/*
 * Animates a heart tip between two world points. Markers are placed at both points, the tip starts
 * at the first marker, and its position and scale tweens play forward.
 */
using UnityEngine;
using SolnoVia;
/// <summary>
/// 提示爱心脚本
/// </summary>
public class TipHeart : MonoBehaviour{
    
    public UISprite SptTip;
    public UISprite SptFrom;
    public UISprite SptTo;
    public TweenScale TScaleTip;
    public TweenPosition TPosTip;

    //设置位置信息，摄像机
    public void SetPositionData(Vector3 FromPos,Vector3 ToPos,Camera GuiCam)
    {
        SptFrom.transform.position = FromPos;
        SptTo.transform.position = ToPos;
        SptTip.transform.localPosition = SptFrom.transform.localPosition;

        TPosTip.from = SptFrom.transform.localPosition;
        TPosTip.to = SptTo.transform.localPosition;

        TPosTip.PlayForward();
        TScaleTip.PlayForward();

    }

    public void DeleteThis()
    {
        Destroy(this.gameObject);
    }
}
