// Stands in for NGUI's UITable: Reposition() lays out its active children one after another, each
// sized by the widgets under it (centre-pivoted width x height), `columns` a row (0: one row),
// rows going down or up, with padding.
using System.Collections.Generic;
using UnityEngine;

public class UITable : UIWidgetContainer
{
    public enum Direction
    {
        Down,
        Up,
    }

    public enum Sorting
    {
        None,
        Alphabetic,
        Horizontal,
        Vertical,
    }

    public int columns = 0;
    public Direction direction = Direction.Down;
    public Sorting sorting = Sorting.None;
    public bool hideInactive = true;
    public Vector2 padding = Vector2.zero;

    private bool mReposition = false;

    // A box in a child's local space; the default one holds only the origin, as NGUI's Bounds.
    private struct Box
    {
        public float minX, minY, maxX, maxY;

        public void Encapsulate(Box b)
        {
            minX = Mathf.Min(minX, b.minX);
            minY = Mathf.Min(minY, b.minY);
            maxX = Mathf.Max(maxX, b.maxX);
            maxY = Mathf.Max(maxY, b.maxY);
        }
    }

    public bool repositionNow
    {
        set
        {
            if (value)
            {
                mReposition = true;
                enabled = true;
            }
        }
    }

    public List<Transform> GetChildList()
    {
        List<Transform> list = NGUITools.ChildList(transform, hideInactive);
        if (sorting != Sorting.None)
        {
            NGUITools.SortChildren(list, (int)sorting);
        }
        return list;
    }

    void Start()
    {
        Reposition();
        enabled = false;
    }

    void LateUpdate()
    {
        if (mReposition)
        {
            Reposition();
        }
        enabled = false;
    }

    /// <summary>
    /// Nothing is called once the layout is done, unlike NGUI, whose UITable then runs its
    /// onReposition delegate.
    /// </summary>
    public void Reposition()
    {
        mReposition = false;
        List<Transform> children = GetChildList();
        if (children.Count == 0)
        {
            return;
        }
        int cols = columns > 0 ? children.Count / columns + 1 : 1;
        int rows = columns > 0 ? columns : children.Count;
        Box[,] bounds = new Box[cols, rows];
        Box[] boundsRows = new Box[rows];
        Box[] boundsCols = new Box[cols];

        int x = 0;
        int y = 0;
        foreach (Transform t in children)
        {
            Box b = WidgetBounds(t);
            Vector3 scale = t.localScale;
            b.minX *= scale.x;
            b.maxX *= scale.x;
            b.minY *= scale.y;
            b.maxY *= scale.y;
            bounds[y, x] = b;
            boundsRows[x].Encapsulate(b);
            boundsCols[y].Encapsulate(b);
            if (++x >= columns && columns > 0)
            {
                x = 0;
                ++y;
            }
        }

        x = 0;
        y = 0;
        float xOffset = 0f;
        float yOffset = 0f;
        foreach (Transform t in children)
        {
            Box b = bounds[y, x];
            Box br = boundsRows[x];
            Box bc = boundsCols[y];
            Vector3 pos = t.localPosition;
            pos.x = xOffset - b.minX + (b.minX - br.minX) + padding.x;
            float shift = ((b.maxY - b.minY) - (bc.maxY - bc.minY)) * 0.5f - padding.y;
            if (direction == Direction.Down)
            {
                pos.y = -yOffset - b.maxY + shift;
            }
            else
            {
                pos.y = yOffset - b.minY - shift;
            }
            xOffset += br.maxX - br.minX + padding.x * 2f;
            t.localPosition = pos;
            if (++x >= columns && columns > 0)
            {
                x = 0;
                ++y;
                xOffset = 0f;
                yOffset += bc.maxY - bc.minY + padding.y * 2f;
            }
        }
    }

    // The box around every widget under t (t's own included), in t's local space.
    private Box WidgetBounds(Transform t)
    {
        bool found = false;
        Box box = new Box();
        AddWidgets(t, Vector3.zero, Vector3.one, ref box, ref found);
        return box;
    }

    private void AddWidgets(Transform t, Vector3 offset, Vector3 scale, ref Box box, ref bool found)
    {
        if (hideInactive && !t.gameObject.activeSelf)
        {
            return;
        }
        UIWidget w = t.GetComponent<UIWidget>();
        if (w != null && (!hideInactive || w.enabled))
        {
            // Each widget is centred on its own transform here. NGUI's bounds follow each widget's
            // pivot, so a widget pivoted at a corner or an edge is placed half its size away from
            // where NGUI would put it.
            float hx = Mathf.Abs(scale.x) * w.width * 0.5f;
            float hy = Mathf.Abs(scale.y) * w.height * 0.5f;
            Box wb = new Box { minX = offset.x - hx, maxX = offset.x + hx, minY = offset.y - hy, maxY = offset.y + hy };
            if (found)
            {
                box.Encapsulate(wb);
            }
            else
            {
                box = wb;
                found = true;
            }
        }
        for (int i = 0; i < t.childCount; ++i)
        {
            Transform child = t.GetChild(i);
            Vector3 childOffset = offset + Vector3.Scale(scale, child.localPosition);
            AddWidgets(child, childOffset, Vector3.Scale(scale, child.localScale), ref box, ref found);
        }
    }
}
