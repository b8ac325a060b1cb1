/// <summary>
/// A Facebook friend's profile for FriendDetailGUI's RES_FACEBOOK_DETAIL_DATA notification (which
/// nothing sends yet); the same record as FriendDetail.
/// </summary>
public class FBFriendDetail : FriendDetail
{
}
