/*
 * Draws one message in a room chat as text, a voice clip or a game invite, by turning on only that
 * mode's panel and returning the m_Sp_ScaleBG height for the caller to lay out the list. SetSp
 * picks the avatar: a Facebook player's picture comes from PlayerDataModule.OtherFBDetailDict, or
 * on a miss the profile is requested and the cell subscribes to REFRESH_ROOM_PLY_PIC. ShowOtherPic
 * then applies the picture when the user name matches, and OnDestroy drops the subscription. The
 * voice button sends the stored clip in a CHAT_SPEAK notification, and the invite button tries to
 * join the inviter's game.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using UnityEngine;

public class RoomChatCell : MonoBehaviour
{
    public UILabel m_Lbl_Name;
    public UILabel m_Lbl_ChatInfo;

    public UISprite m_Sp_ScaleBG;
    public UISprite m_Sp_ChatBG;
    public UISprite m_SpriteFacebook;

    public TweenPosition m_TP_Move;

    public UIButton m_Btn_SpeakSound;
    public UIButton m_Btn_Invite;

    public UIPanel m_Panel_Text;
    public UIPanel m_Panel_Voice;
    public UIPanel m_Panel_Invite;

    private ulong playerID;
    private byte[] voice;

    string pri_username = string.Empty;
    public UITexture m_TextRole;

    /// <summary>
    /// Removing the handler here keeps later picture notifications away from a destroyed cell;
    /// DestoryThis leads here too.
    /// </summary>
    void OnDestroy()
    {
        MessageController.Instance.RemoveNotification("REFRESH_ROOM_PLY_PIC",
        new ControllerHandler(ShowOtherPic));
    }


    public int SetChatInfo(string name, string info,ulong pid,int channleid,string username)
    {
        m_Panel_Text.gameObject.SetActive(true);
        m_Panel_Voice.gameObject.SetActive(false);
        m_Panel_Invite.gameObject.SetActive(false);
        m_Lbl_Name.text = name;
        m_Lbl_ChatInfo.text = info;
        // The bubble is at least 56 high, or else the label height plus 17: a 40-high label gives
        // 56, and an 80-high label gives 97.
        if(m_Lbl_ChatInfo.height<56)
        {
            m_Sp_ChatBG.height = 56;
        }
        else
        {
            m_Sp_ChatBG.height = m_Lbl_ChatInfo.height + 17;
        }
        SetSp(pid, channleid, username);
        return m_Sp_ScaleBG.height;
    }

    public int SetChatSound(string name,byte [] playervoice,ulong pid,int channleid,string username)
    {
        m_Panel_Text.gameObject.SetActive(false);
        m_Panel_Voice.gameObject.SetActive(true);
        m_Panel_Invite.gameObject.SetActive(false);
        voice=playervoice;
        m_Lbl_Name.text = name;
        SetSp(pid, channleid, username);
        UIManager.SetButtonEventHandler(m_Btn_SpeakSound.gameObject, EnumButtonEvent.OnClick,
                new OnTouchButtonHandler(GetSpeak), 0, 0);
        return m_Sp_ScaleBG.height;
    }

    public int SetInvite(string name, string text, ulong pid, int channleid, string username)
    {
        m_Panel_Text.gameObject.SetActive(false);
        m_Panel_Voice.gameObject.SetActive(false);
        m_Panel_Invite.gameObject.SetActive(true);
        m_Lbl_Name.text = name;
        m_Lbl_ChatInfo.text = text;
        playerID = pid;
        SetSp(pid, channleid, username);
        UIManager.SetButtonEventHandler(m_Btn_Invite.gameObject, EnumButtonEvent.OnClick,
                new OnTouchButtonHandler(GetInvite), 0, 0);
        return m_Sp_ScaleBG.height;
    }
    public void GetInvite(ButtonScript obj, object args, int param1, int param2)
    {
        FriendModule flmodule = ModuleManager.Instance.GetModule<FriendModule>();
        if (flmodule == null) return;
        flmodule.sendInviteEnterGame(playerID);
        PlayerDataModule pdModule = ModuleManager.Instance.GetModule<PlayerDataModule>();
        if (pdModule == null) return;
        // The invite is sent before any check, so it goes out even when joining then stops. A true
        // result from SetGameRoomIndex for the invite's game type means the room cannot be
        // entered.
        bool result= pdModule.SetGameRoomIndex(flmodule.inviteDetail.gametype );
        if (result)
        {
            GameMessage.ShowMessage("CAN NOT GO IN");    return;
        }

        ChallengeModule challengeModule = ModuleManager.Instance.GetModule<ChallengeModule>();
        PlayerDataModule pModule = ModuleManager.Instance.GetModule<PlayerDataModule>();
        // A selected game index of 1 ends the call without a message.
        if (pModule.SelectGameIndex == 1) return;
        int index = pModule.SelectGameIndex;
        Dictionary<string, GameIndexClass> gameDict = PlayerDataModule.GameIndexDict;
        // ElementAt takes the entry at that position in the dictionary's enumeration, and the
        // selected room's nNeedScore is the entry cost: with 500 coins and a cost of 1000, the
        // player sees NOT ENOUGH COINS.
        KeyValuePair<string, GameIndexClass> game = gameDict.ElementAt(index);
        long money = Convert.ToInt64(Game.Instance.GameState["roleMoney"]);
        int cost = game.Value.mGameDetailList[pModule.SelectRoomIndex].nNeedScore;
        if (money < cost)
        {
            GameMessage.ShowMessage("NOT ENOUGH COINS");
            return;
        }
        // IsInvitGoin is set only after all checks pass, just before the game scene is created.
        pModule.IsInvitGoin = true;
        Game.Instance.CreateScene("jiuguan", typeof(BlackJack.GameScene));
    }
    public void GetSpeak(ButtonScript obj, object args, int param1, int param2)
    {
        Notification notify = new Notification("CHAT_SPEAK", this, voice);
        notify.Send();
    }
    public void SetSp(ulong pid, int channle,string username)
    {
        pri_username = username;
        if (channle == (int)Channel.CHANNEL_FACEBOOK)
        {
            if(!string.IsNullOrEmpty(username))
            {
                // A cached entry with a null texture leaves the current avatar unchanged, and an
                // empty user name skips the lookup, so only the Facebook mark is shown.
                if(PlayerDataModule.OtherFBDetailDict.ContainsKey(username))
                {
                    OtherFBDetail tmpDetail = PlayerDataModule.OtherFBDetailDict[username];
                    if (tmpDetail.tex != null)
                    {
                        m_TextRole.mainTexture = PlayerDataModule.OtherFBDetailDict[username].tex;
                    }
                }
                else
                {
                    PlayerDataModule pdModule = ModuleManager.Instance.GetModule<PlayerDataModule>();
                    pdModule.otherQueryFacebook(pid,username);
                    MessageController.Instance.AddNotification("REFRESH_ROOM_PLY_PIC", new ControllerHandler(ShowOtherPic));
                }
            }
            m_SpriteFacebook.alpha = 1;
        }
        else
        {
            m_SpriteFacebook.alpha = 0;
            PlayerDataModule pdModule = ModuleManager.Instance.GetModule<PlayerDataModule>();
            // A player from another channel gets the role icon that GetIconIndexString returns for
            // pid.
            string resPath = pdModule.GetIconIndexString(pid);
            m_TextRole.mainTexture = Resources.Load(resPath) as Texture2D;
        }
    }
    public void ShowOtherPic(Notification notify)
    {
        if(notify.Content == null)
        {
            return;
        }
        ulong tmpid = Convert.ToUInt64(notify["long_id"]);
        string tmpusername = notify["string_user"].ToString();
        // Any subscribed cell receives each picture notification, so the user name saved by SetSp
        // decides which cell shows the picture.
        if(pri_username == tmpusername)
        {
            m_TextRole.mainTexture = (Texture)notify.Content; 
        }
    }

    public void DestoryThis()
    {
        Destroy(gameObject);
    }
}
