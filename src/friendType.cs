/// <summary>
/// Which list the friend screen shows; FriendGUI stores its tab value, 1 for friends, 3 for requests.
/// </summary>
public enum friendType
{
    friend_type = 1,
}
