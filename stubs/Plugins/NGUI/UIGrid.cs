// Stands in for NGUI's UIGrid: Reposition() lays out its active children in cells of
// cellWidth x cellHeight, maxPerLine a line (0: one line), in order or sorted by `sorting`.
using System.Collections.Generic;
using UnityEngine;

public class UIGrid : UIWidgetContainer
{
    public enum Arrangement
    {
        Horizontal,
        Vertical,
    }

    public enum Sorting
    {
        None,
        Alphabetic,
        Horizontal,
        Vertical,
    }

    public Arrangement arrangement = Arrangement.Horizontal;
    public Sorting sorting = Sorting.None;
    public int maxPerLine = 0;
    public float cellWidth = 200f;
    public float cellHeight = 200f;
    public bool hideInactive = true;

    private bool mReposition = false;

    // Asks for a reposition on the next update.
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

    public Transform GetChild(int index)
    {
        List<Transform> list = GetChildList();
        return index < list.Count ? list[index] : null;
    }

    void Start()
    {
        Reposition();
        enabled = false;
    }

    void Update()
    {
        if (mReposition)
        {
            Reposition();
        }
        enabled = false;
    }

    /// <summary>
    /// Unlike NGUI's UIGrid, which calls its onReposition delegate once the children are placed,
    /// this stub has no such callback, so nothing is told when a layout finishes.
    /// </summary>
    public void Reposition()
    {
        mReposition = false;
        int x = 0;
        int y = 0;
        foreach (Transform t in GetChildList())
        {
            float depth = t.localPosition.z;
            t.localPosition = arrangement == Arrangement.Horizontal
                ? new Vector3(cellWidth * x, -cellHeight * y, depth)
                : new Vector3(cellWidth * y, -cellHeight * x, depth);
            if (++x >= maxPerLine && maxPerLine > 0)
            {
                x = 0;
                ++y;
            }
        }
    }
}
