using UnityEngine;

/// <summary>
/// A one-column table of rows of different heights (the room chat list): Reposition stacks the
/// active children from the top down, each as tall as its tallest widget.
/// </summary>
public class UIRichTable : UIWidgetContainer
{
    public void Reposition()
    {
        float y = 0f;
        for (int i = 0; i < transform.childCount; i++)
        {
            Transform child = transform.GetChild(i);
            if (!child.gameObject.activeSelf)
                continue;
            child.localPosition = new Vector3(0f, -y, 0f);
            int height = 0;
            foreach (UIWidget widget in child.GetComponentsInChildren<UIWidget>())
            {
                if (widget.height > height)
                    height = widget.height;
            }
            y += height;
        }
    }
}
