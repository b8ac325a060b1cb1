// Stands in for NGUI's UIRect: the base of widgets and panels, with an alpha each kind keeps.
using UnityEngine;

public abstract class UIRect : MonoBehaviour
{
    public abstract float alpha { get; set; }
}
