using System.Collections;
using System.IO;
using ICSharpCode.SharpZipLib.Zip;
using UnityEngine;

/// <summary>
/// Downloads the resource package from the platform's data server and unpacks it into
/// Application.persistentDataPath/Resources; loadResource is the download while it runs.
/// </summary>
public class UpdateResources
{
    public const string UPDATERESOURCES_LOADCOMPLETE = "UPDATERESOURCES_LOADCOMPLETE";
    public const string PACKAGE_NAME = "Resources.zip";

    public WWW loadResource = null;

    public UpdateResources()
    {
    }

    /// <summary>
    /// Nothing is fetched when no server is chosen. Sends UPDATERESOURCES_LOADCOMPLETE.
    /// </summary>
    public void CheckResourcesData()
    {
        Game.Instance.StartCoroutine(AsyncCheckResourcesData());
    }

    private IEnumerator AsyncCheckResourcesData()
    {
        string address = GamePlatform.GetInstance().GetDataServerAddress();
        if (!string.IsNullOrEmpty(address))
        {
            loadResource = new WWW(address + PACKAGE_NAME);
            yield return loadResource;
            if (loadResource.error == null)
            {
                string package = Path.Combine(FileTools.SaveFilePath(), PACKAGE_NAME);
                File.WriteAllBytes(package, loadResource.bytes);
                new FastZip().ExtractZip(package, Path.Combine(FileTools.SaveFilePath(), "Resources"), null);
            }
            else
            {
                GameDebug.LogError("update resources failed: " + loadResource.error);
            }
            loadResource = null;
        }
        new Notification(UPDATERESOURCES_LOADCOMPLETE, this, null).Send();
    }
}
