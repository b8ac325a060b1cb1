/// <summary>
/// Steps of LoginModule's login flow, in the order ExecuteStep handles them.
/// </summary>
public enum EnumLoginModuleStep
{
    NULL,
    LOGO,
    UPDATERES,
    ANNOUNCEMENT,
    LOGIN,
    REGISTER,
    CHOOSESERVER,
    CHOOSEROLE,
    LOADMODULES,
    CUTANIMATION,
    NOVICELEVEL,
    GOINGAME,
}
