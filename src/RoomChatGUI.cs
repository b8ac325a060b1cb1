/*
 * Shows room chat in two places: a short stack of sliding bubbles over the table and a full list
 * that opens from a toggle button. Incoming text, voice and invite notifications each build a
 * ChatInfoClass, store it in the chat module, then feed AddMessageShow and AddChatList. Typed text
 * goes through SendMessage to SendChatOrSound, which posts a MsgChat under "CR". Voice replay
 * arrives as CHAT_SPEAK and goes to the speaker. OnLoad registers the four notification handlers
 * and OnRelease removes them, while ShowChatList rebuilds the list from the module's stored chats
 * each time it opens.
 */
using System.Collections.Generic;
using System.Linq;
using SolnoVia;
using UnityEngine;

public class RoomChatGUI : BaseUI
{
    public UIButton m_Btn_SendText;
    public UIButton m_Btn_SendSound;
    public UIInput m_Input_Text;
    public UIPanel m_Panel_ShowMessage;
    public UIRichTable m_Table_Chat;
    public UIScrollView m_SV_Chat;
    public TweenPosition m_TP_ChatList;
    public UIButton m_Btn_ShowChatList;
    public UISprite m_Sp_Btn;
    public ButtonScript m_Btn_Motai;
    public UIPanel m_Panel_Motai;
    const string ChatCellPath = "Prefab/CasinoUI/RoomChatCell";
    const string ListCellPath = "Prefab/CasinoUI/RoomChatCellByList";
    /// <summary>
    /// Bubbles now in the short panel, oldest first; AddMessageShow trims it from the front and
    /// shifts every entry up when a new one arrives.
    /// </summary>
    List<RoomChatShortCell> cellList = new List<RoomChatShortCell>();
    /// <summary>
    /// Start point of a new bubble's slide: 400 units left of the panel origin, which is where it
    /// ends.
    /// </summary>
    Vector3 CellInitPos = new Vector3(-400, 0, 0);
    BlackJackModule m_BJModule;
    ChatModule m_ChatModule;
    /// <summary>
    /// Decides which way the next OpenChatList click goes; it starts false, so the first click
    /// opens the list.
    /// </summary>
    bool m_bIsChatListOpen;
    public ChatVoiceSpeaker speaker;
    /// <summary>
    /// Rotations for the list button sprite: the zero-angle one is applied when the list closes,
    /// the 180-degree one about Z when it opens; OnLoad fills both.
    /// </summary>
    Quaternion openQuat = Quaternion.identity;
    Quaternion closeQuat = Quaternion.identity;
    public override EnumUIType GetUIType()
    {
        return EnumUIType.RoomChatGUI;
    }
    /// <summary>
    /// Voice sending starts disabled. The text send button may be unassigned, but the list toggle
    /// and the backdrop button are wired without null checks, so both must be set; each one toggles
    /// the list.
    /// </summary>
    protected override void OnLoad()
    {
        if (m_Btn_SendSound != null) m_Btn_SendSound.isEnabled = false;
        openQuat.eulerAngles = Vector3.zero;
        closeQuat.eulerAngles = new Vector3(0, 0, 180);
        m_BJModule = ModuleManager.Instance.GetModule<BlackJackModule>();
        m_ChatModule = ModuleManager.Instance.GetModule<ChatModule>();
        if (m_Btn_SendText != null)
            UIManager.SetButtonEventHandler(m_Btn_SendText.gameObject, EnumButtonEvent.OnClick, SendMessage, 0, 0);
        UIManager.SetButtonEventHandler(m_Btn_ShowChatList.gameObject, EnumButtonEvent.OnClick, OpenChatList, 0, 0);
        UIManager.SetButtonEventHandler(m_Btn_Motai.gameObject, EnumButtonEvent.OnClick, OpenChatList, 0, 0);

        // Each key registered here has a matching removal in OnRelease, so the strings must stay
        // identical in both places.
        MessageController.Instance.AddNotification("CHAT_SOUND", CallBackSound);
        MessageController.Instance.AddNotification("CHAT_TEXT", CallBackText);
        MessageController.Instance.AddNotification("SHOW_CHAT_INVITE", CallBackInvite);
        MessageController.Instance.AddNotification("CHAT_SPEAK", ShowChatSound);
        base.OnLoad();
    }
    protected override void OnRelease()
    {
        UIManager.GetInstance().CloseUI(EnumUIType.RoomChatGUI);
        MessageController.Instance.RemoveNotification("CHAT_SOUND", CallBackSound);
        MessageController.Instance.RemoveNotification("CHAT_TEXT", CallBackText);
        MessageController.Instance.RemoveNotification("SHOW_CHAT_INVITE", CallBackInvite);
        MessageController.Instance.RemoveNotification("CHAT_SPEAK", ShowChatSound);
        base.OnRelease();
    }
    /// <summary>
    /// Empty input sends nothing and leaves the box as it is; otherwise the text is sent and the
    /// box is cleared.
    /// </summary>
    public void SendMessage(ButtonScript obj, object args, int param1, int param2)
    {
        string str = m_Input_Text.value;
        if (!string.IsNullOrEmpty(str))
        {
            SendChatOrSound(null, str, false);
            m_Input_Text.value = string.Empty;
        }
    }

