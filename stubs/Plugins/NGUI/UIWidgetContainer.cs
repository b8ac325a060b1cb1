// Stands in for NGUI's UIWidgetContainer (the base of grids, tables, toggles and progress bars) and
// UIButtonColor (the base of UIButton; its colour tints are drawing only).
using UnityEngine;

public class UIWidgetContainer : MonoBehaviour
{
}

public class UIButtonColor : UIWidgetContainer
{
}
