/*
 * A mail-writing window. It shows the recipient name from the mail module's SendMailData; on send
 * it writes the title and content into that same object and passes it to sendCommonMail. The close
 * button and the backdrop only close the window.
 */
using UnityEngine;
using SolnoVia;

using Net;

public class WriteMailGUI : BaseUI{

    /// <summary>
    /// 收件人
    /// </summary>
    public UILabel LblReciver;
    /// <summary>
    /// 标题输入框
    /// </summary>
    public UIInput InputTitle;
    /// <summary>
    /// 内容输入框
    /// </summary>
    public UIInput InputContent;
    /// <summary>
    /// 发送
    /// </summary>
    public UIButton BtnSend;
    /// <summary>
    /// 叉
    /// </summary>
    public UIButton BtnClose;
    /// <summary>
    /// 墨台
    /// </summary>
    public ButtonScript BScriptClose;


    private MailModule m_MailModule;

    public override EnumUIType GetUIType()
    {
        return EnumUIType.WriteMailGUI;
    }
    protected override void OnLoad()
    {
        // The mail module and its SendMailData must exist when the window loads; the recipient
        // label is read only here.
        m_MailModule = ModuleManager.Instance.GetModule<MailModule>();
        LblReciver.text = m_MailModule.SendMailData.recvname;

        UIManager.SetButtonEventHandler(BtnClose.gameObject, EnumButtonEvent.OnClick, CloseWriteWindow, 0, 0);
        UIManager.SetButtonEventHandler(BScriptClose.gameObject, EnumButtonEvent.OnClick, CloseWriteWindow, 0, 0);
        UIManager.SetButtonEventHandler(BtnSend.gameObject, EnumButtonEvent.OnClick, SendMail, 0, 0);
        base.OnLoad();

    }
    protected override void OnRelease()
    {
        base.OnRelease();
    }

    public void SendMail(ButtonScript obj, object args, int param1, int param2)
    {
        // A recipient id of 0 stops the send silently, with no message, and the window stays open.
        if (m_MailModule.SendMailData.recvid == 0)
        {
            return;
        }
        string title = InputTitle.value;
        string content = InputContent.value;

        // Title is checked before content, so when both are empty only the title prompt shows.
        if (string.IsNullOrEmpty(title))
        {
            GameMessage.ShowMessage("Please Input Your Title");
            return;
        }
        if (string.IsNullOrEmpty(content))
        {
            GameMessage.ShowMessage("Please Input Your Content");
            return;
        }

        m_MailModule.SendMailData.title = title;
        m_MailModule.SendMailData.content = content;
        m_MailModule.sendCommonMail(m_MailModule.SendMailData);
        // The window closes only after a send; a failed check above leaves it open with the input
        // kept.
        UIManager.GetInstance().CloseUI(EnumUIType.WriteMailGUI);
    }
    private void CloseWriteWindow(ButtonScript obj, object args, int param1, int param2)
    {
        UIManager.GetInstance().CloseUI(EnumUIType.WriteMailGUI);
    }
}
