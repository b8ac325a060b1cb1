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
        Vector3 center = ClipCenter(panel);

        Transform closest = null;
        float min = float.MaxValue;
        for (int i = 0; i < transform.childCount; ++i)
        {
            Transform t = transform.GetChild(i);
            if (!t.gameObject.activeInHierarchy)
            {
                continue;
            }
            Vector3 pos = NGUITools.PositionIn(panel.transform, t);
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
        mCenteredObject = target.gameObject;

        Vector3 move = NGUITools.PositionIn(panel.transform, target) - ClipCenter(panel);
        if (view.movement == UIScrollView.Movement.Horizontal)
        {
            move.y = 0f;
        }
        else if (view.movement == UIScrollView.Movement.Vertical)
        {
            move.x = 0f;
        }
        move.z = 0f;
        panel.transform.localPosition = panel.transform.localPosition - move;
        panel.clipOffset = new Vector2(panel.clipOffset.x + move.x, panel.clipOffset.y + move.y);
        if (onFinished != null)
        {
            onFinished();
        }
    }

    static Vector3 ClipCenter(UIPanel panel)
    {
        return new Vector3(panel.baseClipRegion.x + panel.clipOffset.x, panel.baseClipRegion.y + panel.clipOffset.y, 0f);
    }
}

// Stands in for NGUI's SpringPanel, of which only the finish callback type is used.
public class SpringPanel : MonoBehaviour
{
    public delegate void OnFinished();
}
