/*
 * Acts as a singleton message hub with two delivery paths. The dispatcher path keeps lists of
 * ControllerHandler delegates by notification name and calls them in order. The mapping path keeps
 * one BaseHandler per name, built by LoadData from an XML map whose element names are resolved
 * through types added with RegisterHanlder. Types must therefore be registered before LoadData
 * runs. A mapped send falls back to the dispatcher when no handler exists for the name, and
 * InitCompleted fires once the map has loaded.
 */
using System;
using System.Collections.Generic;
using System.Xml;
using UnityEngine;

public class MessageController
{
    /// <summary>
    /// LoadData receives its file name as an argument and does not read this constant.
    /// </summary>
    public const string DEFAULT_MAP_URI = "Data/ControllerMap";

    /// <summary>
    /// Maps XML element names to handler types and is created on the first RegisterHanlder call.
    /// </summary>
    private Dictionary<string, Type> dicHandleType;

    /// <summary>
    /// Holds the mapping-path handlers keyed by notification name, with at most one handler per
    /// name.
    /// </summary>
    private Dictionary<string, BaseHandler> dicHandlers;

    /// <summary>
    /// Holds the dispatcher-path listeners by name; an entry is dropped once its list becomes
    /// empty.
    /// </summary>
    private Dictionary<string, List<ControllerHandler>> dicData;

    private MessageController()
    {
        dicData = new Dictionary<string, List<ControllerHandler>>();
        dicHandlers = new Dictionary<string, BaseHandler>();
    }


    /// <summary>
    /// Set from the required "version" attribute each time LoadData runs.
    /// </summary>
    private static string version = string.Empty;

    public static string Version
    {
        get { return version; }
    }



    private static MessageController controller = null;
    /// <summary>
    /// The controller is created on first access, and every later access returns the same object.
    /// </summary>
    public static MessageController Instance
    {
        get
        {
            if (controller == null)
            {
                controller = new MessageController();
            }
            return controller;
        }
    }

    public void RegisterHanlder(string name, Type type)
    {
        if (dicHandleType == null)
        {
            dicHandleType = new Dictionary<string, Type>();
        }
        // Dictionary.Add throws ArgumentException on a repeated name, so each class name can be
        // registered only once.
        dicHandleType.Add(name, type);
    }


    public Type GetHandlerClassByName(string name)
    {
        if (dicHandleType != null && dicHandleType.ContainsKey(name))
            return dicHandleType[name];

        return null;
    }

    /// <summary>
    /// isMapping chooses the table: true checks the mapped handlers, false checks the dispatcher
    /// listeners.
    /// </summary>
    public bool HasNotificationHandler(string notificationName, bool isMapping)
    {
        if (isMapping)
            return dicHandlers.ContainsKey(notificationName);
        else
            return dicData.ContainsKey(notificationName);
    }

    public void RegisterNotificationHandler(string registerName, BaseHandler handler)
    {
        if (dicHandlers == null)
        {
            dicHandlers = new Dictionary<string, BaseHandler>();
        }
        // Registering a name again replaces the earlier handler instead of throwing.
        if (dicHandlers.ContainsKey(registerName))
        {
            dicHandlers.Remove(registerName);
        }
        dicHandlers.Add(registerName, handler);
    }

    /// <summary>
    /// Listeners run in the order they were added, and the same delegate added twice runs twice per
    /// send.
    /// </summary>
    public void AddNotification(string notificationName, ControllerHandler handler)
    {
        List<ControllerHandler> lstDelegate = null;
        if (!dicData.ContainsKey(notificationName))
        {
            lstDelegate = new List<ControllerHandler>();
            dicData.Add(notificationName, lstDelegate);
        }
        else
        {
            lstDelegate = dicData[notificationName];
        }
        lstDelegate.Add(handler);
    }

    /// <summary>
    /// List.Remove takes out only the first matching delegate, so a delegate added twice needs two
    /// calls to remove.
    /// </summary>
    public void RemoveNotification(string notificationName, ControllerHandler handler)
    {
        if (dicData.ContainsKey(notificationName))
        {
            List<ControllerHandler> lstDelegate = dicData[notificationName];
            if (lstDelegate.Contains(handler))
            {
                lstDelegate.Remove(handler);
            }
            // Dropping the empty list makes HasNotificationHandler(name, false) return false
            // again.
            if (lstDelegate.Count <= 0)
            {
                dicData.Remove(notificationName);
            }
        }
    }

    /// <summary>
    /// 发送消息
    /// </summary>
    /// <param name="notificationName"></param>
    /// <param name="sender"></param>
    /// <param name="content"></param>
    /// <param name="isMapping"></param>
    public void SendNotification(string notificationName, object sender, object content, bool isMapping)
    {
        SendNotification(new Notification(notificationName, sender, content), isMapping);
    }

