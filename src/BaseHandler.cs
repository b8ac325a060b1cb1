using System.Xml;

/// <summary>
/// A notification handler created from an element of the controller map (MessageController.LoadData).
/// </summary>
public abstract class BaseHandler
{
    /// <summary>
    /// The notification name the handler is registered under (the element's name attribute).
    /// </summary>
    public string Name { get; protected set; }

    /// <summary>
    /// Reads the handler's settings from its map element.
    /// </summary>
    public virtual void Parse(XmlNode node)
    {
        if (node.Attributes != null && node.Attributes["name"] != null)
        {
            Name = node.Attributes["name"].Value;
        }
    }

    public abstract void Execute(Notification notify);
}
