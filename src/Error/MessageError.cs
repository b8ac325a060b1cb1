/*
 * Shows an error text in a message box through one lazily created shared instance. ShowError opens
 * the message box UI and then sends the text as the content of a refresh_error notification.
 */
using UnityEngine;
using SolnoVia;
using Net;


namespace Error
{
    public class MessageError
    {
        private static MessageError m_Error; 

        public MessageError()
        {
        }
        public static MessageError GetInstance()
        {
            if (m_Error == null)
            {
                m_Error = new MessageError();
            }
            return m_Error;
        }
        public void ShowError(string error)
        {
            UIManager.GetInstance().OpenUI(EnumUIType.MtMessageBoxGUI);
            Notification notify = new Notification("refresh_error", this, error);
            notify.Send();
        }
    }
}