    public void SendNotification(string notificationName, object sender, object content, bool isMapping, params object[] dicParams)
    {
        SendNotification(new Notification(notificationName, sender, content, dicParams), isMapping);
    }
     
    /// <summary>
    /// The overloads without isMapping always use the dispatcher path.
    /// </summary>
    public void SendNotification(string notificationName, object sender)
    {
        SendNotification(new Notification(notificationName, sender, null), false);
    }

    public void SendNotification(string notificationName, object sender, object content)
    {
        SendNotification(new Notification(notificationName, sender, content), false);
    }

    public void SendNotification(Notification notify,bool isMapping)
    {
        if (isMapping)
        {
            DoHandleByMapping(notify);
        }
        else
        {
            DoHandleByDispatcher(notify);
        }
    }

    private void DoHandleByDispatcher(Notification notify)
    {
        // Sending a name with no listeners does nothing and raises no error.
        if (dicData == null || !dicData.ContainsKey(notify.Name))
            return;
        List<ControllerHandler> lstDelegate = dicData[notify.Name];
        // Listeners are called from a copy, so one that adds or removes a listener during dispatch
        // shifts no other; one removed by an earlier listener is not called.
        List<ControllerHandler> lstCalled = new List<ControllerHandler>(lstDelegate);
        for (int i = 0; i < lstCalled.Count; i++)
        {
            ControllerHandler handler = lstCalled[i];
            if (handler != null && lstDelegate.Contains(handler))
            {
                handler(notify);
            }
        }
    }

    /// <summary>
    /// lastSendTime and name record only the latest notification handled by a mapped handler;
    /// dispatcher sends leave them unchanged.
    /// </summary>
    long lastSendTime = 0;

    public static int encrypt = 0;

    /// <summary>
    /// LoadData overwrites this value only when the map supplies a non-empty "secret" attribute,
    /// and does the same for encrypt.
    /// </summary>
    public static string secret = "YOUR_SECRET";

    private string name = string.Empty;

    /// <summary>
    /// When a mapped handler exists, only that handler runs; dispatcher listeners for the same name
    /// are not called.
    /// </summary>
    private void DoHandleByMapping(Notification notify)
    {
        BaseHandler handler = GetHandler(notify.Name);
        if (handler == null)
        {
            DoHandleByDispatcher(notify);
        }
        else
        {
            lastSendTime = Utilities.getMillTime();
            name = notify.Name;
            handler.Execute(notify);
        }
    }

    private BaseHandler GetHandler(string handleName)
    {
        if (dicHandlers == null || !dicHandlers.ContainsKey(handleName))
            return null;
        return dicHandlers[handleName];
    }


    public void LoadData(string fileName)
    {
        XmlDocument xDoc = StaticFunction.LoadXml(fileName);
        if (xDoc == null)
        {
            throw new Exception("load file error, class MessageController. line 167");
        }
        // The root element is taken as the second top-level node, for example after an XML
        // declaration.
        XmlNode xNode = xDoc.FirstChild;
        xNode = xNode.NextSibling;
        // A missing "version" attribute makes this indexer return null, and reading Value then
        // throws.
        version = xNode.Attributes["version"].Value;
        if (xNode.Attributes["encrypt"] != null && xNode.Attributes["encrypt"].Value != null && !string.Empty.Equals(xNode.Attributes["encrypt"].Value))
        {
            // int.Parse throws FormatException if the attribute is not a whole number.
            encrypt = int.Parse(xNode.Attributes["encrypt"].Value);

        }
        if (xNode.Attributes["secret"] != null && xNode.Attributes["secret"].Value != null && !string.Empty.Equals(xNode.Attributes["secret"].Value))
        {
            secret = xNode.Attributes["secret"].Value;

        }
        XmlNodeList xList = null;
        if (xNode.HasChildNodes)
        {
            xList = xNode.ChildNodes;
            foreach (XmlNode item in xList)
            {

                // Each child's tag is a class name registered earlier, and its "name" attribute is
                // the notification name; for example, <X name="login"/> stores a new X under
                // "login".
                string className = item.Name;
                string handlerName = item.Attributes["name"].Value;
                // The check also counts names added earlier through RegisterNotificationHandler,
                // so those collide with the map.
                if (dicHandlers.ContainsKey(handlerName))
                {
                    throw new Exception("controller repeat handlename is " + handlerName);
                }
                Type type = GetHandlerClassByName(className);
                BaseHandler handler = Utilities.CreateObjectByType<BaseHandler>(type);
                // The handler is stored before Parse runs, so if Parse throws, the handler remains
                // registered.
                dicHandlers.Add(handlerName, handler);
                handler.Parse(item);
            }
        }
        //InitCompleted初始化完成
        if (InitCompleted != null)
        {
            // InitCompleted is raised only after every child parses without an exception.
            InitCompleted(this, new ExtEventArgs());
        }

    }

    public event EventHandler<ExtEventArgs> InitCompleted;
}
