using System.Collections;
using System.IO;
using UnityEngine;

/// <summary>
/// Keeps the config files in Application.persistentDataPath/Config: copies the bundled ones
/// there and refreshes them from the platform's data server.
/// </summary>
public class UpdateConfig
{
    public const string UPDATECONFIG_COMPLETE = "UPDATECONFIG_COMPLETE";
    public const string LOADCONFIG_COMPLETE = "LOADCONFIG_COMPLETE";

    public static readonly string[] CONFIG_FILES = { "Config/GameConfig", "Config/GameBlackJack", "Config/ShopConfig", "Config/VIPConfig" };

    public UpdateConfig()
    {
    }

    private static string LocalPath(string name)
    {
        return Path.Combine(FileTools.SaveFilePath(), name + ".xml");
    }

    public void CreateFile()
    {
        Directory.CreateDirectory(Path.Combine(FileTools.SaveFilePath(), "Config"));
    }

    /// <summary>
    /// Copies each bundled config that has no local copy yet.
    /// </summary>
    public void CopyFile()
    {
        foreach (string name in CONFIG_FILES)
        {
            if (!File.Exists(LocalPath(name)))
            {
                CopyBundled(name);
            }
        }
    }

    private static void CopyBundled(string name)
    {
        TextAsset asset = Resources.Load(name) as TextAsset;
        if (asset != null)
        {
            File.WriteAllBytes(LocalPath(name), asset.bytes);
        }
    }

    /// <summary>
    /// Downloads every config from the data server (none when no server is chosen), then sends
    /// UPDATECONFIG_COMPLETE.
    /// </summary>
    public void CheckConfigData()
    {
        Game.Instance.StartCoroutine(AsyncCheckConfigData());
    }

    private IEnumerator AsyncCheckConfigData()
    {
        CreateFile();
        CopyFile();
        string address = GamePlatform.GetInstance().GetDataServerAddress();
        if (!string.IsNullOrEmpty(address))
        {
            foreach (string name in CONFIG_FILES)
            {
                WWW www = new WWW(address + name + ".xml");
                yield return www;
                if (www.error == null)
                {
                    File.WriteAllBytes(LocalPath(name), www.bytes);
                }
                else
                {
                    GameDebug.LogError("update config " + name + " failed: " + www.error);
                }
            }
        }
        new Notification(UPDATECONFIG_COMPLETE, this, null).Send();
    }

    /// <summary>
    /// Makes sure the local config folder exists. Sends LOADCONFIG_COMPLETE.
    /// </summary>
    public void LoadAllConfigData()
    {
        CreateFile();
        new Notification(LOADCONFIG_COMPLETE, this, null).Send();
    }
}
