/*
 * Keeps the player's money in sync with the server and loads the notice list. subMoney and
 * addMoney send an amount under "SM" or "AM", and the handlers registered in OnLoad write the
 * reply into GameState["roleMoney"]. On load it also fetches the notice XML, fills
 * NoticeGUI.NoticeList from it in a coroutine and announces completion with a
 * LOAD_NOTICE_XML_COMPLETE notification.
 */
using UnityEngine ;
using System.Collections ;
using System.IO ;
using System.Xml ;
using System ;
using System.Collections.Generic ;
using SolnoVia;
using Net;

public class PlayerData : BaseObject
{
    public PlayerData()
    {
        AutoRegisterToModuleManager = true ;
    }

    protected override void OnLoad()
    {
        NetManager.GetInstance().AddCallback("SM", RevcSubMoney);
        NetManager.GetInstance().AddCallback("AM" , RevcAddMoney);
        AskNoticePic();
        base.OnLoad();
    }
    public  void subMoney(long subMoney)
    {
       MsgInt64 int64msg = new MsgInt64();
       // Convert.ToUInt64 throws OverflowException for a negative amount, so the amount must be
       // zero or more.
       int64msg.dbid = Convert.ToUInt64(subMoney);
       NetManager.GetInstance().SendMsgToServer("SM",int64msg);
    }
    public void addMoney(long addMoney)
    {
       MsgInt64 int64msg = new MsgInt64();
       int64msg.dbid = Convert.ToUInt64(addMoney);
       NetManager.GetInstance().SendMsgToServer("AM" , int64msg);
    }
    public void RevcSubMoney(Message msg)
    {
        MemoryStream ms = new MemoryStream(msg.ReadBytes());
        MsgInt64 result = (MsgInt64)Game.Serial.Deserialize(ms,null , typeof(MsgInt64));
        // The value in the reply replaces the stored money rather than being subtracted from it
        // locally.
        Game.Instance.GameState["roleMoney"] = result.dbid ;
    }
    public void RevcAddMoney(Message msg)
    {
        MemoryStream ms = new MemoryStream(msg.ReadBytes());
        MsgInt64 result = (MsgInt64)Game.Serial.Deserialize(ms,null , typeof(MsgInt64));
        Game.Instance.GameState["roleMoney"] = Convert.ToInt64(result.dbid);
    }
    public void AskNoticePic()
    {
        // A list that is already filled is reused, so listeners get the same completion
        // notification without a new download.
        if (NoticeGUI.NoticeList.Count > 0)
        {
            Notification notify = new Notification("LOAD_NOTICE_XML_COMPLETE",this,null);
            notify.Send();
            return;
        }
        try
        {
            WWW localWWW = new WWW(Config.NoticeUrl);
            Game.Instance.StartCoroutine(this.WaitForRequestXml(localWWW));
        }
        catch (Exception)
        {
        
        }
    }

    IEnumerator WaitForRequestXml(WWW www)  
    {    
        // Yielding the WWW suspends the coroutine until the download ends. On an error no list is
        // built and no notification is sent.
        yield return www;
        if (www.error != null)
        {
        }
        else if (www.isDone)
        { 
            GameDebug.Log("request xml succeed ");
            string xml = www.text;   
            string xmlValue = xml.Substring(1);
            XmlDocument xmlDoc = new XmlDocument();
            // With no resolver, external DTDs and entities referenced by the document are not
            // fetched.
            xmlDoc.XmlResolver = null;
            StringReader sr = new StringReader(xmlValue);
            xmlDoc.LoadXml(sr.ReadToEnd());
            XmlNode noticeNode = xmlDoc.FirstChild;
            // The document's first top-level node is skipped, and the children of the next node
            // become the list entries.
            noticeNode = noticeNode.NextSibling;
            XmlNodeList ls = noticeNode.ChildNodes;
            if (ls != null)
            {
                if (ls.Count > 0)
                {
                    for (int i = 0; i < ls.Count; i++)
                    {
                        XmlNode root = ls[i];
                        if (root != null)
                        {
                            // Each child must carry img, img_md5 and open attributes. If one is
                            // missing, the indexer returns null, .Value throws, and the coroutine
                            // ends without sending the notification.
                            string imgUrl = root.Attributes["img"].Value;
                            string imgMD5 = root.Attributes["img_md5"].Value ;
                            string openInfo = root.Attributes["open"].Value ;
                            NoticeInfo info = new NoticeInfo();
                            info.picName = imgUrl;
                            info.MD5 = imgMD5 ;
                            info.openInfo = openInfo ;
                            NoticeGUI.NoticeList.Add(info);
                        }
                    } 
                } 
            }
            Notification notify = new Notification("LOAD_NOTICE_XML_COMPLETE",this,null);
            notify.Send();
        }

    }
}
