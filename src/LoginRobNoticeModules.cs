/*
 * Keeps two client-side modules: one rebuilds a defense log list from a "login_RobNotice"
 * notification and announces it, and one mirrors the player's common and system mail in two
 * dictionaries keyed by mail id. Mail arrives through network callbacks registered in OnLoad, is
 * merged into the dictionaries and, when new, written to the local database through db.UnityDBCS.
 * Reward, delete and read-state replies update the same entries and the database, then raise UI
 * notifications such as "ref_mail_gui" and "refresh_mail_flag". sendRequestMail must run before
 * the replies it triggers, because it resets the counters that recvRequestMail compares with the
 * server's totals before opening the mail UI.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.IO;
using System.Security.Cryptography;

#region login RobNotice
//////////////////////////////////////////////////////////////////////////
// LoginRobNotice
//////////////////////////////////////////////////////////////////////////
public class LoginRobNoticeModules : BaseObject, IUpdate
{
	//List
	public List<LoginRobNoticeInfo> Loglist = new List<LoginRobNoticeInfo>();

	public LoginRobNoticeModules()
	{
		AutoRegisterToModuleManager = true;
	}

	protected override void OnLoad()
	{
		// The handler is subscribed here and removed in OnRelease through a new delegate to the
		// same method; removal relies on delegates to the same instance method comparing equal.
		MessageController.Instance.AddNotification("login_RobNotice", new ControllerHandler(LoginRobNotice));
	}

	protected override void OnRelease()
	{
		MessageController.Instance.RemoveNotification("login_RobNotice", new ControllerHandler(LoginRobNotice));
	}

    public void OnUpdate(float ElapsedSeconds)
    {
    }

	/// <summary>
	/// Reports EnumUpdateOrder.First as this module's update slot, while OnUpdate itself does
	/// nothing.
	/// </summary>
	public EnumUpdateOrder Order
	{
        get
		{
			return EnumUpdateOrder.First;
		}
	} 

	//**************************************************
	//处理消息
	//**************************************************
	public void LoginRobNotice(Notification notify)
	{
		//关闭连接UI
		UIManager.GetInstance().CloseConnectingUI();
		//检测返回数据
		if(notify.Content == null)
			return;
		
		//检测错误码 
		Dictionary<string, object> dict = notify.Content as Dictionary<string, object>;
		// Code 0 means success; any other value is shown to the player and ends processing, so
		// Loglist keeps its previous contents and no "GetloginRobNotic" notification goes out.
		int code = int.Parse(dict["code"].ToString());
		//检测错误
		if(code != 0)
		{
            // The message box gets a key built from the code, e.g. code 12 opens "Key_12".
            UIManager.GetInstance().OpenMessageBox("Key_" + code);
			return ;
		}
		
		

		// The list is rebuilt only when the reply carries "defenseLogList"; without that key the
		// previous entries stay and listeners are still notified below.
		if(dict.ContainsKey("defenseLogList"))
		{
			//清理
			Loglist.Clear();

			// Each element must be a dictionary that LoginRobNoticeInfo.LoginRobNotice_Item can
			// parse; entries are appended in reply order, so Loglist indexes match the server
			// list.
			List<object> list = dict["defenseLogList"] as List<object>;
			foreach(object jd in list)
			{
				//类强转
				LoginRobNoticeInfo item = LoginRobNoticeInfo.LoginRobNotice_Item(jd as Dictionary<string, object>);
				//临时添加到list;
				Loglist.Add(item);
			}
		}

		// Sent after every successful reply; listeners receive this module as sender and can read
		// the rebuilt list through GetLoginList.
		Notification notification=new Notification( "GetloginRobNotic", this);
		notification.Send (false);
	}
	
	/// <summary>
	/// Gets the login list.
	/// </summary>
	/// <returns>The login list.</returns>
	public List<LoginRobNoticeInfo> GetLoginList()
	{
		// Returns the live list, not a copy: callers that change it change the module's state, and
		// the next reply carrying a log list clears it.
		return Loglist;
	}


}
#endregion


#region Mail
//////////////////////////////////////////////////////////////////////////
// Mail
//////////////////////////////////////////////////////////////////////////
public class SendCommonData
{
	/// <summary>
	/// Recipient id; ClearData resets it to UInt64.MinValue, which is 0.
	/// </summary>
	public UInt64 recvid;	//收件人Id
	public string recvname;
	public string title;
	public string content;

	public SendCommonData()
	{}
	/// <summary>
	/// Resets every field so the draft held by MailModule starts empty; sendCommonMail calls this
	/// after each send.
	/// </summary>
	public void ClearData()
	{
		recvid = UInt64.MinValue;
		recvname = string.Empty;
		title = string.Empty;
		content = string.Empty;
	}
}

/// <summary>
/// One mail as kept in memory and in the local mail tables; MailModule sets type to 2 for common
/// mail and 1 for system mail, and isLook marks a mail as read or its reward as taken.
/// </summary>
public class RecvMailData
{ 
//FROM db
//	mailID integer pk，
//	roleID bigint，
//	sendid integer，
//	sendname nvarchar(32)，
//	title nvarchar(32)，
//	content nvarchar(64)，
//	reward int，
//	type integer，
//	isLook bit，
//	sendtime int

	public UInt64 roleID;
	public UInt64 mailID;
	public UInt64 sendid;
	public string sendname;
	public string title;
	public string content;
	/// <summary>
	/// Send time in seconds since the Unix epoch; GetMaillist adds it to that base to compute the
	/// mail's age.
	/// </summary>
	public UInt32 sendtime;
	/// <summary>
	/// A nonzero reward keeps sendlookCommonMail from marking a common mail as read; such mail is
	/// marked through the reward reply instead.
	/// </summary>
	public UInt64 reward;
	public int	  type;
	public bool  isLook;

    public RecvMailData()
	{}
}

public class MailModule : BaseObject
{  
	/// <summary>
	/// Seven days in milliseconds: 7*24*60*60*1000 = 604,800,000.
	/// </summary>
	public static UInt64 mSystemTimeOut = 7*24*60*60*1000;
	/// <summary>
	/// Seven days in milliseconds, compared in GetMaillist against the mail's age in milliseconds.
	/// </summary>
	public static UInt64 mCommonTimeOut = 7*24*60*60*1000 ;
	
    public MailModule()
    {
		AutoRegisterToModuleManager = true;
    }

	protected override void OnLoad()
    {
		// CheckState starts cleared; recvMailFlag sets it from the server's flag byte, and a
		// complete mail list in recvRequestMail clears it again.
		CheckState = false;
	    // Each callback is keyed by a message id string; OnRelease removes the same seven pairs,
	    // so a handler added here needs a matching removal there.
	    Net.NetManager.GetInstance().AddCallback("RCM", new Net.MsgHandler(recvCommonMail));
        Net.NetManager.GetInstance().AddCallback("RMAIL", new Net.MsgHandler(recvRequestMail));
	    Net.NetManager.GetInstance().AddCallback("SRAD", new Net.MsgHandler(recvSystemReward));
	    Net.NetManager.GetInstance().AddCallback("CRAD", new Net.MsgHandler(recvCommonReward));
        Net.NetManager.GetInstance().AddCallback("DSM", new Net.MsgHandler(recvSystemDelete));
	    Net.NetManager.GetInstance().AddCallback("DCM", new Net.MsgHandler(recvCommonDelete));        
		Net.NetManager.GetInstance().AddCallback("MFG", new Net.MsgHandler(recvMailFlag));  
									 
        base.OnLoad(); 
    }

	protected override void OnRelease()
    {
	    Net.NetManager.GetInstance().RemoveCallback("RCM", new Net.MsgHandler(recvCommonMail));
        Net.NetManager.GetInstance().RemoveCallback("RMAIL", new Net.MsgHandler(recvRequestMail));
	    Net.NetManager.GetInstance().RemoveCallback("SRAD", new Net.MsgHandler(recvSystemReward));
	    Net.NetManager.GetInstance().RemoveCallback("CRAD", new Net.MsgHandler(recvCommonReward));
        Net.NetManager.GetInstance().RemoveCallback("DSM", new Net.MsgHandler(recvSystemDelete));
	    Net.NetManager.GetInstance().RemoveCallback("DCM", new Net.MsgHandler(recvCommonDelete));
		Net.NetManager.GetInstance().RemoveCallback("MFG", new Net.MsgHandler(recvMailFlag));
	    base.OnRelease();
    }

	/// <summary>
	/// Totals announced by the server in the latest mail list reply; recvRequestMail compares them
	/// with the received counters below.
	/// </summary>
	public UInt32 				mCommonSize = 0;
	public UInt32 				mSystemSize = 0;
	/// <summary>
	/// Counts of mails received since the last sendRequestMail; they grow across several replies
	/// until they equal the totals.
	/// </summary>
	public UInt32				mCommonRecvCount = 0;
	public UInt32				mSystemRecvCount = 0;
	
	/// <summary>
	/// Draft exposed through SendMailData; sendCommonMail clears this object after sending,
	/// whichever object was passed to it.
	/// </summary>
	SendCommonData 				mSendMailData = new SendCommonData();
	/// <summary>
	/// Mail keyed by mail id; every insert path checks the key, so an id that already exists
	/// replaces the entry instead of adding a second one.
	/// </summary>
	Dictionary<UInt64, RecvMailData> mCommonMail = new Dictionary<UInt64, RecvMailData>();
	Dictionary<UInt64, RecvMailData> mSystemMail = new Dictionary<UInt64, RecvMailData>();

	/// <summary>
	/// Reused buffer returned by GetMaillist; each call clears and refills it, so a list kept by a
	/// caller changes on the next call.
	/// </summary>
	List<RecvMailData> mMaillist = new List<RecvMailData>();
 
	public SendCommonData SendMailData
    {
        get
        {
            return mSendMailData;
        }
		set
		{
			mSendMailData = value;
		}
    }
	public bool CheckState
	{
		get;
		set;
	}

	/// <summary>
	/// Replaces both dictionaries with the local database rows for the current role id; when a
	/// query returns null that dictionary stays empty, and for a duplicate mail id the later row
	/// wins.
	/// </summary>
	public void loadMail()
	{
		mCommonMail.Clear();
		mSystemMail.Clear();
		UInt64 roleid = (UInt64)Game.Instance.GameState["roleID"];
		List<RecvMailData> commonMaillist = db.UnityDBCS.GetInstance().queryCommonMail(roleid);
		List<RecvMailData> systemMaillist = db.UnityDBCS.GetInstance().querySystemMail(roleid);
		if (null != commonMaillist)
		{
			foreach(RecvMailData md in commonMaillist)
			{
				if(mCommonMail.ContainsKey(md.mailID))
				{
					mCommonMail[md.mailID]	= md;
				}
				else
				{
					mCommonMail.Add(md.mailID, md);
				}
			}
		}
		if (null != systemMaillist)
		{
			foreach(RecvMailData md in systemMaillist)
			{
				if(mSystemMail.ContainsKey(md.mailID))
				{
					mSystemMail[md.mailID]	= md;
				}
				else
				{
					mSystemMail.Add(md.mailID, md);
				}
			}
		}
	}


	/// <summary>
	/// Builds the display list: common mail first, walked from the last index down, then system
	/// mail in the same reverse order. Common mail at least mCommonTimeOut old is deleted from the
	/// database and the dictionary instead of being listed; system mail is not aged out here.
	/// </summary>
	public List<RecvMailData> GetMaillist()
	{
		mMaillist.Clear();

		// Server time is taken as seconds, the same unit as sendtime, and both are added to the
		// same base date.
		Int64 currentime = Game.Instance.GetCurrentServerTime(); 
        System.DateTime end1 = System.DateTime.Parse("01/01/1970");
        end1 = end1.AddSeconds(currentime);//end1时间为现在时间
		UInt64 roleid = (UInt64)Game.Instance.GameState["roleID"];
		//判断是否过期
		for (int i=mCommonMail.Count-1; i>=0; i--)
		{
			// ElementAt enumerates the dictionary up to index i on each step, so the pair is read
			// fresh every iteration.
			KeyValuePair<UInt64, RecvMailData> pair = mCommonMail.ElementAt(i);

            System.DateTime start1 = System.DateTime.Parse("01/01/1970");
            start1 = start1.AddSeconds(pair.Value.sendtime);//start1时间为发送邮件时间
            //两个时间间隔=开始时间-结束时间
			TimeSpan timeSpan = end1.Subtract(start1);
			// Only the difference of the two times matters: a mail sent 604,800 seconds before the
			// server time is 604,800,000 ms old, reaches mCommonTimeOut and is removed.
			UInt64 timeout = (UInt64)timeSpan.TotalMilliseconds;
			if (timeout >= mCommonTimeOut)
			{
				// The database row is deleted first, by current role id and the mail's own id, and
				// then the in-memory entry.
				db.UnityDBCS.GetInstance().onDeleteCommonMail(roleid, pair.Value.mailID);
				mCommonMail.Remove(pair.Key);
				continue;
			}
			mMaillist.Add(pair.Value);
		}
		for (int i=mSystemMail.Count-1; i>=0; i--)
		{ 
			KeyValuePair<UInt64, RecvMailData> pair = mSystemMail.ElementAt(i); 
			mMaillist.Add(pair.Value);
		}
		return mMaillist;
	}
	 
	/// <summary>
	/// Deleting an id that is not present does nothing; these helpers touch only memory, and the
	/// delete reply handlers remove the database rows themselves.
	/// </summary>
	public void deleteCMail(UInt64 mailID)
	{
		if (!mCommonMail.ContainsKey(mailID))
			return;
		mCommonMail.Remove(mailID);
	} 
	public void deleteSMail(UInt64 mailID)
	{
		if (!mSystemMail.ContainsKey(mailID))
			return;
			
		mSystemMail.Remove(mailID);
	}
     
	//_SendCommonMail:
	// -> mailid, roleid, sendid, name, title, content
    //<- none
	public void sendCommonMail(SendCommonData mail) //include wish
	{
		// Only recipient id, name, title and content are copied into the outgoing message; no mail
		// id or send time is set by the client here.
		SolnoVia.MsgCommonMail sendData = new SolnoVia.MsgCommonMail();
        sendData.recvid = mail.recvid; 
		sendData.name = mail.recvname;
		sendData.title = mail.title;
		sendData.content = mail.content;
        Net.NetManager.GetInstance().SendMsgToServer("SCM", sendData);
		// The module's draft is cleared after the send is handed to NetManager; the mail argument
		// is cleared only if the caller passed SendMailData itself.
		mSendMailData.ClearData();
	}

	//recv someone common mail
    public void recvCommonMail(Net.Message msg)
	{
        // The payload is read as one byte block and deserialized into a MsgCommonMail through
        // Game.Serial.
        MemoryStream mStream = new MemoryStream(msg.ReadBytes());
        SolnoVia.MsgCommonMail recvCommonData= Game.Serial.Deserialize(mStream, null, typeof(SolnoVia.MsgCommonMail)) as SolnoVia.MsgCommonMail ;
		
		RecvMailData data = new RecvMailData();
		data.mailID = recvCommonData.mailid;
		data.sendid = recvCommonData.sendid;
		data.sendname = recvCommonData.name;
		data.title = recvCommonData.title;
		data.content = recvCommonData.content;
		data.sendtime = recvCommonData.sendtime;
		// Type 2 marks common mail, as in recvRequestMail, where system mail gets 1.
		data.type = 2;
		data.reward = recvCommonData.reward;
		data.roleID = (UInt64)Game.Instance.GameState["roleID"];
		data.isLook = false;
		// A known id is replaced in memory without a database write; only a new id is saved, so
		// the stored row keeps the values from its first arrival.
		if (mCommonMail.ContainsKey(data.mailID))
		{
			mCommonMail[data.mailID]	= data;
		}
		else
		{
			mCommonMail.Add(data.mailID, data);
			db.UnityDBCS.GetInstance().onSaveCommonMail(data);
		}
	}
	
	//_QuestMailAll
	// ->
	// <-SucceedQuestMailAll  MsgMailList
	public void sendRequestMail()
	{
        SolnoVia.MsgRequestMail sendData = new SolnoVia.MsgRequestMail();
        // Every held common and system mail id is listed in the request, in dictionary enumeration
        // order.
        for (int i = 0; i < mCommonMail.Count; i++)
        {
            KeyValuePair<UInt64, RecvMailData> pair = mCommonMail.ElementAt(i);
            sendData.commonList.Add(pair.Key);
        }
        for (int i = 0; i < mSystemMail.Count; i++)
        {
            KeyValuePair<UInt64, RecvMailData> pair = mSystemMail.ElementAt(i);
            sendData.systemList.Add(pair.Key);
        }
 
		// Counters are reset before the send, so replies to this request count from zero; replies
		// that arrive without a prior reset add to the old counts.
		mCommonRecvCount = 0;
		mSystemRecvCount = 0;
		Net.NetManager.GetInstance().SendMsgToServer("RMAIL",sendData);
	}
	 
	//_SucceedQuestMail:
	//->MsgMailList
	public void recvRequestMail(Net.Message msg)
	{
        MemoryStream mStream = new MemoryStream(msg.ReadBytes());
        SolnoVia.MsgMailList recvListMailData = Game.Serial.Deserialize(mStream, null, typeof(SolnoVia.MsgMailList)) as SolnoVia.MsgMailList;

		// Totals are overwritten by every reply while the counters accumulate: with commonSize 5,
		// replies carrying 3 and then 2 common mails reach 5 only on the second reply.
		mCommonSize = recvListMailData.commonSize;
		mSystemSize = recvListMailData.systemSize;

		for (int i = 0; i < recvListMailData.commonList.Count; i++)
		{
			mCommonRecvCount ++;
			RecvMailData data = new RecvMailData();
			data.mailID = recvListMailData.commonList[i].mailid;
			data.sendid = recvListMailData.commonList[i].sendid;
 			data.sendname = recvListMailData.commonList[i].name;
			data.title = recvListMailData.commonList[i].title;
			data.content = recvListMailData.commonList[i].content;
			data.sendtime = recvListMailData.commonList[i].sendtime;
			data.reward = recvListMailData.commonList[i].reward;
			data.type = 2;
			data.roleID = (UInt64)Game.Instance.GameState["roleID"];
			data.isLook = false;

			if (mCommonMail.ContainsKey(data.mailID))
			{
				mCommonMail[data.mailID]	= data;
			}
			else
			{
				mCommonMail.Add(data.mailID, data);
				db.UnityDBCS.GetInstance().onSaveCommonMail(data);
			}
			
		}

		for (int i = 0; i < recvListMailData.systemList.Count; i++) {
			
			mSystemRecvCount ++;
			RecvMailData data = new RecvMailData();
			data.mailID = recvListMailData.systemList[i].mailid;
 			data.sendname = recvListMailData.systemList[i].name;
			data.title = recvListMailData.systemList[i].title;
			data.content = recvListMailData.systemList[i].content;
			data.sendtime = recvListMailData.systemList[i].sendtime;
			data.reward = recvListMailData.systemList[i].reward;
			// System mail gets type 1 and no sendid, which stays 0.
			data.type = 1;
			data.roleID = (UInt64)Game.Instance.GameState["roleID"];
			data.isLook = false;

			if (mSystemMail.ContainsKey(data.mailID))
			{
				mSystemMail[data.mailID]	= data;
			}
			else
			{
				mSystemMail.Add(data.mailID, data);
				db.UnityDBCS.GetInstance().onSaveSystemMail(data);
			}
		}

		// Only when both counters equal the totals is CheckState cleared and the mail UI opened;
		// after a reset, a reply with zero totals and empty lists meets this at once.
		if (mCommonSize == mCommonRecvCount && mSystemSize == mSystemRecvCount)
		{
			CheckState = false;
			UIManager.GetInstance().OpenUI(EnumUIType.MailGUI);
			// False is passed as the content of "refresh_mail_flag", the same slot recvMailFlag
			// fills with the server's flag.
			Notification notify = new Notification("refresh_mail_flag", this, false);
            notify.Send();
		}
    }


	//_GainReward:
	// ->idx -- mailID
    //SucceedMailReward:{
    // <-money -- count
    // <-itemcount
    //  <-item - id, count   ?
	public void sendSystemReward(UInt64 id)
	{
		// Asks for the reward of one system mail; the answer comes back through recvSystemReward,
		// which marks the mail read.
		SolnoVia.MsgGainReward reqData = new SolnoVia.MsgGainReward();
		reqData.idx = id;
		Net.NetManager.GetInstance().SendMsgToServer("SRAD", reqData);
	}
     
	public void sendCommonReward(UInt64 id)
	{
		SolnoVia.MsgGainReward reqData = new SolnoVia.MsgGainReward();
		reqData.idx = id;
		Net.NetManager.GetInstance().SendMsgToServer("CRAD", reqData);
	}
	//_SucceedMailReward_Common
	//->money, idx 成功还是失败
	public void recvSystemReward(Net.Message msg)
	{
		// The reply holds two Int32 values read in this order, money then mail index; the common
		// reward reply reads its index as an Int64 instead.
		Int32 money = msg.ReadInt32();//money
		Int32 idx = msg.ReadInt32();//idx
		// roleMoney is converted to Int64 before adding, e.g. 1,000 held plus a 250 reward stores
		// 1,250 as an Int64.
		Int64 monTemp = Convert.ToInt64(Game.Instance.GameState["roleMoney"]);
		Int64 mon = monTemp + money; 
		Game.Instance.GameState["roleMoney"] = mon;
		Notification notify = new Notification("ref_money_gui", this); 
        notify.Send();

		UInt64 roleid = (UInt64)Game.Instance.GameState["roleID"];
		UInt64 mailID = (UInt64)idx;
		// Marks the mail read, saves it and refreshes the UI; an id not held locally skips all of
		// that, though the money above is already added.
		refreshSystemState(mailID);

		Dictionary<string, object> dict = new Dictionary<string, object>();
        // TalkingDataGA.OnEvent reports an analytics event with the money amount as its only
        // parameter.
        dict.Add("SysMail Get Money", money);
        TalkingDataGA.OnEvent("SysMail Get Money", dict);
	}

	/// <summary>
	/// Shared tail of the system reward reply: flag isLook, persist the row, send "ref_mail_gui"
	/// and "refresh_mail_flag", then show a success message.
	/// </summary>
	public void refreshSystemState (UInt64 mailID)
	{
		if (!mSystemMail.ContainsKey(mailID))
			return;
		mSystemMail[mailID].isLook = true;
		db.UnityDBCS.GetInstance().onRefreshSystemMail(mSystemMail[mailID]);
		Notification notification=new Notification("ref_mail_gui", this);
		notification.Send();
		
		Notification notify = new Notification("refresh_mail_flag", this, false);
        notify.Send();

		//Notice  get reward succeed
 		GameMessage.ShowMessage(" get reward succeed ");
	}

	public void recvCommonReward(Net.Message msg)
	{
		Int32 money = msg.ReadInt32();//money
		// Same layout as the system reward reply except that the index is read as an Int64.
		Int64 idx = msg.ReadInt64();//idx

		Int64 monTemp = Convert.ToInt64(Game.Instance.GameState["roleMoney"]);//roleMoney UInt64->int64
		Int64 mon = monTemp + money; 
		Game.Instance.GameState["roleMoney"] = mon;
		Notification notify = new Notification("ref_money_gui", this); 
        notify.Send();

		UInt64 roleid = (UInt64)Game.Instance.GameState["roleID"];
		UInt64 mailID = (UInt64)idx;
		refreshCommonState(mailID);
		// Runs after the read flag is set; it only reads title and content, so the order of the
		// two calls does not change its output.
		analysisCommonMail(mailID);

		Dictionary<string, object> dict = new Dictionary<string, object>();
        dict.Add("CmaMail Get Money", money);
        TalkingDataGA.OnEvent("CmaMail Get Money", dict);


	}
	 
	public void refreshCommonState (UInt64 mailID)
	{
		if (!mCommonMail.ContainsKey(mailID))
			return;
		mCommonMail[mailID].isLook = true;
		db.UnityDBCS.GetInstance().onRefreshCommonMail(mCommonMail[mailID]);
		Notification notification=new Notification("ref_mail_gui", this);
		notification.Send();

		Notification notify = new Notification("refresh_mail_flag", this, false);
        notify.Send();

		//Notice  get reward succeed
		GameMessage.ShowMessage(" get reward succeed ");
	}

	/// <summary>
	/// Reports an analytics event only when the content carries all three tags; e.g. "Returned:
	/// 10;Reward: 20;Pot: 30" yields 10, 20 and 30, while a missing "Pot: " sends nothing. The
	/// event name joins a fixed prefix with the mail title.
	/// </summary>
	void analysisCommonMail (UInt64 mailID)
	{
		if (!mCommonMail.ContainsKey(mailID))
			return;
		//** 邮件领取统计
		string title = mCommonMail[mailID].title;
		string mailContent = mCommonMail[mailID].content;
		string returned = analysisString(mailContent, "Returned: ");
		string reward  = analysisString(mailContent, "Reward: ");
		string pot = analysisString(mailContent, "Pot: ");
		if (returned.Length > 0 && reward.Length > 0 && pot.Length > 0)
		{
			Dictionary<string, object> dict = new Dictionary<string, object>();
	        dict.Add("Retuened", returned);
	        dict.Add("Reward", reward);
	        dict.Add("POT", pot);
	        TalkingDataGA.OnEvent("领取邮件" + title, dict); 	
		}
	} 

	/// <summary>
	/// Returns the text after the first match of regexStr up to the next ';' or the end, e.g.
	/// "Reward: " in "Reward: 20;Pot: 30" gives "20". No match, a tag at the very end, or any
	/// exception yields an empty string. The tag is used as a regex pattern, so characters with
	/// regex meaning would need escaping.
	/// </summary>
	string analysisString(string mailContent, string regexStr)
	{
		string tagValue = string.Empty;
		try
		{
			System.Text.RegularExpressions.Regex rx = new System.Text.RegularExpressions.Regex(regexStr);
			System.Text.RegularExpressions.Match mat= rx.Match(mailContent);
			if (!mat.Success)
				return tagValue;
			int startPos = mat.Index+ mat.Length;
			if (startPos >= mailContent.Length)
			{
				return tagValue;
			}
			mailContent = mailContent.Substring(startPos);
			
			for (int i=0; i<mailContent.Length; i++)
			{
				char ch = mailContent[i];
				if (ch == ';')
					break;
				tagValue += ch;
			}
			
			return tagValue;
		}
		catch(Exception exc)
		{
			GameDebug.Log(" analysisString " + exc.ToString());
		}
		
		return tagValue; 
	}
	
	/// <summary>
	/// Delete requests carry only the id; the local entry and database row are removed when
	/// recvSystemDelete or recvCommonDelete handles the reply.
	/// </summary>
	public void sendSystemDelete(UInt64 mailID)
	{
		SolnoVia.MsgDeleteMail reqData = new SolnoVia.MsgDeleteMail();
		reqData.idx = mailID;
		Net.NetManager.GetInstance().SendMsgToServer("DSM", reqData);
	}
     
    public void sendCommonDelete(UInt64 mailID)
	{
		SolnoVia.MsgDeleteMail reqData = new SolnoVia.MsgDeleteMail();
		reqData.idx = mailID;
		Net.NetManager.GetInstance().SendMsgToServer("DCM", reqData);
	}

	/// <summary>
	/// Lists every held common and system id; the handler registered for this message id string is
	/// recvMailFlag, which reads one flag byte.
	/// </summary>
	public void sendMailState()
	{
		SolnoVia.MsgCheckState reqData = new SolnoVia.MsgCheckState();
		for (int i = 0; i < mCommonMail.Count; i++)
		{
			KeyValuePair<UInt64, RecvMailData> pair = mCommonMail.ElementAt(i);
			reqData.commonList.Add(pair.Key);
		}
		for (int i = 0; i < mSystemMail.Count; i++)
		{
			KeyValuePair<UInt64, RecvMailData> pair = mSystemMail.ElementAt(i);
			reqData.systemList.Add(pair.Key);
		}
		Net.NetManager.GetInstance().SendMsgToServer("MFG", reqData);
	}

	/// <summary>
	/// The system delete reply carries an Int32 id and the common one an Int64; both drop the entry
	/// in memory, delete the row for the current role and refresh the mail UI, even when the id was
	/// not held.
	/// </summary>
	public void recvSystemDelete(Net.Message msg)
	{
        Int32 mailID = msg.ReadInt32();
        deleteSMail((UInt64)mailID);
		UInt64 roleid = (UInt64)Game.Instance.GameState["roleID"];
		db.UnityDBCS.GetInstance().onDeleteSysteMail(roleid, (UInt64)mailID);
		Notification notification=new Notification("ref_mail_gui", this);
		notification.Send();
	}

	public void recvCommonDelete(Net.Message msg)
	{
        Int64 mailID = msg.ReadInt64();
        deleteCMail((UInt64)mailID);
		UInt64 roleid = (UInt64)Game.Instance.GameState["roleID"];
		db.UnityDBCS.GetInstance().onDeleteCommonMail(roleid, (UInt64)mailID);
		Notification notification=new Notification("ref_mail_gui", this);
		notification.Send();
	}

	
	public void recvMailFlag(Net.Message msg)
	{
		// Any nonzero byte becomes true; the value is stored in CheckState and also sent as the
		// "refresh_mail_flag" content.
		byte flag = msg.ReadByte();
		CheckState = Convert.ToBoolean(flag);
		Notification notification=new Notification("refresh_mail_flag", this, Convert.ToBoolean(flag));
		notification.Send();
	}


	//*******************************************
	//LookMail -> mailid, readed
	//send not refurbish
	public void sendlookCommonMail(UInt64 mailID)
	{
		// Only an unread common mail without a reward is marked read here; reward mail is marked
		// by refreshCommonState when its reward reply arrives. The local row is updated and the UI
		// refreshed before the server is told.
		if (!mCommonMail.ContainsKey(mailID))
			return;
		if (mCommonMail[mailID].isLook)
			return;
		if (mCommonMail[mailID].reward > 0)
			return;
		mCommonMail[mailID].isLook = true;
		db.UnityDBCS.GetInstance().onRefreshCommonMail(mCommonMail[mailID]);
		Notification notification=new Notification("ref_mail_gui", this);
		notification.Send();


		SolnoVia.MsgLookMail reqData = new SolnoVia.MsgLookMail();
		reqData.idx = mailID;
		Net.NetManager.GetInstance().SendMsgToServer("LCM", reqData);
	}
}
#endregion
