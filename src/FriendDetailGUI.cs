/*
 * Drives the player-detail window: on load it fills the labels, icon and action buttons from
 * whichever source PlayerDataModule.OpenDetailFromType names, then waits for notifications to fill
 * in more. The "RPI" handler redraws the window from a MsgPlayerInfo and chooses which of mail,
 * gift, add-friend and rename to show, while "RKPI" fills the game-history label. The viewed role
 * id is kept in m_lLookingID and copied into MailModule.SendMailData, so the button handlers and
 * the mail window act on the same player. Renaming sends "RN" to the server, and the "RN"
 * notification closes the rename panel.
 */
using SolnoVia;
using Net;
using ProtoBuf;
using UnityEngine;
using System;

public class FriendDetailGUI : BaseUI {
    public UITexture DetailRoleBG;
    public UITexture DetailRoleIcon;
    public UILabel LblDetailCoin;
    public UILabel LblDetailSex;
    public UILabel LblDetailNationality;
    public UILabel LblDetailName;
    public UILabel LblGameHistory;
    public UILabel LblGameNow;
    public UIButton BtnFollow;                  //follow others
    public UIButton BtnCloseAll;
    public UIButton BtnMail;                    //send out a mail
    public UIButton BtnGift;                    //send out a gift
    public UIButton BtnDelete;                  //delete from frieds list
    public UIButton BtnAdd;                     //add from outside player
    public UIButton BtnChangeName;              //change name
    public ButtonScript BScriptCloseDetail;
    public UIPanel PanelData;                   //the pannel with user name....

    public UIPanel PanelChangeName;             //the panel for input new name
    public UIInput InputChangeName;             //the new name inputed
    public UIButton BtnConfirmChangeName;       //confirm button...
    public UIButton BtnCancelChangeName;        //cancel button
    public UIButton BtnCloseChangeName;         //just the close button...
    public ButtonScript BScriptCloseChangeName;

    public override EnumUIType GetUIType() {
        return EnumUIType.FriendDetailGUI;
    }

    protected override void OnLoad() {
        // InitData writes the recipient into m_MailModule.SendMailData, so the module has to be
        // fetched before InitData runs.
        m_MailModule = ModuleManager.Instance.GetModule<MailModule>();
        InitData();

        // The close button and the close ButtonScript both close the whole window, not only the
        // data panel.
        UIManager.SetButtonEventHandler(BtnCloseAll.gameObject, EnumButtonEvent.OnClick, CloseFriendDetailWindow, 0, 0);
        UIManager.SetButtonEventHandler(BScriptCloseDetail.gameObject, EnumButtonEvent.OnClick, CloseFriendDetailWindow, 0, 0);

        UIManager.SetButtonEventHandler(BtnMail.gameObject, EnumButtonEvent.OnClick, OpenSendMail, 0, 0);

        // Controls of the rename panel: confirm validates and sends, while cancel and both close
        // controls only hide the panel.
        UIManager.SetButtonEventHandler(BtnConfirmChangeName.gameObject, EnumButtonEvent.OnClick, SnedChangeName, 0, 0);
        UIManager.SetButtonEventHandler(BtnCancelChangeName.gameObject, EnumButtonEvent.OnClick, CancelChangeName, 0, 0);
        UIManager.SetButtonEventHandler(BtnCloseChangeName.gameObject, EnumButtonEvent.OnClick, CancelChangeName, 0, 0);
        UIManager.SetButtonEventHandler(BScriptCloseChangeName.gameObject, EnumButtonEvent.OnClick, CancelChangeName, 0, 0);


        // Each handler added here is removed in OnRelease with the same name and delegate, so the
        // two lists must be kept matched.
        MessageController.Instance.AddNotification("RPI", RefreshInsideUI);
        MessageController.Instance.AddNotification("RKPI", RefreshInsideKPIUI);
        MessageController.Instance.AddNotification("RES_FACEBOOK_DETAIL_DATA", FBRefreshUI);
        MessageController.Instance.AddNotification("RN", RefreshName);

        base.OnLoad();
    }

