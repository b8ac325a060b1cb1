/// <summary>
/// One pending friend request; the same record as a friend-list entry.
/// </summary>
public class ApplyBase : FriendBase
{
}