    /// <summary>
    /// Only one of voice or text is set on the message, chosen by isSound; the other argument is
    /// ignored, which is why SendMessage passes null for Sound.
    /// </summary>
    public void SendChatOrSound(byte[] Sound, string text, bool isSound)
    {
        MsgChat mc = new MsgChat();
        if (isSound)
        {
            mc.voice = Sound;
        }
        else
        {
            mc.text = text;
        }
        Net.NetManager.GetInstance().SendMsgToServer("CR", mc);
    }

    /// <summary>
    /// Plays voice bytes carried by a CHAT_SPEAK notification, returning quietly when no speaker is
    /// assigned or the content is missing or is not a byte array.
    /// </summary>
    public void ShowChatSound(Notification notify)
    {
        if (speaker == null) return;
        if (notify.Content == null) return;
        byte[] bSound = notify.Content as byte[];
        if (bSound == null) return;
        USpeaker.Get(speaker).ReceiveAudio(bSound);
    }
    /// <summary>
    /// 接到聊天文字广播
    /// </summary>
    /// <param name="notify"></param>
    public void CallBackText(Notification notify)
    {
        if (notify.Content == null) return;
        // A direct cast, so CHAT_TEXT content must be a MsgChat.
        MsgChat msg = (MsgChat)notify.Content;
        ChatInfoClass chatCell = new ChatInfoClass();
        // At a table the seat names the sender; from any other scene, or for a sender the table
        // does not seat, the name comes from the message.
        BlackJack.GameScene gameScene = Game.Instance.GetCurScene() as BlackJack.GameScene;
        string name = gameScene != null ? gameScene.IfPlayerInGame(msg.pid) : string.Empty;
        if (string.IsNullOrEmpty(name)) name = msg.username; // not seated at this table
        chatCell.IsSound = false;
        chatCell.pid = msg.pid;
        chatCell.rolename = name;
        chatCell.text = msg.text;
        // Channel id and user name are copied only when the message marks them as set; otherwise
        // the cell keeps its defaults.
        if (msg.channel_idSpecified) chatCell.channleId = (int)msg.channel_id;
        if (msg.usernameSpecified) chatCell.userName = msg.username;
        // Stored in the module before display so ShowChatList can rebuild the full list from it
        // later.
        m_ChatModule.AddChat(chatCell);
        AddMessageShow(chatCell, false, false);
        AddChatList(chatCell, false, false);
    }
    /// <summary>
    /// 接到语音聊天广播
    /// </summary>
    /// <param name="notify"></param>
    public void CallBackSound(Notification notify)
    {
        if (notify.Content == null) return;
        MsgChat msg = (MsgChat)notify.Content;
        ChatInfoClass chatCell = new ChatInfoClass();
        BlackJack.GameScene gameScene = Game.Instance.GetCurScene() as BlackJack.GameScene;
        string name = gameScene != null ? gameScene.IfPlayerInGame(msg.pid) : string.Empty;
        if (string.IsNullOrEmpty(name)) name = msg.username; // not seated at this table
        chatCell.IsSound = true;
        chatCell.voice = msg.voice;
        chatCell.pid = msg.pid;
        chatCell.rolename = name;
        if (msg.channel_idSpecified) chatCell.channleId = (int)msg.channel_id;
        if (msg.usernameSpecified) chatCell.userName = msg.username;
        m_ChatModule.AddChat(chatCell);
        AddMessageShow(chatCell, true, false);
        AddChatList(chatCell, true, false);
    }
    /// <summary>
    /// 接到邀请广播
    /// </summary>
    /// <param name="notify"></param>
    public void CallBackInvite(Notification notify)
    {
        if (notify.Content == null) return;
        InviteDetail detail = (InviteDetail)notify.Content;
        ChatInfoClass chatCell = new ChatInfoClass();
        chatCell.IsSound = false;
        chatCell.IsInvite = true;
        chatCell.pid = detail.roleID;
        chatCell.rolename = detail.name;
        chatCell.text = "He invite you join his table";
        m_ChatModule.AddChat(chatCell);
        // isSound is passed as true, but both display methods test isInvite first, so the invite
        // layout is used.
        AddMessageShow(chatCell, true, true);
        AddChatList(chatCell, true, true);
    }
    /// <summary>
    /// Appends one row to the full list. Rows with no sender name are skipped. When the table holds
    /// more than MaxChatCount children, child 0 (the oldest) is destroyed. Because Unity defers
    /// Destroy to the end of the frame, the count at the next call already excludes it, so the
    /// table settles at MaxChatCount + 1 rows.
    /// </summary>
    public void AddChatList(ChatInfoClass chatInfo, bool isSound, bool isInvite)
    {
        if (m_Table_Chat == null) return;
        if (string.IsNullOrEmpty(chatInfo.rolename)) return;
        if (m_Table_Chat.transform.childCount > ChatModule.MaxChatCount)
        {
            Destroy(m_Table_Chat.transform.GetChild(0).gameObject);
        }
        // The row prefab is loaded from Resources and instantiated under the table on every call;
        // Reposition then lays all rows out again.
        GameObject gobj = NGUITools.AddChild(m_Table_Chat.gameObject, (GameObject)Resources.Load(ListCellPath));
        RoomChatCell chatcell = gobj.GetComponent<RoomChatCell>();
        if (chatcell != null)
        {
            if (isInvite) { chatcell.SetInvite(chatInfo.rolename, chatInfo.text, chatInfo.pid, chatInfo.channleId, chatInfo.userName); }
            else if (isSound) chatcell.SetChatSound(chatInfo.rolename, chatInfo.voice, chatInfo.pid, chatInfo.channleId, chatInfo.userName);
            else chatcell.SetChatInfo(chatInfo.rolename, chatInfo.text, chatInfo.pid, chatInfo.channleId, chatInfo.userName);
        }
        m_Table_Chat.Reposition();
    }
    /// <summary>
    /// Adds a bubble at the origin of the short panel and pushes the existing ones up by its
    /// height. When more than five are tracked, entries are dropped from the front (null ones
    /// removed, live ones destroyed) until five remain. For example, with 7 entries the two oldest
    /// go, and the new bubble makes 6.
    /// </summary>
    public void AddMessageShow(ChatInfoClass chatInfo, bool isSound, bool isInvite)
    {
        if (m_Panel_ShowMessage == null) return;
        if (string.IsNullOrEmpty(chatInfo.rolename)) return;
        if (cellList.Count > 5)
        {
            for (int i = 0; i < cellList.Count; i++)
            {
                if (cellList[i] == null)
                {
                    cellList.RemoveAt(i);
                    i--;
                }
                else if (cellList.Count > 5)
                {
                    Destroy(cellList[i].gameObject);
                    cellList.RemoveAt(i);
                    i--;
                }
                else break;
            }
        }
        // Set to the background height that the cell's setter returns; this is the distance the
        // older bubbles move.
        int newCellHeight = 0;
        GameObject gobj = NGUITools.AddChild(m_Panel_ShowMessage.gameObject, (GameObject)Resources.Load(ChatCellPath));
        RoomChatShortCell chatcell = gobj.GetComponent<RoomChatShortCell>();
        if (chatcell != null)
        {
            if (isInvite) { newCellHeight = chatcell.SetInvite(chatInfo.rolename, chatInfo.text, chatInfo.pid); }
            else if (isSound) newCellHeight = chatcell.SetChatSound(chatInfo.rolename, chatInfo.voice, chatInfo.pid);
            else newCellHeight = chatcell.SetChatInfo(chatInfo.rolename, chatInfo.text, chatInfo.pid);
        }
        chatcell.transform.localPosition = CellInitPos;
        TweenPosition twPos = chatcell.m_TP_Move;
        if (twPos != null)
        {
            twPos.from = CellInitPos;
            twPos.to = Vector3.zero;
            twPos.duration = 0.2f;
            // The first bubble slides in at once; when others exist it waits 0.3 s so that the 0.3
            // s shift of the older bubbles runs first.
            if (cellList.Count > 0) twPos.delay = 0.3f;
            else twPos.delay = 0.0f;
            twPos.Play(true);
        }
        else TweenPosition.Begin(chatcell.gameObject, 0.3f, Vector3.zero);
        if (cellList.Count > 0)
        {
            Vector3 shift = new Vector3(0, newCellHeight, 0);
            for (int i = 0; i < cellList.Count; i++)
            {
                if (cellList[i] == null)
                {
                    cellList.RemoveAt(i);
                    i--;
                    continue;
                }
                // Each older bubble's pending delay is cleared and the bubble is snapped to its
                // last tween target, so one still sliding in starts the shift from where it was
                // headed. For example, bubbles at y 0 and 40 plus a new 52-high cell end at 52 and
                // 92.
                cellList[i].m_TP_Move.delay = 0;
                cellList[i].transform.localPosition = cellList[i].m_TP_Move.to;
                TweenPosition.Begin(cellList[i].gameObject, 0.3f, cellList[i].transform.localPosition + shift);
            }
        }
        // Appended last, keeping the list ordered oldest to newest for the trimming above.
        cellList.Add(chatcell);
    }
    /// <summary>
    /// Toggles the full list. Opening shows the backdrop panel, turns the button sprite, refreshes
    /// the rows and plays the slide forward; closing undoes each step. The backdrop calls this too,
    /// so clicking it closes an open list.
    /// </summary>
    public void OpenChatList(ButtonScript obj, object args, int param1, int param2)
    {
        if (m_bIsChatListOpen)
        {
            m_Panel_Motai.gameObject.SetActive(false);
            m_Sp_Btn.transform.rotation = openQuat;
            m_TP_ChatList.PlayReverse();
            m_bIsChatListOpen = false;
        }
        else
        {
            m_Panel_Motai.gameObject.SetActive(true);
            m_Sp_Btn.transform.rotation = closeQuat;
            ShowChatList();
            m_TP_ChatList.PlayForward();
            m_bIsChatListOpen = true;
        }
    }
    /// <summary>
    /// Brings the table's rows in line with the module's stored chats, reusing rows by position.
    /// When the counts are equal the rows are only repositioned, not refilled.
    /// </summary>
    void ShowChatList()
    {
        if (m_ChatModule == null) return;
        List<ChatInfoClass> list = m_ChatModule.getChatList();
        if (m_Table_Chat.transform.childCount == list.Count)
        {
            m_Table_Chat.Reposition();
            return;
        }
        // More rows than chats: the first list.Count rows are refilled and the rest destroyed. For
        // example, 12 rows and 10 chats refill rows 0-9 and destroy rows 10 and 11.
        if (m_Table_Chat.transform.childCount > list.Count)
        {
            int index = 0;
            for (int i = 0; i < list.Count; i++)
            {
                ChatInfoClass chatInfo = list[i];
                GameObject cellobj = m_Table_Chat.transform.GetChild(i).gameObject;
                RoomChatCell chatcell = cellobj.GetComponent<RoomChatCell>();
                if (chatcell != null)
                {
                    if (chatInfo.IsInvite) { chatcell.SetInvite(chatInfo.rolename, chatInfo.text, chatInfo.pid, chatInfo.channleId, chatInfo.userName); }
                    else if (chatInfo.IsSound) chatcell.SetChatSound(chatInfo.rolename, chatInfo.voice, chatInfo.pid, chatInfo.channleId, chatInfo.userName);
                    else chatcell.SetChatInfo(chatInfo.rolename, chatInfo.text, chatInfo.pid, chatInfo.channleId, chatInfo.userName);
                }
                index++;
            }
            for (int i = index; i < m_Table_Chat.transform.childCount; i++)
            {
                GameObject.Destroy(m_Table_Chat.transform.GetChild(i).gameObject);
            }
        }
        else
        {
            // Fewer rows than chats: each existing row is refilled from the chat at its index,
            // then rows are added for the remaining chats. For example, 3 rows and 5 chats refill
            // rows 0-2 and add rows for chats 3 and 4.
            int index = 0;
            for (int i = 0; i < m_Table_Chat.transform.childCount; i++)
            {
                ChatInfoClass chatInfo = list[i];
                GameObject cellobj = m_Table_Chat.transform.GetChild(i).gameObject;
                RoomChatCell chatcell = cellobj.GetComponent<RoomChatCell>();
                if (chatcell != null)
                {
                    if (chatInfo.IsInvite) { chatcell.SetInvite(chatInfo.rolename, chatInfo.text, chatInfo.pid, chatInfo.channleId, chatInfo.userName); }
                    else if (chatInfo.IsSound) chatcell.SetChatSound(chatInfo.rolename, chatInfo.voice, chatInfo.pid, chatInfo.channleId, chatInfo.userName);
                    else chatcell.SetChatInfo(chatInfo.rolename, chatInfo.text, chatInfo.pid, chatInfo.channleId, chatInfo.userName);
                }
                index++;
            }
            for (int i = index; i < list.Count; i++)
            {
                ChatInfoClass chatInfo = list[i];
                GameObject gobj = NGUITools.AddChild(m_Table_Chat.gameObject, (GameObject)Resources.Load(ListCellPath));
                RoomChatCell chatcell = gobj.GetComponent<RoomChatCell>();
                if (chatcell != null)
                {
                    if (chatInfo.IsInvite) { chatcell.SetInvite(chatInfo.rolename, chatInfo.text, chatInfo.pid, chatInfo.channleId, chatInfo.userName); }
                    else if (chatInfo.IsSound) chatcell.SetChatSound(chatInfo.rolename, chatInfo.voice, chatInfo.pid, chatInfo.channleId, chatInfo.userName);
                    else chatcell.SetChatInfo(chatInfo.rolename, chatInfo.text, chatInfo.pid, chatInfo.channleId, chatInfo.userName);
                }
            }
        }
        m_Table_Chat.Reposition();
    }
}