    protected override void OnRelease() {
        MessageController.Instance.RemoveNotification("RPI", RefreshInsideUI);
        MessageController.Instance.RemoveNotification("RKPI", RefreshInsideKPIUI);
        MessageController.Instance.RemoveNotification("RES_FACEBOOK_DETAIL_DATA", FBRefreshUI);
        MessageController.Instance.RemoveNotification("RN", RefreshName);
        base.OnRelease();
    }

    /// <summary>
    /// Fills the window once from local data, chosen by OpenDetailFromType. The four cases are
    /// tested one after another as separate ifs, and a missing module or detail record returns
    /// early, leaving the labels as they were.
    /// </summary>
    void InitData() {
        PlayerDataModule m_PlayerDataModule = ModuleManager.Instance.GetModule<PlayerDataModule>();
        if (null == m_PlayerDataModule) {
            return;
        }
        // Friend-list case: reads FriendModule.getFriendDetail and shows follow, mail, delete and
        // gift, with gift bound to the daily friend gift.
        if (m_PlayerDataModule.OpenDetailFromType == FriendDetailFromType.FromFriendList) {
            FriendModule module = ModuleManager.Instance.GetModule<FriendModule>();
            if (null == module) {
                return;
            }
            FriendDetail data = module.getFriendDetail();
            if (null == data) {
                return;
            }
            LblDetailCoin.text = data.money.ToString();
            LblDetailName.text = data.name;
            LblGameNow.text = data.gametype.ToString();

            // A Facebook account tries its cached picture first and falls back to the role icon
            // resource when the cache gives null.
            if (data.channel_id == (int)Channel.CHANNEL_FACEBOOK) {
                Texture tex = m_PlayerDataModule.PoPFBTexture(data.userID);
                if (null != tex) {
                    DetailRoleIcon.mainTexture = tex;
                } else {
                    string props_iconName = m_PlayerDataModule.GetIconIndexString(data.roleID);
                    DetailRoleIcon.mainTexture = Resources.Load(props_iconName) as Texture2D;
                }
            } else {
                string props_iconName = m_PlayerDataModule.GetIconIndexString(data.roleID);
                DetailRoleIcon.mainTexture = Resources.Load(props_iconName) as Texture2D;
            }

            BtnFollow.gameObject.SetActive(true);
            BtnMail.gameObject.SetActive(true);
            BtnDelete.gameObject.SetActive(true);
            BtnGift.gameObject.SetActive(true);
            // SendDailyGift and SendDeleteFriend act on this id and send nothing while it is still
            // 0.
            m_lLookingID = data.roleID;
            UIManager.SetButtonEventHandler(BtnGift.gameObject, EnumButtonEvent.OnClick, SendDailyGift, 0, 0);
            UIManager.SetButtonEventHandler(BtnDelete.gameObject, EnumButtonEvent.OnClick, SendDeleteFriend, 0, 0);

            // The mail window opened by OpenSendMail takes its recipient from SendMailData.
            m_MailModule.SendMailData.recvid = data.roleID;
            m_MailModule.SendMailData.recvname = data.name;
        }
        // Request-list case: same as the friend list but read from getApplyDetail, with no delete
        // button and no gift or delete handlers bound here.
        if (m_PlayerDataModule.OpenDetailFromType == FriendDetailFromType.FromRequestList) {
            FriendModule module = ModuleManager.Instance.GetModule<FriendModule>();
            if (null == module) {
                return;
            }
            ApplyDetail data = module.getApplyDetail();
            if (null == data) {
                return;
            }
            LblDetailCoin.text = data.money.ToString();
            LblDetailName.text = data.name;
            LblGameNow.text = data.gametype.ToString();

            if (data.channel_id == (int)Channel.CHANNEL_FACEBOOK) {
                Texture tex = m_PlayerDataModule.PoPFBTexture(data.userID);
                if (null != tex) {
                    DetailRoleIcon.mainTexture = tex;
                } else {
                    string props_iconName = m_PlayerDataModule.GetIconIndexString(data.roleID);
                    DetailRoleIcon.mainTexture = Resources.Load(props_iconName) as Texture2D;
                }
            } else {
                string props_iconName = m_PlayerDataModule.GetIconIndexString(data.roleID);
                DetailRoleIcon.mainTexture = Resources.Load(props_iconName) as Texture2D;
            }

            BtnFollow.gameObject.SetActive(true);
            BtnMail.gameObject.SetActive(true);
            BtnGift.gameObject.SetActive(true);
            m_lLookingID = data.roleID;

            m_MailModule.SendMailData.recvid = data.roleID;
            m_MailModule.SendMailData.recvname = data.name;
        }
        // Inside case: only the icon is set here, from the stored UserTexture when the viewed id
        // is the current user's and from the cached picture otherwise. Labels come from
        // RefreshInsideUI when an "RPI" notification arrives.
        if (m_PlayerDataModule.OpenDetailFromType == FriendDetailFromType.FromInside) {
            Texture tex;
            string lookingUsrID = m_PlayerDataModule.AskInsideDetailUserID;
            string thisID = Game.Instance.GameState["userName"].ToString();
            if (thisID == lookingUsrID) {
                tex = (Texture)Game.Instance.GameState["UserTexture"];
                if (null != tex) {
                    DetailRoleIcon.mainTexture = tex;
                }
            } else {
                tex = m_PlayerDataModule.PoPFBTexture(lookingUsrID);
                if (null != tex) {
                    DetailRoleIcon.mainTexture = tex;
                }
            }
        }
        // Outside case: shows the local player's own stored texture and role name; an exception
        // while reading GameState is only logged.
        if (m_PlayerDataModule.OpenDetailFromType == FriendDetailFromType.FromOutside) {
            try {
                if (null != Game.Instance.GameState["UserTexture"]) {
                    DetailRoleIcon.mainTexture = (Texture)Game.Instance.GameState["UserTexture"];
                }
                LblDetailName.text = Game.Instance.GameState["roleName"].ToString();
            } catch (Exception ex) {
                GameDebug.Log(ex.ToString());
            }
        }
    }

