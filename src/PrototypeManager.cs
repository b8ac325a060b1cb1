using System;
using System.Collections.Generic;
using System.Globalization;
using System.Xml;
using ATTRIB_TYPE;

/// <summary>
/// Prototype tables: for each PrototypeData subclass, Resources "Data/Prototype/&lt;class name&gt;"
/// holds one element per row, e.g. &lt;row id="9100001" ATT_AUDIO_TYPE="0" ATT_AUDIO_NAME="login"/&gt;;
/// every attribute other than id is named after a TAttribType member.
/// </summary>
public class PrototypeManager
{
    public const string PROTOTYPE_PATH = "Data/Prototype/";

    private static PrototypeManager instance = null;

    private Dictionary<string, List<PrototypeData>> dicTypeList = new Dictionary<string, List<PrototypeData>>();
    private Dictionary<Type, Dictionary<int, PrototypeData>> dicTypeId = new Dictionary<Type, Dictionary<int, PrototypeData>>();

    public static PrototypeManager GetInstance()
    {
        if (instance == null)
        {
            instance = new PrototypeManager();
        }
        return instance;
    }

    /// <summary>
    /// Reads every table there is, then sends LoadOK (MtUpdateGUI waits for it).
    /// </summary>
    public void Load()
    {
        dicTypeList.Clear();
        dicTypeId.Clear();
        foreach (Type type in typeof(PrototypeData).Assembly.GetTypes())
        {
            if (type.IsAbstract || !typeof(PrototypeData).IsAssignableFrom(type) || type.GetConstructor(Type.EmptyTypes) == null)
            {
                continue;
            }
            XmlDocument doc = StaticFunction.LoadXml(PROTOTYPE_PATH + type.Name);
            if (doc != null)
            {
                LoadTable(type, doc.DocumentElement);
            }
        }
        new Notification("LoadOK", this, null).Send();
    }

    private void LoadTable(Type type, XmlElement root)
    {
        List<PrototypeData> list = new List<PrototypeData>();
        Dictionary<int, PrototypeData> byId = new Dictionary<int, PrototypeData>();
        foreach (XmlNode node in root.ChildNodes)
        {
            if (node.NodeType != XmlNodeType.Element || node.Attributes["id"] == null)
            {
                continue;
            }
            int id = int.Parse(node.Attributes["id"].Value, CultureInfo.InvariantCulture);
            Dictionary<TAttribType, string> values = new Dictionary<TAttribType, string>();
            foreach (XmlAttribute attr in node.Attributes)
            {
                TAttribType attrib;
                if (Enum.TryParse(attr.Name, out attrib))
                {
                    values[attrib] = attr.Value;
                }
            }
            PrototypeData data = (PrototypeData)Activator.CreateInstance(type);
            data.SetData(id, values);
            list.Add(data);
            byId[id] = data;
        }
        dicTypeList[type.Name] = list;
        dicTypeId[type] = byId;
    }

    /// <summary>
    /// The rows of the table named after the class, or null when there is no such table.
    /// </summary>
    public List<PrototypeData> GetDataListByType(string typeName)
    {
        List<PrototypeData> list;
        dicTypeList.TryGetValue(typeName, out list);
        return list;
    }

    /// <summary>
    /// The row with this id in T's table, or null.
    /// </summary>
    public T GetPrototype<T>(int id) where T : PrototypeData
    {
        Dictionary<int, PrototypeData> byId;
        PrototypeData data;
        if (dicTypeId.TryGetValue(typeof(T), out byId) && byId.TryGetValue(id, out data))
        {
            return data as T;
        }
        return null;
    }
}
