/*
 * Plain data record for one friend's profile, win/loss counts, flag and avatar texture, with no
 * behavior of its own.
 */
using UnityEngine;

public class FriendDetail
{
    public ulong roleID;
    public string name;
    public string protrait;
    public string gametype;
    public ulong money;
    public int nationality; //国籍
    public ulong win;
    public ulong lost;
    public int sex;
	public int channel_id;
    public string userID; //id
    public Texture icon; //头像图片


    public int flag;
};