    /// <summary>
    /// Redraws the window from an "RPI" notification; a null Content, or one that is not a
    /// MsgPlayerInfo, is ignored.
    /// </summary>
    public void RefreshInsideUI( Notification notify ) {
        if (notify.Content == null) {
            return;
        }
        MsgPlayerInfo data = notify.Content as MsgPlayerInfo;
        if (data == null) {
            return;
        }

        LblDetailCoin.text = data.money.ToString();

        PlayerDataModule module = ModuleManager.Instance.GetModule<PlayerDataModule>();
        LblDetailName.text = data.name;
        // For a Facebook player the picture comes from UserTexture when the viewed id is the
        // current user's, else from the cached picture, and both fall back to the role icon
        // resource; other channels use the role icon directly.
        if (data.channel_id == (int)Channel.CHANNEL_FACEBOOK) {
            string lookingUsrID = module.AskInsideDetailUserID;
            string thisID = Game.Instance.GameState["userName"].ToString();
            if (thisID == lookingUsrID) {
                Texture tex = (Texture)Game.Instance.GameState["UserTexture"];
                if (null != tex) {
                    DetailRoleIcon.mainTexture = tex;
                } else {
                    string props_iconName = module.GetIconIndexString(data.pid);
                    DetailRoleIcon.mainTexture = Resources.Load(props_iconName) as Texture2D;
                }
            } else {
                Texture tex = module.PoPFBTexture(lookingUsrID);
                if (null != tex) {
                    DetailRoleIcon.mainTexture = tex;
                } else {
                    string props_iconName = module.GetIconIndexString(data.pid);
                    DetailRoleIcon.mainTexture = Resources.Load(props_iconName) as Texture2D;
                }
            }
        } else {
            string props_iconName = module.GetIconIndexString(data.pid);
            DetailRoleIcon.mainTexture = Resources.Load(props_iconName) as Texture2D;
        }

        // GameState["roleID"] is unboxed straight to ulong, so it must hold a ulong. Another
        // player gets mail, gift and add-friend; for the local player they are not activated here.
        ulong myRoleID = (ulong)Game.Instance.GameState["roleID"];
        if (myRoleID != data.pid) {
            BtnMail.gameObject.SetActive(true);
            BtnGift.gameObject.SetActive(true);
            BtnAdd.gameObject.SetActive(true);
        } else {
            LoginModule login = ModuleManager.Instance.GetModule<LoginModule>();
            // Renaming is offered only for the local player on a guest login.
            if (login.ChannelNow == TChannel.CHANNEL_GUEST && myRoleID == data.pid) {
                BtnChangeName.gameObject.SetActive(true);
                UIManager.SetButtonEventHandler(BtnChangeName.gameObject, EnumButtonEvent.OnClick, OpenChangeNamePanel, 0, 0);
            }
        }

        // During a challenge the gift button is hidden even if it was just shown; otherwise it is
        // shown again only for another player.
        ChallengeModule m_ChallengeModule = ModuleManager.Instance.GetModule<ChallengeModule>();
        if (null != m_ChallengeModule) {
            if (m_ChallengeModule.IsChallenge) {
                BtnGift.gameObject.SetActive(false);
            } else {
                if (myRoleID != data.pid) {
                    BtnGift.gameObject.SetActive(true);
                }
            }
        }

        // Gift is bound here to SendTip rather than the daily gift, and add-friend is bound for
        // every viewed player, including the local one.
        m_lLookingID = data.pid;
        UIManager.SetButtonEventHandler(BtnGift.gameObject, EnumButtonEvent.OnClick, SendTip, 0, 0);
        UIManager.SetButtonEventHandler(BtnAdd.gameObject, EnumButtonEvent.OnClick, SendAddFriend, 0, 0);

        m_MailModule.SendMailData.recvid = data.pid;
        m_MailModule.SendMailData.recvname = data.name;

        // The data panel is activated here, once player info has arrived.
        PanelData.gameObject.SetActive(true);
    }

