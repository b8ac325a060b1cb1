/*
 * Shows one received mail as a list cell and turns its delete and reward buttons into requests to
 * MailModule. showMailInfo fills the labels and the sender's role icon, then binds both buttons
 * with the mail's list position as parameters. The handlers later look that position up in
 * MailModule's current list, return early when the module, the list or the index is missing, and
 * choose the common or the system request by mail type.
 */
using System.Collections.Generic;
using UnityEngine;
using System;

public class MailCellGUI : MonoBehaviour {
    public UILabel    labelName;
    public UILabel    labelTitle;
    public UILabel    labelContent;
    public UIButton   buttonDelete;
    public UISprite   buttonReward;
    public UILabel    labelReward;
    public UISprite   spriteReward;
    public UISprite   spriteLook;
    public UISprite   spriteNotLook;
    public UIPanel    rewardPanel;
    public UITexture  roleIcon;
    public void showMailInfo(RecvMailData data, int idx) {
        labelName.text = data.sendname;
        labelTitle.text = data.title;
        labelContent.text = data.content;
        labelReward.text = data.reward.ToString();
        PlayerDataModule module = ModuleManager.Instance.GetModule<PlayerDataModule>();
        string indexString = module.GetIconIndexString(data.roleID);
        roleIcon.mainTexture = Resources.Load(indexString) as Texture2D;

        // The list position is passed as both button parameters; the handlers read only the first.
        UIManager.SetButtonEventHandler(buttonDelete.gameObject, EnumButtonEvent.OnClick, deleteMail, idx, idx);
        UIManager.SetButtonEventHandler(buttonReward.gameObject, EnumButtonEvent.OnClick, rewardMail, idx, idx);

        // The reward panel shows only for an unread mail with a nonzero reward; a read mail hides
        // it and shows the read marker instead.
        if ((data.reward != 0) && (!data.isLook)) {
            rewardPanel.alpha = 1f;
        } else {
            rewardPanel.alpha = 0f;
        }
        if (data.isLook) {
            spriteLook.gameObject.SetActive(true);
            spriteNotLook.gameObject.SetActive(false);
            rewardPanel.alpha = 0f;
        } else {
            spriteLook.gameObject.SetActive(false);
            spriteNotLook.gameObject.SetActive(true);
        }
    }
    public void rewardMail(ButtonScript obj, object args, int param1, int param2) {
        MailModule module = ModuleManager.Instance.GetModule<MailModule>();
        if(module == null) {
            return;
        }
        List<RecvMailData> mailList = module.GetMaillist();
        if(mailList == null) {
            return;
        }
        if(param1 >= mailList.Count) {
            return;
        }
        RecvMailData data = mailList[param1];
        // Type 2 mails go through the common reward request, every other type through the system
        // one.
        if (data.type == 2) {
            module.sendCommonReward(data.mailID);
        } else {
            module.sendSystemReward(data.mailID);
        }

    }
    public void deleteMail(ButtonScript obj, object args, int param1, int param2) {

        MailModule module = ModuleManager.Instance.GetModule<MailModule>();
        if(module == null) {
            return;
        }
        List<RecvMailData> mailList = module.GetMaillist();
        if(mailList == null) {
            return;
        }
        if(param1 >= mailList.Count) {
            return;
        }
        if (mailList[param1].type == 2) {
            module.sendCommonDelete(mailList[param1].mailID);
        } else {
            module.sendSystemDelete(mailList[param1].mailID);
        }
    }
}
