/*
 * Handles the server's ERR message, which starts with an Int32 error code, with some codes
 * followed by an Int64 value. The handler closes the connecting UI and logs the code. Then,
 * depending on the code, it shows a message or updates player data, mail, the scene or the login
 * state. Each extra value has to be read inside its own case, since only that case knows the value
 * is present.
 */
using UnityEngine;
using SolnoVia;
using Net;
using Error;
using System;

public class HandleCommonError : BaseObject
{
    public HandleCommonError()
    {
        AutoRegisterToModuleManager = true;
    }
    protected override void OnLoad()
    {
        NetManager.GetInstance().AddCallback("ERR", new MsgHandler(handle_common_error));

        base.OnLoad();

    }

    //处理服务器返回来的消息，判断是否是需要做特定处理的
    public void handle_common_error(Message msg)
    {
		
		// Closed for every code; the relogin case below opens it again.
		UIManager.GetInstance().CloseUI(EnumUIType.MtConnectingGUI);
        TErrorType errorType = (TErrorType)(msg.ReadInt32()); 
        GameDebug.LogWarning(errorType.ToString());
        switch (errorType)
        {
            case TErrorType.TEC_MONEY_NOT_ENOUGH:
                // The payload is the server's balance, written to player data before the message
                // is shown.
                long money = msg.ReadInt64();
                PlayerDataModule moneyPlayerModule = ModuleManager.Instance.GetModule<PlayerDataModule>();
                moneyPlayerModule.ChangePlayerData("roleMoney", money);

                GameMessage.ShowMessage("Not Enough Coins");
                
                break;
            case TErrorType.TEC_TIME_NO:
                long time_stamp = msg.ReadInt64();
                // The timestamp syncs the client clock and is stored as rewardtime.
                // Convert.ToInt32 throws if it is outside int range.
                Game.Instance.CalculateService(time_stamp);
                GameMessage.ShowMessage("Can Not Get Reward");
                Game.Instance.GameState["rewardtime"] = Convert.ToInt32(time_stamp);
                break;
            case TErrorType.TEC_MONEY_NOT_MATCH:
                GameMessage.ShowMessage("Not Enough Money");
                break;
            case TErrorType.TEC_NOT_IN_CHALLENGE_TIME:
                GameMessage.ShowMessage(" Time Limit ");
                break;

            case TErrorType.TEC_OVERLEVEL:
                // The value is read so that it is taken off the message; the text shown is empty.
                long champ_level = msg.ReadInt64();
                GameMessage.ShowMessage(String.Empty);
                break;
            case TErrorType.TEC_MAIL_DELETED:
                MailModule mailModule = ModuleManager.Instance.GetModule<MailModule>();
                if (mailModule != null)
                {
                    // The mail id is read only when MailModule exists. The mail is removed from
                    // the module, the mail UI is refreshed, and the local database entry for this
                    // role is deleted.
                    long mailId = msg.ReadInt64();
                    mailModule.deleteSMail((ulong)mailId);
                    Notification refreshNotify = new Notification("ref_mail_gui", this, null);
                    refreshNotify.Send();
                    // The unboxing cast requires roleID to be stored in GameState as a ulong.
                    ulong roleId = (ulong)Game.Instance.GameState["roleID"];
                    db.UnityDBCS.GetInstance().onDeleteSysteMail(roleId, (ulong)mailId);
                }
                break;
            case TErrorType.TEC_CHAMPIONSHIP_NOT_ENTER:
                // Sends HAS_TAKEN_OFF_MONEY with false, the same result ChallengeModule raises for
                // a reply without last_enter.
                Notification takeOffNotify = new Notification("HAS_TAKEN_OFF_MONEY", this, false);
                takeOffNotify.Send();
                break;
            case TErrorType.TEC_SYSTEM_MAIL_STATE:
                MailModule systemMailModule = ModuleManager.Instance.GetModule<MailModule>();
                long systemMailId = msg.ReadInt64();
                systemMailModule.refreshSystemState((ulong)systemMailId);
                break;
            case TErrorType.TEC_COMMON_MAIL_STATE:
                MailModule commonMailModule = ModuleManager.Instance.GetModule<MailModule>();
                long commonMailId = msg.ReadInt64();
                commonMailModule.refreshCommonState((ulong)commonMailId);
                break;
            case TErrorType.TEC_ALREADY_FRIEND:
                {
                    GameMessage.ShowMessage(" apply friend faile ");

                }
                break;
            case TErrorType.TEC_APPLY_FRIEND:
                {
                    GameMessage.ShowMessage(" apply friend succeed ");
                }
                break;
            case TErrorType.TEC_APPLY_SELF:
                {
                    GameMessage.ShowMessage(" target does not exist ");
                }
                break;
            case TErrorType.TEC_APPLY_IS_ALREAD:
                {
                    GameMessage.ShowMessage(" friend relation ");
                }
                break;
            case TErrorType.TEC_APPLY_IS_OVER_COUNT:
                {
                    GameMessage.ShowMessage(" add friend faile");
                }
                break;
            case TErrorType.TEC_COMMON_BEYOND_MAX:
                {
                    GameMessage.ShowMessage(" common beyond max count ");
                }
                break;
            case TErrorType.TEC_NO_FRIEND:
                {

                }
                break;
            case TErrorType.TEC_ONLINE_COUNT_OVERFLOW:
                  // Answers with a SyncData message that carries no body.
                  Net.NetManager.GetInstance().SendMsgToServer("SyncData");
                break;
            case TErrorType.TEC_WIN_TOP_IS_OVER_COUNT:
                GameMessage.ShowMessage(" tip out of count "); // 领取奖励超过次数
                break;
            case TErrorType.TEC_NO_ROOMID:
                GameMessage.ShowMessage(" Not Enough Rooms!!! ");
                PlayerDataModule roomPlayerModule = ModuleManager.Instance.GetModule<PlayerDataModule>();
                // Clears the in-game flag, closes the game UI and reloads the scene, so the player
                // leaves the room that could not be assigned.
                roomPlayerModule.IsGaming = false;
                UIManager.GetInstance().CloseUI(EnumUIType.MainGameGUI);
                Application.LoadLevel("BlackJackScene");
                   break;
            case TErrorType.TER_RELOGIN:
                 PlayerDataModule playerModule = ModuleManager.Instance.GetModule<PlayerDataModule>();
                // Acts once per relogin request: isNeedReLogin is cleared before logging in again,
                // so later TER_RELOGIN codes are ignored until the flag is set again.
                if (playerModule.isAlreadyLogin && playerModule.isNeedReLogin)
                {
                    UIManager.GetInstance().OpenUI(EnumUIType.MtConnectingGUI);
                    playerModule.isNeedReLogin = false;
                    LoginModule loginModule = ModuleManager.Instance.GetModule<LoginModule>();
                    loginModule.SetTimeOutReLoginLoginAgain();
                    string strFacebookID = db.UnityDBCS.GetInstance().m_login.FBID;
                    // An empty stored Facebook id selects the guest login; otherwise the Facebook
                    // login is used.
                    if (string.IsNullOrEmpty(strFacebookID))
                    {
                        loginModule.ChannelNow = TChannel.CHANNEL_Guest;
                        PlatformTools.GetIns().loginMyGuest();
                    }
                    else
                    {
                        loginModule.ChannelNow = TChannel.CHANNEL_Facebook;
                        PlatformTools.GetIns().loginMyFacebook();
                    }
                    
                }
                   break;
            default:
                break;


        }

	}
}