    /// <summary>
    /// Fills the history label with four lines in the order play count, banker count, win count and
    /// TKT_WIN_WIN, each "0" when its type is absent; a repeated type keeps its last value.
    /// Example: entries play=12 and win=5 give "12\n0\n5\n0".
    /// </summary>
    public void RefreshInsideKPIUI(Notification notify) {
        if (notify.Content == null) {
            return;
        }
        MsgKPICount data = notify.Content as MsgKPICount;
        if (data == null) {
            return;
        }

        string playCount = "0";
        string bankerCount = "0";
        string winCount = "0";
        string winWinCount = "0";
        for (int i = 0; i < data.kpi_count.Count; i++) {
            if (data.kpi_count[i].kpi_type == TKPIType.TKT_PLAY_COUNT) {
                playCount = data.kpi_count[i].kpi_value.ToString();
            }
            if (data.kpi_count[i].kpi_type == TKPIType.TKT_BANKER_COUNT) {
                bankerCount = data.kpi_count[i].kpi_value.ToString();
            }
            if (data.kpi_count[i].kpi_type == TKPIType.TKT_WIN_COUNT) {
                winCount = data.kpi_count[i].kpi_value.ToString();
            }
            if (data.kpi_count[i].kpi_type == TKPIType.TKT_WIN_WIN) {
                winWinCount = data.kpi_count[i].kpi_value.ToString();
            }
        }
        LblGameHistory.text = playCount + "\n" + bankerCount + "\n" + winCount + "\n" + winWinCount;
    }

    public void FBRefreshUI(Notification notify) {
        if (notify.Content == null) {
            return;
        }
        FBFriendDetail data = notify.Content as FBFriendDetail;
        if (data == null) {
            return;
        }
    }

    /// <summary>
    /// Reply to the rename request: hides the rename panel and shows GameState["roleName"] without
    /// reading the notification content.
    /// </summary>
    public void RefreshName(Notification notify) {
        PanelChangeName.gameObject.SetActive(false);
        LblDetailName.text = Game.Instance.GameState["roleName"].ToString();
    }

    /// <summary>
    /// Sends a delete for the viewed role id; nothing is sent when no id was set.
    /// </summary>
    void SendDeleteFriend(ButtonScript obj, object args, int param1, int param2) {
        FriendModule module = ModuleManager.Instance.GetModule<FriendModule>();
        if (null == module) {
            return;
        }
        if (m_lLookingID == 0) {
            return;
        }
        module.sendDelFriend(m_lLookingID);
    }

