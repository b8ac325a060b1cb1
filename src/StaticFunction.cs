using System.IO;
using System.Xml;
using UnityEngine;

/// <summary>
/// Loads config XML from Resources.
/// </summary>
public class StaticFunction
{
    /// <summary>
    /// fileName is a Resources path without extension, e.g. "Config/GameConfig". The document
    /// keeps its XML declaration as first child. Null when there is no such resource.
    /// </summary>
    public static XmlDocument LoadXml(string fileName)
    {
        TextAsset asset = Resources.Load(fileName) as TextAsset;
        if (asset == null)
        {
            return null;
        }
        XmlDocument doc = new XmlDocument();
        using (MemoryStream stream = new MemoryStream(asset.bytes))
        {
            doc.Load(stream);
        }
        return doc;
    }
}
