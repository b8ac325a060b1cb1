/*
 * A single chat bubble for the short panel: a label, a background sized to fit it, and a button
 * that replays voice. The three setters fill the bubble for text, voice or an invite and return
 * the background height, which RoomChatGUI uses to push older bubbles up. The voice button sends
 * the stored bytes in a CHAT_SPEAK notification, and GetInvite tries to join the inviter's game.
 */
using System.Linq;
using UnityEngine;

public class RoomChatShortCell : MonoBehaviour
{
    public UILabel m_Lbl_ChatInfo;
    public UISprite m_Sp_ChatBG;
    public TweenPosition m_TP_Move;
    public UIButton m_Btn_SpeakSound;
    /// <summary>
    /// Set only by SetInvite and sent by GetInvite.
    /// </summary>
    ulong playerID;
    /// <summary>
    /// Voice bytes kept by SetChatSound for replay through GetSpeak.
    /// </summary>
    byte[] voice;
    public int SetChatInfo(string name, string info, ulong pid)
    {
        m_Btn_SpeakSound.gameObject.SetActive(false);
        m_Lbl_ChatInfo.text = name + ":" + info;
        // The background is at least 40 high; taller labels get 12 extra, so a 50-high label gives
        // a 62-high background.
        if (m_Lbl_ChatInfo.height < 40)
            m_Sp_ChatBG.height = 40;
        else
            m_Sp_ChatBG.height = m_Lbl_ChatInfo.height + 12;
        return m_Sp_ChatBG.height;
    }
    public int SetChatSound(string name, byte[] playervoice, ulong pid)
    {
        voice = playervoice;
        m_Lbl_ChatInfo.text = name + ":";
        m_Btn_SpeakSound.gameObject.SetActive(true);
        m_Btn_SpeakSound.transform.localPosition = new Vector3(100, 0, 0);
        UIManager.SetButtonEventHandler(m_Btn_SpeakSound.gameObject, EnumButtonEvent.OnClick, GetSpeak, 0, 0);
        // The background keeps its current height, since the label holds only the name.
        return m_Sp_ChatBG.height;
    }
    public int SetInvite(string name, string text, ulong pid)
    {
        m_Lbl_ChatInfo.text = name + ":" + text;
        m_Btn_SpeakSound.gameObject.SetActive(false);
        playerID = pid;
        if (m_Lbl_ChatInfo.height < 40)
            m_Sp_ChatBG.height = 40;
        else
            m_Sp_ChatBG.height = m_Lbl_ChatInfo.height + 12;
        return m_Sp_ChatBG.height;
    }
    /// <summary>
    /// Sends the invite-enter request first, then checks entry. SetGameRoomIndex returning true
    /// blocks with a message, game index 1 returns silently, and coins below the selected room's
    /// nNeedScore block with a message. The table scene is created only after all three checks
    /// pass.
    /// </summary>
    public void GetInvite(ButtonScript obj, object args, int param1, int param2)
    {
        FriendModule friendModule = ModuleManager.Instance.GetModule<FriendModule>();
        if (friendModule == null) return;
        friendModule.sendInviteEnterGame(playerID);
        PlayerDataModule playerModule = ModuleManager.Instance.GetModule<PlayerDataModule>();
        if (playerModule == null) return;
        bool isCantGO = playerModule.SetGameRoomIndex(friendModule.inviteDetail.gametype);
        if (isCantGO)
        {
            GameMessage.ShowMessage("CAN NOT GO IN");
            return;
        }
        ChallengeModule challenge = ModuleManager.Instance.GetModule<ChallengeModule>();
        PlayerDataModule playerMd = ModuleManager.Instance.GetModule<PlayerDataModule>();
        if (playerMd.SelectGameIndex == 1) return;
        int type = playerMd.SelectGameIndex;
        var gameindexList = PlayerDataModule.GameIndexDict;
        // ElementAt selects by position, so the index counts entries in GameIndexDict's
        // enumeration order.
        var gameIndex = gameindexList.ElementAt(type);
        long roleMoney = System.Convert.ToInt64(Game.Instance.GameState["roleMoney"]);
        int needScore = gameIndex.Value.mGameDetailList[playerMd.SelectRoomIndex].nNeedScore;
        if (roleMoney < needScore)
        {
            GameMessage.ShowMessage("NOT ENOUGH COINS");
            return;
        }
        playerMd.IsInvitGoin = true;
        Game.Instance.CreateScene("jiuguan", typeof(BlackJack.GameScene), null);
    }
    public void GetSpeak(ButtonScript obj, object args, int param1, int param2)
    {
        Notification notifi = new Notification("CHAT_SPEAK", this, voice);
        notifi.Send();
    }
    public void DestoryThis()
    {
        GameObject.Destroy(this.gameObject);
    }
}
