/// <summary>
/// How the player signs in: as a guest (the default) or with Facebook.
/// </summary>
public enum LoginType
{
    EnumGuest,
    EnumFacebook,
}
