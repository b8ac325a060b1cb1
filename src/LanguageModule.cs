using System.Collections.Generic;
using System.IO;
using System.Xml;
using UnityEngine;

/// <summary>
/// Localized texts by key. The table is the Game's Languages asset named after Config.Language
/// (else its first one), or Resources "Data/Language": &lt;item key="Key_10200" value="..."/&gt;
/// elements under the root.
/// </summary>
public class LanguageModule : BaseObject
{
    public const string DEFAULT_LANGUAGE_PATH = "Data/Language";

    private Dictionary<string, string> dicTexts = new Dictionary<string, string>();

    public LanguageModule()
    {
        AutoRegisterToModuleManager = true;
    }

    protected override void OnLoad()
    {
        dicTexts.Clear();
        TextAsset asset = FindLanguageAsset();
        if (asset != null)
        {
            XmlDocument doc = new XmlDocument();
            using (MemoryStream stream = new MemoryStream(asset.bytes))
            {
                doc.Load(stream);
            }
            foreach (XmlNode node in doc.DocumentElement.ChildNodes)
            {
                if (node.NodeType == XmlNodeType.Element && node.Attributes["key"] != null && node.Attributes["value"] != null)
                {
                    dicTexts[node.Attributes["key"].Value] = node.Attributes["value"].Value;
                }
            }
        }
        base.OnLoad();
    }

    private TextAsset FindLanguageAsset()
    {
        TextAsset[] languages = Game.Instance != null ? Game.Instance.Languages : null;
        if (languages != null && languages.Length > 0)
        {
            foreach (TextAsset language in languages)
            {
                if (language != null && language.name == Config.Language)
                {
                    return language;
                }
            }
            if (languages[0] != null)
            {
                return languages[0];
            }
        }
        return Resources.Load(DEFAULT_LANGUAGE_PATH) as TextAsset;
    }

    /// <summary>
    /// The text for key; a key with no text is returned as it is, so plain messages pass through.
    /// </summary>
    public string Get(string key)
    {
        string text;
        if (key != null && dicTexts.TryGetValue(key, out text))
        {
            return text;
        }
        return key;
    }
}
