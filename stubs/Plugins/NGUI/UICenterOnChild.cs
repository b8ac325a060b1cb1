// Stands in for NGUI's UICenterOnChild (on the grid inside a scroll view): Recenter() picks the
// active child nearest the panel's clip centre and centres on it; CenterOn(child) moves the scroll
// view so that child is centred (at once: no spring headless) and then calls onFinished.
using UnityEngine;

public class UICenterOnChild : MonoBehaviour
{
    public SpringPanel.OnFinished onFinished;

    private GameObject mCenteredObject;

    public GameObject centeredObject
    {
        get { return mCenteredObject; }
    }

    void OnEnable()
    {
        Recenter();
    }

    public void Recenter()
    {
        UIScrollView view = NGUITools.FindInParents<UIScrollView>(gameObject);
        UIPanel panel = view != null ? view.panel : null;
        if (panel == null)
        {
            mCenteredObject = null;
            return;
        }
        Transform panelTrans = panel.transform;
        Vector4 clip = panel.baseClipRegion;
        Vector2 offset = panel.clipOffset;
        Vector3 center = new Vector3(clip.x + offset.x, clip.y + offset.y, 0f);

        Transform closest = null;
        float min = float.MaxValue;
        for (int i = 0; i < transform.childCount; ++i)
        {
            Transform t = transform.GetChild(i);
            if (!t.gameObject.activeInHierarchy)
            {
                continue;
            }
            Vector3 pos = NGUITools.PositionIn(panelTrans, t);
            float dist = (pos.x - center.x) * (pos.x - center.x) + (pos.y - center.y) * (pos.y - center.y);
            if (dist < min)
            {
                min = dist;
                closest = t;
            }
        }
        if (closest == null)
        {
            mCenteredObject = null;
            return;
        }
        CenterOn(closest);
    }

    public void CenterOn(Transform target)
    {
        UIScrollView view = NGUITools.FindInParents<UIScrollView>(gameObject);
        UIPanel panel = view != null ? view.panel : null;
        if (panel == null)
        {
            return;
        }
        Transform panelTrans = panel.transform;
        Vector4 clip = panel.baseClipRegion;
        Vector2 offset = panel.clipOffset;
        Vector3 center = new Vector3(clip.x + offset.x, clip.y + offset.y, 0f);
        mCenteredObject = target.gameObject;

        Vector3 move = NGUITools.PositionIn(panelTrans, target) - center;
        if (view.movement == UIScrollView.Movement.Horizontal)
        {
            move.y = 0f;
        }
        else if (view.movement == UIScrollView.Movement.Vertical)
        {
            move.x = 0f;
        }
        move.z = 0f;
        panelTrans.localPosition = panelTrans.localPosition - move;
        panel.clipOffset = new Vector2(offset.x + move.x, offset.y + move.y);
        if (onFinished != null)
        {
            onFinished();
        }
    }
}

// Stands in for NGUI's SpringPanel, of which only the finish callback type is used.
public class SpringPanel : MonoBehaviour
{
    public delegate void OnFinished();
}
