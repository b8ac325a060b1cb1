/*
 * Describes a message passed through MessageController: a name, a sender, a content object and an
 * optional bag of string-keyed parameters. The Send methods hand the message to the controller,
 * and enumerating it yields the parameters.
 */
using System;
using System.Collections.Generic;

/// <summary>
/// 消息通告类
/// </summary>
public class Notification : IEnumerable<KeyValuePair<string, object>>
{
    /// <summary>
    /// Stays null until the indexer first sets a value; the getter, RemoveParam and the enumerator
    /// treat null as empty.
    /// </summary>
    private Dictionary<string, object> dicData;

    //消息名：用于节点将此消息分发到组件
    public string Name { get; private set; }

    //自定义数据
    private object content;

    //消息的发送者
    public object Sender { get; private set; }

    public Notification(string name) : this(name, null, null)
    {
    }

    public Notification(string name, object sender) : this(name, sender, null)
    {
    }

    /// <summary>
    /// 根据name来进行不同的处理
    /// </summary>
    /// <param name="name"></param>
    public Notification(string name, object sender, object content)
    {
        this.Name = name;
        this.Sender = sender;
        this.content = content;
    }

    /// <summary>
    /// Only items that are Dictionary&lt;string, object&gt; are merged, and other items are
    /// skipped; a later dictionary overwrites earlier keys, so ({"a":1},{"a":2}) leaves a set to 2.
    /// </summary>
    public Notification(string name, object sender, object content, params object[] dicParams)
    {
        this.Name = name;
        this.Sender = sender;
        this.content = content;

        if (dicParams != null)
        {
            foreach (object item in dicParams)
            {
                Dictionary<string, object> paramDic = item as Dictionary<string, object>;
                if (paramDic == null)
                    continue;
                foreach (KeyValuePair<string, object> kvp in paramDic)
                {
                    this[kvp.Key] = kvp.Value;
                }
            }
        }
    }

    /// <summary>
    /// Builds a new parameter dictionary but copies the values by reference, so a mutable value is
    /// shared with the source.
    /// </summary>
    public Notification(Notification notify)
    {
        this.Name = notify.Name;
        this.Sender = notify.Sender;
        this.content = notify.Content;
        foreach (KeyValuePair<string, object> kvp in notify)
        {
            this[kvp.Key] = kvp.Value;
        }
    }

    System.Collections.IEnumerator System.Collections.IEnumerable.GetEnumerator()
    {
        return GetEnumerator();
    }

    public void Send(bool isMapping)
    {
        MessageController.Instance.SendNotification(this, isMapping);
    }

    public void Send(bool isMapping, bool isRepeat)
    {
        MessageController.Instance.SendNotification(this, isMapping);
    }

    public void Send(bool isMapping, bool isRepeat, EventHandler handler)
    {
        MessageController.Instance.SendNotification(this, isMapping);
    }

    /// <summary>
    /// The overload without arguments always uses the dispatcher path.
    /// </summary>
    public void Send()
    {
        MessageController.Instance.SendNotification(this, false);
    }

    public object Content
    {
        get { return this.content; }
        set { this.content = value; }
    }

    public object this[string key]
    {
        // A missing key returns null, which looks the same as a key stored with a null value.
        get 
        {
            if (dicData == null || !dicData.ContainsKey(key))
                return null;
            return dicData[key];
        }
        // Setting a key adds it or overwrites its value.
        set {
            if (dicData == null)
                dicData = new Dictionary<string, object>();
            if (dicData.ContainsKey(key))
                dicData[key] = value;
            else
                dicData.Add(key, value);
        }
    }

    public void RemoveParam(string key)
    {
        if (dicData != null && dicData.ContainsKey(key))
            dicData.Remove(key);
    }

    /// <summary>
    /// Yields nothing when no parameter has been set; otherwise pairs come in the dictionary's
    /// enumeration order.
    /// </summary>
    public IEnumerator<KeyValuePair<string, object>> GetEnumerator()
    {
        if (dicData == null)
            yield break;

        foreach (KeyValuePair<string, object> kvp in this.dicData)
        {
            yield return kvp;
        }       
    }
}
