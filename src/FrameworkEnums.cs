/// <summary>
/// Life states of modules, scenes and UI screens.
/// </summary>
public enum EnumObjectState
{
    None,
    Initial,
    Loading,
    Ready,
    Disabled,
    Closing
}

/// <summary>
/// What happened to a GameState key.
/// </summary>
public enum EnumOperation
{
    Add,
    Remove,
    Update,
    Clear
}

/// <summary>
/// Game updates IUpdate objects in ascending order of this value.
/// </summary>
public enum EnumUpdateOrder
{
    First,
    LanguageModule
}

/// <summary>
/// NGUI events a ButtonScript forwards to its handlers.
/// </summary>
public enum EnumButtonEvent
{
    OnClick
}

public enum EnumMessageBoxType
{
    singleButton,
    doubleButton
}

/// <summary>
/// Account kinds of the publisher SDK; the value is the type SDKScript.login/bind pass on.
/// </summary>
public enum JoyAccountType
{
    EXPRESS = 0,
    FACEBOOK = 10
}
