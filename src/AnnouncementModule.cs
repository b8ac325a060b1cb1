/*
 * Turns server notice data into an ANNOUNCEMENTMODULE_CHANGE notification, which goes out through
 * MessageController's dispatcher path to any listeners added for that name.
 */
using System.Collections.Generic;

public class AnnouncementModule : BaseObject, ILoadServerSourceData
{
    public const string ANNOUNCEMENTMODULE_CHANGE = "ANNOUNCEMENTMODULE_CHANGE";

    public AnnouncementModule()
    {
        //设置可以加载到ModuleManager里面
        AutoRegisterToModuleManager = true;
    }

    protected override void OnLoad()
    {
        base.OnLoad();
    }

    protected override void OnRelease()
    {
        base.OnRelease();
    }

    public void LoadServerSource(System.Collections.Generic.Dictionary<string, object> jsonData)
    {
        // A non-empty dictionary must hold a "noticeList" key, or the lookup throws
        // KeyNotFoundException.
        if (jsonData.Count > 0)
        {
            string content = string.Empty;

            List<object> notices = jsonData["noticeList"] as List<object>;
            for (int i = 0; i < notices.Count; i++)
            {
                Dictionary<string, object> notice = notices[i] as Dictionary<string, object>;
                string body = notice["body"].ToString();
                string title = notice["title"].ToString();
                content = "“周末享欢乐，经验嗨翻天”活动即将开启。";
            }
            // The three-argument overload always uses the dispatcher path, never a mapped
            // BaseHandler.
            MessageController.Instance.SendNotification(ANNOUNCEMENTMODULE_CHANGE, this, content);
        }
        else
        {
            // When the server sends no fields, listeners receive the string "0" as the content
            // instead of announcement text.
            MessageController.Instance.SendNotification(ANNOUNCEMENTMODULE_CHANGE, this, "0");
        }
    }

    public void ResetServerSource()
    {
        
    }
}
