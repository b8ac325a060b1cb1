/*
 * Spinner shown while waiting on a reply: OnLoad flips the icon 180 degrees about Y once, then
 * each OnUpdate call turns it 5 degrees about Z.
 */
using UnityEngine;

public class ConnectingUI : BaseUI
{
    public UISprite sprite_Icon;
    float rotateZ = 5;
	
    public override EnumUIType GetUIType()
    {
        return EnumUIType.connecting;
    }

    protected override void OnLoad()
    {
        sprite_Icon.transform.Rotate(new Vector3(0, 180, 0));
        base.OnLoad();
    }

    protected override void OnUpdate(float deltaTime)
    {
        sprite_Icon.transform.Rotate(new Vector3(0, 0, rotateZ));
        base.OnUpdate(deltaTime);
    }
}