    /// <summary>
    /// Sends a tip with the argument 1 to the viewed role and closes the window at once, without
    /// waiting for a reply.
    /// </summary>
    void SendTip(ButtonScript obj, object args, int param1, int param2) {
        BlackJackModule m_BlackJackModule = ModuleManager.Instance.GetModule<BlackJackModule>();
        if (m_BlackJackModule == null) {
            return;
        }
        m_BlackJackModule.SendGiveTips(m_lLookingID, 1);
        UIManager.GetInstance().CloseUI(EnumUIType.FriendDetailGUI);
    }

    /// <summary>
    /// Sends the friend gift with the argument 1 to the viewed role; the window stays open.
    /// </summary>
    void SendDailyGift(ButtonScript obj, object args, int param1, int param2) {
        FriendModule module = ModuleManager.Instance.GetModule<FriendModule>();
        if (null == module) {
            return;
        }
        if (m_lLookingID == 0) {
            return;
        }
        module.sendFriendGift(m_lLookingID, 1);
    }

    /// <summary>
    /// Sends a friend application for the viewed role and closes the window; it returns early when
    /// BlackJackModule or FriendModule is missing.
    /// </summary>
    void SendAddFriend(ButtonScript obj, object args, int param1, int param2) {
        BlackJackModule m_BlackJackModule = ModuleManager.Instance.GetModule<BlackJackModule>();
        if (m_BlackJackModule == null) {
            return;
        }
        FriendModule module = ModuleManager.Instance.GetModule<FriendModule>();
        if (null == module) {
            return;
        }
        module.sendApplyFriend(m_lLookingID);
        UIManager.GetInstance().CloseUI(EnumUIType.FriendDetailGUI);
    }

    /// <summary>
    /// Checks the new name in order: more than 32 bytes in Encoding.Default, then empty, then equal
    /// to the current roleName; only a name passing all three is sent as "RN". The limit counts
    /// bytes, so under a multi-byte default encoding a name holds fewer than 32 characters. The
    /// panel stays open until the "RN" notification arrives.
    /// </summary>
    void SnedChangeName(ButtonScript obj, object args, int param1, int param2) {
        string name = InputChangeName.value;
        byte[] byteArr = System.Text.Encoding.Default.GetBytes(name);
        if (byteArr.Length > 32) {
            GameMessage.ShowMessage("YOUR NAME IS TOO LONG");
            return;
        }
        if (string.IsNullOrEmpty(name)) {
            GameMessage.ShowMessage("PLEASE INPUT A NEW NAME");
            return;
        }
        string thisName = Game.Instance.GameState["roleName"].ToString();
        if (name == thisName) {
            GameMessage.ShowMessage("SAME AS THE OLD ONE...");
            return;
        }
        MsgString msg = new MsgString();
        msg.str = name;
        NetManager.GetInstance().SendMsgToServer("RN", msg);
    }

    void CancelChangeName(ButtonScript obj, object args, int param1, int param2) {
        PanelChangeName.gameObject.SetActive(false);
    }

    void OpenChangeNamePanel(ButtonScript obj, object args, int param1, int param2) {
        // Clears any text left from an earlier attempt before showing the panel.
        InputChangeName.value = string.Empty;
        PanelChangeName.gameObject.SetActive(true);
    }

    /// <summary>
    /// Set in OnLoad.
    /// </summary>
    MailModule m_MailModule;
    void OpenSendMail(ButtonScript obj, object args, int param1, int param2) {
        UIManager.GetInstance().OpenUI(EnumUIType.WriteMailGUI);
    }

    void CloseFriendDetailWindow(ButtonScript obj, object args, int param1, int param2) {
        UIManager.GetInstance().CloseUI(EnumUIType.FriendDetailGUI);
    }

    /// <summary>
    /// 0 means no player is set; InitData sets it for the list views and RefreshInsideUI sets it on
    /// each "RPI".
    /// </summary>
    ulong m_lLookingID = 0;         //looking that user....
}
