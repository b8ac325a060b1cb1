// Stands in for NGUI's NGUITools helpers the game calls, and the child-list helpers NGUI's grid,
// table and centring share.
using System.Collections.Generic;
using UnityEngine;

public static class NGUITools
{
    // Instantiates the prefab under the parent with an identity local transform and the parent's
    // layer; an empty GameObject when prefab is null.
    public static GameObject AddChild(GameObject parent, GameObject prefab)
    {
        GameObject go = prefab != null ? Object.Instantiate(prefab) as GameObject : new GameObject();
        if (go != null && parent != null)
        {
            Transform t = go.transform;
            t.parent = parent.transform;
            t.localPosition = Vector3.zero;
            t.localRotation = Quaternion.identity;
            t.localScale = Vector3.one;
            go.layer = parent.layer;
        }
        return go;
    }

    public static void SetActive(GameObject go, bool state)
    {
        if (go != null)
        {
            go.SetActive(state);
        }
    }

    public static T FindInParents<T>(GameObject go) where T : Component
    {
        for (Transform t = go != null ? go.transform : null; t != null; t = t.parent)
        {
            T comp = t.GetComponent<T>();
            if (comp != null)
            {
                return comp;
            }
        }
        return null;
    }

    // The direct children of t in order, leaving out inactive ones when hideInactive.
    internal static List<Transform> ChildList(Transform t, bool hideInactive)
    {
        List<Transform> list = new List<Transform>();
        for (int i = 0; i < t.childCount; ++i)
        {
            Transform child = t.GetChild(i);
            if (!hideInactive || child.gameObject.activeInHierarchy)
            {
                list.Add(child);
            }
        }
        return list;
    }

    // NGUI's sortings: 1 by name, 2 left to right, 3 top to bottom.
    internal static void SortChildren(List<Transform> list, int sorting)
    {
        if (sorting == 1)
        {
            list.Sort((a, b) => string.Compare(a.name, b.name));
        }
        else if (sorting == 2)
        {
            list.Sort((a, b) => a.localPosition.x.CompareTo(b.localPosition.x));
        }
        else if (sorting == 3)
        {
            list.Sort((a, b) => b.localPosition.y.CompareTo(a.localPosition.y));
        }
    }

    // Where p (below ancestor) lies in ancestor's local space, by local positions and scales.
    internal static Vector3 PositionIn(Transform ancestor, Transform p)
    {
        Vector3 pos = Vector3.zero;
        for (Transform t = p; t != null && t != ancestor; t = t.parent)
        {
            pos = t.localPosition + Vector3.Scale(t.localScale, pos);
        }
        return pos;
    }
}
