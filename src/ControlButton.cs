/*
 * A screen with no behaviour of its own beyond reporting EnumUIType.ControlButton.
 */
using UnityEngine;

public class ControlButton : BaseUI
{
    public override EnumUIType GetUIType()
    {
        return EnumUIType.ControlButton;
    }


}
