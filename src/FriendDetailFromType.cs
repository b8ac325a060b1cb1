/// <summary>
/// Where the player detail page was opened from, which decides what it shows.
/// </summary>
public enum FriendDetailFromType
{
    FromNull,
    FromFriendList,
    FromRequestList,
    FromInside,
    FromOutside,
    FromChat,
}
