/*
 * Keeps the client's friend and friend-request state in step with the server and drives the friend
 * screens from it. Send methods put a role id, either passed in or held in lookID, into a network
 * message. The handlers registered in OnLoad decode replies with Game.Serial, upsert records into
 * dictionaries keyed by role id, and then call refreshGUI or post notifications. For
 * Facebook-channel roles, a detail page waits on a bit mask in flag: the server reply, the profile
 * step and the portrait step each OR in a bit, and the page opens when flag equals
 * BIT_REQUEST_ALL.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using Net;
using Object = System.Object;
using UnityEngine;
using SolnoVia;
using ProtoBuf.Meta;

public class FriendModule : BaseObject
{
    /// <summary>
    /// Accepted friends keyed by role id. recvFriendList, recvAddFriend and recvDelFriend write it,
    /// and the detail and Facebook steps read base fields from it.
    /// </summary>
    private Dictionary<ulong, FriendBase> mFriendBase = new Dictionary<ulong, FriendBase>();
    /// <summary>
    /// Pending requests keyed by role id, filled by recvApplyList and shrunk by deleteApply.
    /// </summary>
    private Dictionary<ulong, ApplyBase> mApplyBase = new Dictionary<ulong, ApplyBase>();

    /// <summary>
    /// Detail records built from detail replies, one per role id and replaced by a later reply.
    /// Each record's flag collects the Facebook request bits.
    /// </summary>
    private Dictionary<ulong, FriendDetail> mFriendDetail = new Dictionary<ulong, FriendDetail>();
    private Dictionary<ulong, ApplyDetail> mApplyDetail = new Dictionary<ulong, ApplyDetail>();

    /// <summary>
    /// Buffer that getFriendList reuses. It is cleared and refilled on each call, so a list a
    /// caller keeps changes at the next call.
    /// </summary>
    private List<FriendBase> mFriendList = new List<FriendBase>();
    private List<ApplyBase> mApplyList = new List<ApplyBase>();

    /// <summary>
    /// Role id of the entry being viewed. sendFriendDetail, sendApplyDetail, getFriendDetail and
    /// getApplyDetail all read it, so it must be set before any of them.
    /// </summary>
    private ulong mLookID;	
	
	private friendType mfriendType  = friendType.friend_type;

	/// <summary>
	/// A single record reused for every incoming invite. recvInviteFriend clears and refills it,
	/// then passes this same object in its notification.
	/// </summary>
	private InviteDetail mInviteDetail	= new InviteDetail();
	
    public FriendModule()
    {
        AutoRegisterToModuleManager = true;
    }
	
    public friendType friendType
    {
        get { return mfriendType; }
        set { mfriendType = value; }
    }
	
    public ulong lookID
    {
        get { return mLookID; }
        set { mLookID = value; }
    }

	public InviteDetail inviteDetail
	{
		get { return mInviteDetail; }
		set { mInviteDetail = value; }
	}
    protected override void OnLoad()
    {
        // Each key ties a server message to a handler below. Until OnLoad runs, replies to the
        // send methods have no handler in this module.
        NetManager.GetInstance().AddCallback("FL", recvFriendList);
        NetManager.GetInstance().AddCallback("AL", recvApplyList);
		
        NetManager.GetInstance().AddCallback("AF", recvAddFriend);
        NetManager.GetInstance().AddCallback("DF", recvDelFriend);

        NetManager.GetInstance().AddCallback("FD", recvFriendDetail);
        NetManager.GetInstance().AddCallback("AD", recvApplyDetail);

        NetManager.GetInstance().AddCallback("GF", recvFriendGift);

		NetManager.GetInstance().AddCallback("IVF", recvInviteFriend);


        base.OnLoad();
    }

    protected override void OnRelease()
    {
        base.OnRelease();
    }

    public List<FriendBase> getFriendList()
    {
        mFriendList.Clear();
        // Order follows the dictionary's enumeration; no sorting happens here.
        for (int index = 0; index < mFriendBase.Count; index++)
        {
            var friend = mFriendBase.ElementAt(index);
            mFriendList.Add(friend.Value);
        }

        return mFriendList;
    }
    
    /// <summary>
    /// Builds a new list on each call. Two passes put every friend whose state is true ahead of
    /// every friend whose state is false, and each group keeps dictionary order. For example,
    /// states [false, true, false] give the order 2nd, 1st, 3rd.
    /// </summary>
    public List<FriendBase> getSortFriendList()
    {
        List<FriendBase> sortList = new List<FriendBase>();
        for (int index = 0; index < mFriendBase.Count; index++)
        {
            var friend = mFriendBase.ElementAt(index);
            if (friend.Value.state)
            {
                sortList.Add(friend.Value);
            }
        }
        for (int index = 0; index < mFriendBase.Count; index++)
        {
            var friend = mFriendBase.ElementAt(index);
            if (!friend.Value.state)
            {
                sortList.Add(friend.Value);
            }
        }
        return sortList;
    }

    public List<ApplyBase> getApplyList()
    {
        mApplyList.Clear();
        for (int index = 0; index < mApplyBase.Count; index++)
        {
            var apply = mApplyBase.ElementAt(index);
            mApplyList.Add(apply.Value);
        }
        return mApplyList;
    }

    public FriendDetail getFriendDetail()
    {
        // Returns null until a detail reply for lookID has been stored by recvFriendDetail.
        if (!mFriendDetail.ContainsKey(lookID))
            return null;

        return mFriendDetail[lookID];
    }

    public ApplyDetail getApplyDetail()
    {
        if(!mApplyDetail.ContainsKey(lookID))
            return null;

        return mApplyDetail[lookID];
    }

    /// <summary>
    /// Matches on the userID string, not on the role id, using a linear scan. Only the first match
    /// changes, and an unknown userID changes nothing. No redraw is triggered.
    /// </summary>
    public void refreshFriendBase(string userID,string fbName, int sex)
    {
        for (int index = 0; index < mFriendBase.Count; index++)
        {
            var friend = mFriendBase.ElementAt(index);
            if (friend.Value.userID == userID)
            {
                friend.Value.fbname = fbName;
                friend.Value.sex    = sex;
                break;
            }

        }
    }

    /// <summary>
    /// Stores a loaded portrait on the first friend with this userID; nothing is redrawn.
    /// </summary>
    public void refreshFriendBase(string userID, Texture tex)
    {
        for (int index = 0; index < mFriendBase.Count; index++)
        {
            var friend = mFriendBase.ElementAt(index);
            if (friend.Value.userID == userID)
            {
                friend.Value.icon = tex;
                break;
            }

        }
    }

    /// <summary>
    /// Same lookup as refreshFriendBase but over pending requests; return and break end the scan
    /// alike.
    /// </summary>
    public void refreshApplyBase(string userID, string fbName, int sex)
    {
        for (int index = 0; index < mApplyBase.Count; index++)
        {
            var apply = mApplyBase.ElementAt(index);
            if (apply.Value.userID == userID)
            {
                apply.Value.fbname = fbName;
                apply.Value.sex = sex;
                return;
            }

        }
    }

    public void refreshApplyBase(string userID, Texture tex)
    {
        for (int index = 0; index < mApplyBase.Count; index++)
        {
            var apply = mApplyBase.ElementAt(index);
            if (apply.Value.userID == userID)
            {
                apply.Value.icon = tex;
                return;
            }

        }
    }

    /// <summary>
    /// Edits local state only. An unknown role id returns before refreshGUI, so nothing is redrawn.
    /// </summary>
    public void deleteFriend(ulong roleID)
    {
        if (!mFriendBase.ContainsKey(roleID))
        {
            return;
        }

        mFriendBase.Remove(roleID);

        refreshGUI();
    }

    /// <summary>
    /// Request counterpart of deleteFriend, with the same early return for unknown ids.
    /// </summary>
    public void deleteApply(ulong roleID)
    {
        if (!mApplyBase.ContainsKey(roleID))
        {
            return;
        }

        mApplyBase.Remove(roleID);

        refreshGUI();
    }

    public void sendFriendList()
    {
        NetManager.GetInstance().SendMsgToServer("FL");
    }

     public void sendApplyList()
    {
        NetManager.GetInstance().SendMsgToServer("AL");
  }

    /// <summary>
    /// The reply goes to recvFriendDetail, which drops it unless the role is already in
    /// mFriendBase.
    /// </summary>
    public void sendFriendDetail()
    {
        MsgInt64 msg = new MsgInt64();
        msg.dbid = lookID;
        NetManager.GetInstance().SendMsgToServer("FD", msg);
    }

    /// <summary>
    /// The reply goes to recvApplyDetail, which drops it unless the role is already in mApplyBase.
    /// </summary>
    public void sendApplyDetail()
    {
        MsgInt64 msg = new MsgInt64();
        msg.dbid = lookID;
        NetManager.GetInstance().SendMsgToServer("AD", msg);
    }

    public void sendFriendGift(ulong roleID, ulong money)
    {
        MsgFriendGift msg = new MsgFriendGift();
        msg.roleid = roleID;
       msg.money = money;
        NetManager.GetInstance().SendMsgToServer("GF", msg);
    }

    public void sendApplyFriend(ulong roleID)
    {
        // GameState must hold a boxed ulong under "roleID", or this unboxing cast throws.
        ulong id = (ulong)Game.Instance.GameState["roleID"];
        // Sending to the player's own id returns silently. A role already in mFriendBase shows a
        // message and sends nothing.
        if(roleID == id)
        {
            return;
        }

        if (mFriendBase.ContainsKey(roleID))
        {
            GameMessage.ShowMessage("friend relation");
            return;
        }

        MsgInt64 msg = new MsgInt64();
        msg.dbid = roleID;
        NetManager.GetInstance().SendMsgToServer("APF", msg);
    }

    public void sendAddFriend(ulong roleID)
    {
        // Unlike sendApplyFriend, this does no self or duplicate check. A reply under the same key
        // is upserted by recvAddFriend.
        MsgInt64 msg = new MsgInt64();
        msg.dbid = roleID;
        NetManager.GetInstance().SendMsgToServer("AF", msg);
    }

    public void sendDelApply(ulong roleID)
    {
        MsgInt64 msg = new MsgInt64();
        msg.dbid = roleID;
        NetManager.GetInstance().SendMsgToServer("DA", msg);
    }

    public void sendDelFriend(ulong roleID)
    {
        MsgInt64 msg = new MsgInt64();
        msg.dbid = roleID;
        NetManager.GetInstance().SendMsgToServer("DF", msg);
    }

	public void sendFriendInvite(ulong roleID)
	{
		MsgInt64 msg = new MsgInt64();
		msg.dbid = roleID;
		NetManager.GetInstance().SendMsgToServer("IVF", msg);
		// The message is shown right after SendMsgToServer returns, not when a reply arrives.
		GameMessage.ShowMessage("SEND INVITATION SUCCESSED");
	}

	public void sendInviteEnterGame(ulong roleID)
	{
		MsgInt64 msg = new MsgInt64();
		msg.dbid = roleID;
		NetManager.GetInstance().SendMsgToServer("IVE", msg);
	}

    /// <summary>
    /// Copies only roleID, name, portrait and state from the reply into a fresh FriendBase. That
    /// record replaces any earlier one for the same role id.
    /// </summary>
    private void recvAddFriend(Message msg)
    {
        MemoryStream stream = new MemoryStream(msg.ReadBytes());
        MsgFriendBase  evt  = Game.Serial.Deserialize(stream, null, typeof(MsgFriendBase)) as MsgFriendBase;
        
        FriendBase f  = new FriendBase();
        f.roleID = evt.roleid;
        f.name   = evt.name;
        f.protrait   = evt.portrait;
        f.state  = evt.state;

        // The ContainsKey branch makes this an upsert, because Dictionary.Add throws on a repeated
        // key.
        if (mFriendBase.ContainsKey(f.roleID))
        {
            mFriendBase[f.roleID] = f;
        }
        else
        {
            mFriendBase.Add(f.roleID, f);
        }
        GameMessage.ShowMessage(" add friend succeed ");
        refreshGUI();
    }

    private void recvDelFriend(Message msg)
    {
        // The role id arrives as a raw int64 rather than a serialized message and is cast to
        // ulong. Ids not in the table are ignored with no redraw.
        ulong roleID = (ulong)msg.ReadInt64();
        if (!mFriendBase.ContainsKey(roleID))
        {
            return;       
        }

        mFriendBase.Remove(roleID);
       refreshGUI();
    }

    /// <summary>
    /// Merges the list into mFriendBase, adding or replacing records by role id. Friends absent
    /// from this list stay in the dictionary. A single refreshGUI follows the whole batch.
    /// </summary>
    private void recvFriendList(Message msg)
    {
        MemoryStream stream = new MemoryStream(msg.ReadBytes());
        MsgFriendList msglist = Game.Serial.Deserialize(stream, null, typeof(MsgFriendList)) as MsgFriendList;
        for(int idx = 0; idx < msglist.friend_list.Count; idx++)
        {
            FriendBase f = new FriendBase();
            f.roleID = msglist.friend_list[idx].roleid;
            f.name   = msglist.friend_list[idx].name;
            f.protrait   = msglist.friend_list[idx].portrait;
            f.state  = msglist.friend_list[idx].state;
            f.channel_id        = (int)msglist.friend_list[idx].channel_id;
            f.userID            = msglist.friend_list[idx].username;
            if (mFriendBase.ContainsKey(f.roleID))
            {
                mFriendBase[f.roleID] = f;
            }
            else
            {
                mFriendBase.Add(f.roleID, f);
            }
        }
        refreshGUI();
    }

    private void recvApplyList(Message msg)
    {
        // Requests arrive in the same MsgFriendList shape as friends and merge into mApplyBase the
        // same way; entries absent from the list are kept.
        MemoryStream stream = new MemoryStream(msg.ReadBytes());
        MsgFriendList msglist = Game.Serial.Deserialize(stream, null, typeof(MsgFriendList)) as MsgFriendList;
        for (int idx = 0; idx < msglist.friend_list.Count; idx++)
        {
            ApplyBase f = new ApplyBase();
            f.roleID = msglist.friend_list[idx].roleid;
            f.name = msglist.friend_list[idx].name;
            f.protrait = msglist.friend_list[idx].portrait;
            f.state = msglist.friend_list[idx].state;
            f.channel_id        = (int)msglist.friend_list[idx].channel_id;
            f.userID            = msglist.friend_list[idx].username;

            if (mApplyBase.ContainsKey(f.roleID))
            {
                mApplyBase[f.roleID] = f;
            }
            else
            {
                mApplyBase.Add(f.roleID, f);
            }
        }
        refreshGUI();
    }

    /// <summary>
    /// Joins two sources. Name, portrait, channel and userID come from the cached FriendBase; game
    /// type, nationality, money, sex and win/loss come from the reply. A reply for a role not in
    /// mFriendBase is dropped, so the friend list must arrive first.
    /// </summary>
    private void recvFriendDetail(Message msg)
    {
        MemoryStream stream = new MemoryStream(msg.ReadBytes());
        MsgFriendDetail data = Game.Serial.Deserialize(stream, null, typeof(MsgFriendDetail)) as MsgFriendDetail;
        
        if(!mFriendBase.ContainsKey(data.roleid))
        {
            return;
        }
        
        FriendDetail d = new FriendDetail();
        d.roleID        = data.roleid;
        d.name          = mFriendBase[d.roleID].name;
        d.protrait      = mFriendBase[d.roleID].protrait;
        d.channel_id    = mFriendBase[d.roleID].channel_id;
        d.userID        = mFriendBase[d.roleID].userID;

        d.gametype      = data.gametype;
        d.nationality   = (int)data.nationality;
        d.money         = data.money;
        d.sex           = (int)data.sex;

        // Scans every KPI entry, so the later value wins if a type repeats, and a missing type
        // leaves win or lost at its default. For example, [Win 5, Lose 2, Win 7] gives win 7 and
        // lost 2.
        for (int index = 0; index < data.count.kpi_count.Count; ++index)
        {
            if (data.count.kpi_count[index].kpi_type == TKPIType.TKPIType_Win)
            {
                d.win = (ulong)data.count.kpi_count[index].kpi_value;
            }
            
            if (data.count.kpi_count[index].kpi_type == TKPIType.TKPIType_Lose)
            {
                d.lost = (ulong)data.count.kpi_count[index].kpi_value;
            }
        }

        // Stored before the Facebook step because friendFaceBookInfo looks the record up in
        // mFriendDetail and returns if it is absent.
        if(mFriendDetail.ContainsKey(d.roleID))
        {
            mFriendDetail[d.roleID] = d;
        }else
        {
            mFriendDetail.Add(d.roleID,d);
        }
        
        // d is the object now held in mFriendDetail, so setting flag here updates the stored
        // record. Other channels open the detail view at once, unless PlayerDataModule is not
        // loaded.
        if(d.channel_id == (int)Channel.CHANNEL_FACEBOOK)
        {
            d.flag |= (int)Request_flag.BIT_REQUEST_FACEBOOK;
            friendFaceBookInfo(d.roleID);
        }
        else
        {
            PlayerDataModule module = ModuleManager.Instance.GetModule<PlayerDataModule>();
            if (module == null)
                return;
            module.FriendListOpenDetail();
        }
    }

    private void recvApplyDetail(Message msg)
    {
        // Mirrors recvFriendDetail for requests: base fields come from mApplyBase, and the request
        // detail view is opened instead.
        MemoryStream stream = new MemoryStream(msg.ReadBytes());
        MsgFriendDetail data = Game.Serial.Deserialize(stream, null, typeof(MsgFriendDetail)) as MsgFriendDetail;

        if (!mApplyBase.ContainsKey(data.roleid))
        {
            return;
        }

        ApplyDetail d = new ApplyDetail();
        d.roleID        = data.roleid;
        d.name          = mApplyBase[d.roleID].name;
        d.protrait      = mApplyBase[d.roleID].protrait;
        d.channel_id    = mApplyBase[d.roleID].channel_id;
        d.userID        = mApplyBase[d.roleID].userID;


        d.gametype      = data.gametype;
        d.nationality   = (int)data.nationality;
        d.money         = data.money;
        d.sex           = (int)data.sex;

        for (int index = 0; index < data.count.kpi_count.Count; ++index)
        {
            if (data.count.kpi_count[index].kpi_type == TKPIType.TKPIType_Win)
            {
                d.win = (ulong)data.count.kpi_count[index].kpi_value;
            }

            if (data.count.kpi_count[index].kpi_type == TKPIType.TKPIType_Lose)
            {
                d.lost = (ulong)data.count.kpi_count[index].kpi_value;
            }
        }

        if (mApplyDetail.ContainsKey(d.roleID))
        {
            mApplyDetail[d.roleID] = d;
        }
        else
        {
            mApplyDetail.Add(d.roleID, d);
        }

        if (d.channel_id == (int)Channel.CHANNEL_FACEBOOK )
        {
            d.flag |= (int)Request_flag.BIT_REQUEST_FACEBOOK;

            applyFaceBookInfo(d.roleID);
        }
        else
        {
            PlayerDataModule module = ModuleManager.Instance.GetModule<PlayerDataModule>();
            if (module == null)
                return;

            module.RequestListOpenDetail();
        }
    }

	private void recvInviteFriend(Message msg)
	{
		// Win and lost are only set when the reply carries those KPI types, so the shared record
		// is cleared before it is refilled.
		mInviteDetail.ClearData();

		MemoryStream stream					 = new MemoryStream(msg.ReadBytes());
		MsgFriendDetail  data				 = Game.Serial.Deserialize(stream, null, typeof(MsgFriendDetail)) as MsgFriendDetail;

		mInviteDetail.roleID				 = data.roleid;
		// Name and portrait come from the reply's info block, so no cached entry is needed, and an
		// invite from any role is shown.
		mInviteDetail.name					 = data.info.name;
		mInviteDetail.protrait				 = data.info.portrait;
		mInviteDetail.nationality			 = (int)data.nationality;
		mInviteDetail.sex					 = (int)data.sex;
		mInviteDetail.money					 = data.money;
		mInviteDetail.gametype				 = data.gametype;
		for (int index = 0; index < data.count.kpi_count.Count; ++index)
		{
			if (data.count.kpi_count[index].kpi_type == TKPIType.TKPIType_Win)
			{
				mInviteDetail.win = (ulong)data.count.kpi_count[index].kpi_value;
			}

			if (data.count.kpi_count[index].kpi_type == TKPIType.TKPIType_Lose)
			{
				mInviteDetail.lost = (ulong)data.count.kpi_count[index].kpi_value;
			}
		}
		// Listeners receive mInviteDetail itself, which the next invite overwrites in place.
		Notification notification			 = new Notification("SHOW_CHAT_INVITE", this, mInviteDetail);
		notification.Send();
	}
    private void recvFriendGift(Message msg)
    {
        // The reply's id decides the path. If it equals the player's own role id, roleMoney is
        // replaced with the reply's money; otherwise the money is added to the stored balance and
        // the giver's name is shown. For example, a balance of 500 plus a received 100 gives 600.
        MemoryStream stream = new MemoryStream(msg.ReadBytes());
        MsgFriendGiftResult data = Game.Serial.Deserialize(stream, null, typeof(MsgFriendGiftResult)) as MsgFriendGiftResult;
        
        ulong roleID    = data.id;
        ulong id        = (ulong)Game.Instance.GameState["roleID"];
        long money      = (long)data.money;

        if(roleID  == id)
        {
            GameMessage.ShowMessage(" Gift Succeed !");

            Game.Instance.GameState["roleMoney"] = System.Convert.ToInt64(money);
        }else
        {
            // Convert.ToInt64 reads the stored balance whatever integral type it was boxed as.
            long pmoney = System.Convert.ToInt64(Game.Instance.GameState["roleMoney"]);

            string name = data.name;
            string text = "";
            text +=  name + " gave you " + money.ToString() +  " coins.";
            Game.Instance.GameState["roleMoney"] = System.Convert.ToInt64(pmoney + money);
            GameMessage.ShowMessage(text);            
        }

        // Sent on both paths so that money displays redraw.
        Notification notification = new Notification("ref_money_gui", this, null);
        notification.Send();
    }

    /// <summary>
    /// Outside a game, this closes any open detail page and then either opens the friend screen or,
    /// if it is already open, asks it to redraw. So a list or add reply received outside a game
    /// brings the friend screen up. During a game, only the in-game refresh notification is sent.
    /// Nothing happens if PlayerDataModule is not loaded.
    /// </summary>
    private void refreshGUI()
    {
        PlayerDataModule module = ModuleManager.Instance.GetModule<PlayerDataModule>();
        if (module == null)
            return;

        if(!module.IsGaming)
        {
            if(UIManager.GetInstance().IsOPenState(EnumUIType.FriendDetailGUI))
            {
                UIManager.GetInstance().CloseUI(EnumUIType.FriendDetailGUI);
            }

            if (!UIManager.GetInstance().IsOPenState(EnumUIType.FriendGUI))
            {
                UIManager.GetInstance().OpenUI(EnumUIType.FriendGUI);
            }
            else
            {
                Notification notification = new Notification("ref_friend_gui", this, null);
                notification.Send();
            }
        }
        else
        {
            Notification notification = new Notification("REFRESH_INSIDE_FRIEND_GUI", this, null);
            notification.Send();
        }

    }

    /// <summary>
    /// Builds a relative Graph API path for id, names and gender. For example, "u1" gives
    /// "/v2.0/u1?fields=id,first_name,last_name,gender".
    /// </summary>
    public string linkUrl(String username)
    {
        string link = "";
        link += "/v2.0/";
        link += username;
        link += "?fields=";
        link += "id,first_name,last_name,gender";
        return link;
    }

    /// <summary>
    /// Proceeds only when both the base and the detail record exist. It marks the profile step done
    /// at once, then either reuses a portrait texture from PlayerDataModule or starts a 128 by 128
    /// picture load whose result goes to friendTextureCallBack.
    /// </summary>
    public void friendFaceBookInfo(ulong roleID)
    {
        if (!mFriendBase.ContainsKey(roleID))
            return;

        if (!mFriendDetail.ContainsKey(roleID))
            return;

        FriendBase  f = mFriendBase[roleID];
        FriendDetail d = mFriendDetail[roleID];

        if (f == null || d == null)
            return;

        d.flag |= (int)Request_flag.BIT_REQUEST_USERINFO;

        PlayerDataModule module = ModuleManager.Instance.GetModule<PlayerDataModule>();
        // A non-null texture here skips the download and sets the portrait bit directly.
        Texture fbTexture = module.PoPFBTexture(f.userID);

        if (fbTexture == null)
        {
            // An exception while starting the load is logged and swallowed, which leaves the
            // portrait bit unset, so the page does not open.
            try
            {
                Game.Instance.LoadPictureAPI(FaceBookUtil.GetPictureURL(f.userID, 128, 128, null), friendTextureCallBack, f.roleID, f.userID);
            }
            catch (Exception)
            {
                GameDebug.LogError("miserable");
            }
        }
        else
        {
            d.flag |= (int)Request_flag.BIT_REQUEST_PORTRAIT;
            // With a cached texture, the mask can be completed, and the page opened, within this
            // call.
            if (d.flag == (int)Request_flag.BIT_REQUEST_ALL)
            {
                Notification notification = new Notification("openFriendDetail", this, null);
                notification.Send();
            }
        }
    }

    /// <summary>
    /// Receives the role id and userID that were passed to LoadPictureAPI. A null texture returns
    /// and leaves the portrait bit unset. Otherwise the texture is cached under the userID and the
    /// bit is added.
    /// </summary>
    void friendTextureCallBack(Texture tex, ulong id, string usrID)
    {
        if (null == tex)
        {
            return;
        }

        PlayerDataModule module = ModuleManager.Instance.GetModule<PlayerDataModule>();
 
        // If the detail record is gone, the texture is not cached either.
        if (mFriendDetail.ContainsKey(id))
        {
            module.PushFBtexture(usrID, tex);

            mFriendDetail[id].flag |= (int)Request_flag.BIT_REQUEST_PORTRAIT;

            if (mFriendDetail[id].flag == (int)Request_flag.BIT_REQUEST_ALL)
            {
                Notification notification = new Notification("openFriendDetail", this, null);
                notification.Send();
            }
        }
    }

    /// <summary>
    /// Handles a profile reply by finding the first detail record whose userID equals the profile's
    /// id. It stores the last name followed by the first name with no separator, so last_name "B"
    /// and first_name "A" give "BA". It then adds the USERINFO bit. An error or an empty profile
    /// returns early. A missing "id", "last_name", "first_name" or "gender" key makes the
    /// dictionary indexer throw KeyNotFoundException.
    /// </summary>
    void friendCallBack(FBResult res)
    {
        if (res.Error != null)
        {
            GameDebug.LogError(res.Error);
            return;
        }

        Dictionary<string, string> profile = FaceBookUtil.DeserializeJSONProfile(res.Text);
        if(profile.Count <=0)
        {
            return;
        }

        string usrID  =  profile["id"];
        for (int index = 0; index < mFriendDetail.Count; index++)
        {
            var friend = mFriendDetail.ElementAt(index);
            if (friend.Value.userID == usrID)
            {
                string name = profile["last_name"] + profile["first_name"];
                // "male" gives 1; any other gender text gives 0.
                int sex     = profile["gender"] == "male" ? 1 : 0;

                friend.Value.name   = name;
                friend.Value.sex    = sex;
                friend.Value.flag |= (int)Request_flag.BIT_REQUEST_USERINFO;

                if (friend.Value.flag == (int)Request_flag.BIT_REQUEST_ALL)
                {
                    Notification notification = new Notification("openFriendDetail", this, null);
                    notification.Send();
                }

                break;
            }
        }

    }

    // apply 
    public void applyFaceBookInfo(ulong roleID)
    {
        // Same steps as friendFaceBookInfo but on the request tables, except that an exception
        // while starting the load is swallowed without a log.
        if (!mApplyBase.ContainsKey(roleID))
            return;

        if (!mApplyDetail.ContainsKey(roleID))
            return;

        ApplyBase f     = mApplyBase[roleID];
        ApplyDetail d   = mApplyDetail[roleID];
        
        if (f == null || d == null)
            return;

        d.flag |= (int)Request_flag.BIT_REQUEST_USERINFO;

        PlayerDataModule module = ModuleManager.Instance.GetModule<PlayerDataModule>();
        Texture fbTexture = module.PoPFBTexture(f.userID);

        if(fbTexture == null)
        {
            try
            {
                Game.Instance.LoadPictureAPI(FaceBookUtil.GetPictureURL(f.userID, 128, 128, null), applyTextureCallBack, f.roleID, f.userID);
            }
            catch (Exception)
            {

            }

        }else
        {
            d.flag |= (int)Request_flag.BIT_REQUEST_PORTRAIT;
            if (d.flag == (int)Request_flag.BIT_REQUEST_ALL)
            {
                Notification notification = new Notification("openApplyDetailPage", this, null);
                notification.Send();
            }
        }
    }

    /// <summary>
    /// Request counterpart of friendTextureCallBack; a completed mask opens the request detail
    /// page.
    /// </summary>
    void applyTextureCallBack(Texture tex, ulong id, string usrID)
    {
        if (null == tex)
        {
            return;
        }

        PlayerDataModule module = ModuleManager.Instance.GetModule<PlayerDataModule>();

        if (mApplyDetail.ContainsKey(id))
        {
            module.PushFBtexture(usrID, tex);
            mApplyDetail[id].flag |= (int)Request_flag.BIT_REQUEST_PORTRAIT;

            if (mApplyDetail[id].flag == (int)Request_flag.BIT_REQUEST_ALL)
            {
                Notification notification = new Notification("openApplyDetailPage", this, null);
                notification.Send();
            }
        }
    }

    /// <summary>
    /// Request counterpart of friendCallBack, matching the profile id against mApplyDetail records.
    /// </summary>
    void applyCallBack(FBResult res)
    {
        if (res.Error != null)
        {
            GameDebug.LogError(res.Error);
            return;
        }

        Dictionary<string, string> profile = FaceBookUtil.DeserializeJSONProfile(res.Text);
        if(profile.Count  <= 0)
        {
            return;
        }

        string usrID = profile["id"];
        for (int index = 0; index < mApplyDetail.Count; index++)
        {
            var friend = mApplyDetail.ElementAt(index);
            if (friend.Value.userID == usrID)
            {
                string name       = profile["last_name"] + profile["first_name"];
                int sex           = profile["gender"] == "male" ? 1 : 0;

                friend.Value.name   = name;
                friend.Value.sex    = sex;
                friend.Value.flag |= (int)Request_flag.BIT_REQUEST_USERINFO;
                if (friend.Value.flag == (int)Request_flag.BIT_REQUEST_ALL)
                {
                    Notification notification = new Notification("openApplyDetailPage", this, null);
                    notification.Send();
                }

                break;
            }
        }
    }
}
