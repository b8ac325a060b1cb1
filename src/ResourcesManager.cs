using System.Collections;
using System.Collections.Generic;
using System.IO;
using UnityEngine;
using Object = UnityEngine.Object;

/// <summary>
/// Loads and caches assets from Resources, and downloads resource files and images from the
/// platform's data server into Application.persistentDataPath.
/// </summary>
public class ResourcesManager
{
    public const string RESOURCEMANAGE_LOADCOMPLETE_ALL = "RESOURCEMANAGE_LOADCOMPLETE_ALL";
    public const string RESOURCESMANAGE_IMGCOMPLETE_ALL = "RESOURCESMANAGE_IMGCOMPLETE_ALL";

    private static ResourcesManager instance = null;

    private Dictionary<string, Object> dicResources = new Dictionary<string, Object>();
    private Dictionary<string, Texture> dicImages = new Dictionary<string, Texture>();

    public static ResourcesManager Instance
    {
        get
        {
            if (instance == null)
            {
                instance = new ResourcesManager();
            }
            return instance;
        }
    }

    /// <summary>
    /// The download in progress while LoadResources runs, otherwise null.
    /// </summary>
    public WWW LoadResourcesWWW { get; private set; }

    /// <summary>
    /// Name of the resource LoadResources is on.
    /// </summary>
    public string ResourceName { get; private set; }

    /// <summary>
    /// The asset at a Resources path, loaded once and then served from the cache. Null when the
    /// path is empty or holds nothing.
    /// </summary>
    public Object GetResources(string path)
    {
        if (string.IsNullOrEmpty(path))
        {
            return null;
        }
        Object obj;
        if (dicResources.TryGetValue(path, out obj) && obj != null)
        {
            return obj;
        }
        obj = Resources.Load(path);
        if (obj != null)
        {
            dicResources[path] = obj;
        }
        return obj;
    }

    /// <summary>
    /// There are no asset bundles in this build: the asset is taken from Resources by its name.
    /// </summary>
    public Object GetResources(string bundleName, string assetName)
    {
        return GetResources(assetName);
    }

    public void PreLoadResources(string path)
    {
        GetResources(path);
    }

    /// <summary>
    /// Forgets the cached assets of the scene being left.
    /// </summary>
    public void DestroyAssetBundle()
    {
        dicResources.Clear();
    }

    /// <summary>
    /// An image fetched by LoadImages, or null.
    /// </summary>
    public Texture GetImage(string name)
    {
        Texture texture;
        if (name != null && dicImages.TryGetValue(name, out texture))
        {
            return texture;
        }
        return null;
    }

    /// <summary>
    /// Downloads each named file from the data server into persistentDataPath, one after the
    /// other, then sends RESOURCEMANAGE_LOADCOMPLETE_ALL.
    /// </summary>
    public void LoadResources(List<string> resourceList)
    {
        Game.Instance.StartCoroutine(AsyncLoadResources(new List<string>(resourceList)));
    }

    private IEnumerator AsyncLoadResources(List<string> resourceList)
    {
        string address = GamePlatform.GetInstance().GetDataServerAddress();
        foreach (string name in resourceList)
        {
            ResourceName = name;
            if (string.IsNullOrEmpty(address))
            {
                continue;
            }
            LoadResourcesWWW = new WWW(address + name);
            yield return LoadResourcesWWW;
            if (LoadResourcesWWW.error == null)
            {
                File.WriteAllBytes(Path.Combine(FileTools.SaveFilePath(), name), LoadResourcesWWW.bytes);
            }
            else
            {
                GameDebug.LogError("load resource " + name + " failed: " + LoadResourcesWWW.error);
            }
        }
        LoadResourcesWWW = null;
        new Notification(RESOURCEMANAGE_LOADCOMPLETE_ALL, this, null).Send();
    }

    /// <summary>
    /// Fetches each image (Url + Name), using the copy cached in persistentDataPath when its MD5
    /// matches, then sends RESOURCESMANAGE_IMGCOMPLETE_ALL. GetImage returns them by Name.
    /// </summary>
    public void LoadImages(List<LoadImagData> list)
    {
        Game.Instance.StartCoroutine(AsyncLoadImages(new List<LoadImagData>(list)));
    }

    private IEnumerator AsyncLoadImages(List<LoadImagData> list)
    {
        foreach (LoadImagData data in list)
        {
            string cachePath = Path.Combine(FileTools.SaveFilePath(), data.Name);
            if (File.Exists(cachePath))
            {
                byte[] bytes = File.ReadAllBytes(cachePath);
                if (string.IsNullOrEmpty(data.MD5) || Utilities.GetMD5Hash(bytes) == data.MD5)
                {
                    Texture2D cached = new Texture2D(1, 1, TextureFormat.ARGB32, false);
                    cached.LoadImage(bytes);
                    dicImages[data.Name] = cached;
                    continue;
                }
            }
            WWW www = new WWW(data.Url + data.Name);
            yield return www;
            if (www.error != null)
            {
                GameDebug.LogError("load image " + data.Name + " failed: " + www.error);
                continue;
            }
            dicImages[data.Name] = www.texture;
            File.WriteAllBytes(cachePath, www.bytes);
        }
        new Notification(RESOURCESMANAGE_IMGCOMPLETE_ALL, this, null).Send();
    }
}
