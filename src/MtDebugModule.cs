/*
 * Collects debug strings sent as "DEBUG_LOG" notifications: SendLogMessage wraps one message in a
 * list and sends it, and showDebug appends every string of such a list to debugStringList.
 */
using System.Collections.Generic;

public class MtDebugModule : BaseObject
{
    protected List<string> m_debugStringList = new List<string>();
    public List<string> debugStringList
    {
        get { return m_debugStringList; }
        set { m_debugStringList = value; }
    }
   
    public MtDebugModule()
    {
		AutoRegisterToModuleManager = true;
    }

    protected override void OnLoad()
    {
        MessageController.Instance.AddNotification("DEBUG_LOG", showDebug);
        base.OnLoad();
    }

    protected override void OnRelease()
    {
        MessageController.Instance.RemoveNotification("DEBUG_LOG", showDebug);
        base.OnRelease();
    }

    public void showDebug(Notification notify)
    {
        if (notify.Content == null)
        {
            return;
        }

        // Content must be a List<string>; its entries are appended in order, and nothing in this
        // class trims the collected list.
        List<string> stringlist = (List<string>)notify.Content;
        if (stringlist == null)
        {
            return;
        }

        for (int index = 0; index < stringlist.Count; index ++)
        {
            debugStringList.Add(stringlist[index]);
        }
    }

	public static void SendLogMessage(string msg)
	{
		List<string> stringlist = new List<string>();
		stringlist.Add(msg);
		Notification notification=new Notification("DEBUG_LOG", Game.Instance, stringlist);
		notification.Send();
	}
}
