using UnityEngine;

/// <summary>
/// One entry of the friend list, filled from MsgFriendBase; the Facebook name, sex and picture are
/// added later for Facebook accounts.
/// </summary>
public class FriendBase
{
    public ulong roleID;
    public string name;
    public string protrait;
    public bool state; //在线
    public int channel_id;
    public string userID; //平台账号
    public string fbname;
    public int sex;
    public Texture icon; //头像图片
}
