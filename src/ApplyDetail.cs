/// <summary>
/// The detail page of a pending friend request; the same record as a friend's FriendDetail.
/// </summary>
public class ApplyDetail : FriendDetail
{
}
