/// <summary>
/// Bits of what a Facebook friend's detail page still waits for; it opens at BIT_REQUEST_ALL.
/// </summary>
public enum Request_flag
{
    BIT_REQUEST_USERINFO = 1,
    BIT_REQUEST_FACEBOOK = 2,
    BIT_REQUEST_PORTRAIT = 4,
    BIT_REQUEST_ALL = 7,
}
