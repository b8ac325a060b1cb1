/*
 * Receives chat messages from the server and keeps a bounded history of chat entries.
 * RevcChatOrSound parses each CHAT message and routes its voice and text parts to separate
 * notifications. AddChat and getChatList manage a history list that callers fill themselves.
 */
using UnityEngine;
using System.Collections.Generic;
using SolnoVia;
using Net;
using System.IO;


public class ChatInfoClass{
	public int      channleId = -1;			//频道类型
    public string   rolename; 				//角色名称
    public ulong    pid;					// 角色ID 
    public string   text;					// 聊天内容 
    public byte[]   voice;					// 聊天语音内部码
	public bool		IsSound;				//是否是语音
	public bool		IsInvite = false;		//是否是邀请入队消息
    public string   userName= string.Empty; // 玩家用户名
}



public class ChatModule :  BaseObject
{
	public static int MaxChatCount = 100;
	private List<ChatInfoClass> chatHistoryList = new List<ChatInfoClass>();
    public ChatModule()
    {
        AutoRegisterToModuleManager = true;
    }

    protected override void OnLoad()
    {
        NetManager.GetInstance().AddCallback("CHAT", new MsgHandler(RevcChatOrSound));

        base.OnLoad();
		
    }

    
    protected override void OnRelease()
    {
        base.OnRelease();
    }

	public void RevcChatOrSound(Message msg)
	{
		MemoryStream ms = new MemoryStream(msg.ReadBytes());
		MsgChat chatInfo = Game.Serial.Deserialize(ms, null, typeof(MsgChat)) as MsgChat;
		// Voice and text are checked independently, so one message carrying both raises two
		// notifications.
		if(chatInfo.voiceSpecified){
			Notification chatSoundNotify = new Notification("CHAT_SOUND",this,chatInfo);
			chatSoundNotify.Send();
		}
		if(chatInfo.textSpecified){
			// Notice-channel text is shown as a system message; text from every other channel goes
			// to the chat view.
			if(chatInfo.channel != TMsgChannel.CHAT_CHANNEL_NOTICE){
				Notification chatNotify = new Notification("CHAT_TEXT", this, chatInfo);
				chatNotify.Send();
			}else{
				GameMessage.ShowSystemInfo(chatInfo.text);
			}
		}
	}

	public void AddChat(ChatInfoClass info){
		// Trimming happens only when the count already exceeds 100, so the list settles at 101
		// entries. At 101 it drops the oldest entry and then adds one.
		if (chatHistoryList.Count > MaxChatCount) {
            chatHistoryList.RemoveAt(0);
			
        }
        chatHistoryList.Add(info);
	}

	public List<ChatInfoClass> getChatList(){
		// Returns the module's own list, so changes made by the caller affect the stored history.
		return chatHistoryList;
	}

}
