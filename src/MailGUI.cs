/*
 * Mail window that keeps its table of MailCellGUI cells in step with MailModule's mail list.
 * OnLoad binds both close controls, subscribes to the "ref_mail_gui" notification and builds the
 * list. Each notification rebuilds the list through onRefreshGUI, and OnRelease unsubscribes.
 * Clicking a cell sends a look request for the mail at that cell's position.
 */
using System.Collections.Generic;
using UnityEngine;
using SolnoVia;

public class MailGUI : BaseUI {

    public UIButton BtnCloseMail;
    public ButtonScript BSptCloseMail;
    public UITable TableMail;

    public override EnumUIType GetUIType() {
        return EnumUIType.MailGUI;
    }

    protected override void OnLoad() {
        UIManager.SetButtonEventHandler(BtnCloseMail.gameObject, EnumButtonEvent.OnClick, CloseMailWindow, 0, 0);
        UIManager.SetButtonEventHandler(BSptCloseMail.gameObject, EnumButtonEvent.OnClick, CloseMailWindow, 0, 0);
        MessageController.Instance.AddNotification("ref_mail_gui", OnLogicRefGUI);
        onRefreshGUI();
        base.OnLoad();
    }

    protected override void OnRelease() {
        MessageController.Instance.RemoveNotification("ref_mail_gui", OnLogicRefGUI);
        UIManager.GetInstance().CloseUI(EnumUIType.MailGUI);
        base.OnRelease();
    }


    private void CloseMailWindow(ButtonScript obj, object args, int param1, int param2) {
        UIManager.GetInstance().CloseUI(EnumUIType.MailGUI);
    }



    private void SelectMail(ButtonScript obj, object args, int param1, int param2) {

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
        // Uses the common look request whatever the mail's type.
        module.sendlookCommonMail(mailList[param1].mailID);
    }
    public void onDestoryGUI() {
        if (null == TableMail) {
            return;
        }

        // Destroy is deferred to the end of the frame, so childCount does not shrink while this
        // loop runs and every child is visited.
        for (int i = 0; i < TableMail.transform.childCount; i++) {
            GameObject showGameObj = TableMail.transform.GetChild(i).gameObject;
            Destroy(showGameObj);
            TableMail.Reposition();
        }
    }

    public void onRefreshGUI() {
        MailModule module = ModuleManager.Instance.GetModule<MailModule>();
        if(module == null) {
            return;
        }
        List<RecvMailData> mailList = module.GetMaillist();
        if(mailList == null) {
            return;
        }
        if (null == TableMail) {
            return;
        }

        // Existing cells are reused: surplus ones are destroyed and missing ones are added from
        // the prefab, so the table ends with one cell per mail.
        if (mailList.Count <= TableMail.transform.childCount) {
            for (int i = mailList.Count; i < TableMail.transform.childCount; i++) {
                GameObject showGameObj = TableMail.transform.GetChild(i).gameObject;
                // Destroy takes effect at the end of the frame; the binding loop below stops at
                // the mail count and never reaches these children.
                Destroy(showGameObj);
            }
        } else {
            for (int i = TableMail.transform.childCount; i < mailList.Count; i++) {//用item免去每次search和clear。不然hold不住10W的玩家

                NGUITools.AddChild(TableMail.gameObject, Resources.Load("Prefab/CasinoUI/MailCellGUI") as GameObject);

            }
        }

        // Binds cell i to mail i, both for the cell's own buttons and for the click that marks the
        // mail as looked at.
        for (int i = 0; i < mailList.Count; i++) {
            GameObject showGameObj = TableMail.transform.GetChild(i).gameObject;
            MailCellGUI item = showGameObj.GetComponent<MailCellGUI>();
            item.showMailInfo(mailList[i], i);

            UIManager.SetButtonEventHandler(showGameObj, EnumButtonEvent.OnClick, SelectMail, i, i);
        }
        // Lets UITable lay the cells out on its next update.
        TableMail.repositionNow = true;
    }
    public void OnLogicRefGUI(Notification notify) {
        onRefreshGUI();
    }

}
