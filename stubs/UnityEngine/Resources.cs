// Stand-in for the Unity engine: Resources (loading from the Resources folder), TextAsset and PlayerPrefs (kept on disk).
using System;
using System.Collections.Generic;
using System.IO;
using System.Text;

namespace UnityEngine
{
    public sealed class Resources
    {
        static readonly Dictionary<string, Object> s_Cache = new Dictionary<string, Object>(StringComparer.Ordinal);

        static readonly string[] s_Prefabs = { ".prefab" };
        static readonly string[] s_Texts = { ".xml", ".txt", ".bytes", ".json", ".csv" };
        static readonly string[] s_Images = { ".png", ".jpg", ".jpeg" };
        static readonly string[] s_Sounds = { ".mp3", ".ogg", ".wav" };

        public static Object Load(string path)
        {
            return Load(path, typeof(Object));
        }

        public static T Load<T>(string path) where T : Object
        {
            return Load(path, typeof(T)) as T;
        }

        /// <summary>
        /// Loads Resources/&lt;path&gt;.* (a prefab description, text, image or sound) of the
        /// given type; null when there is none. The same path gives the same asset each time.
        /// </summary>
        public static Object Load(string path, Type systemTypeInstance)
        {
            if (string.IsNullOrEmpty(path))
            {
                return null;
            }
            foreach (string file in Candidates(path))
            {
                Object asset = LoadFile(file);
                if (asset == null)
                {
                    continue;
                }
                if (systemTypeInstance.IsInstanceOfType(asset))
                {
                    return asset;
                }
                if (asset is GameObject && typeof(Component).IsAssignableFrom(systemTypeInstance))
                {
                    Component c = ((GameObject)asset).GetComponent(systemTypeInstance);
                    if (c != null)
                    {
                        return c;
                    }
                }
            }
            return null;
        }

        /// <summary>
        /// Unused assets are those nothing refers to; loaded ones stay cached.
        /// </summary>
        public static AsyncOperation UnloadUnusedAssets()
        {
            // Unlike Unity, whose operation finishes in a later frame after freeing assets nothing
            // references, this stub frees nothing and returns an operation already marked done.
            AsyncOperation op = new AsyncOperation();
            op.m_Done = true;
            return op;
        }

        internal static void ClearCache()
        {
            lock (s_Cache)
            {
                s_Cache.Clear();
            }
        }

        /// <summary>
        /// Files named like the path (any case, as Unity's resource paths are), prefabs first.
        /// </summary>
        static List<string> Candidates(string path)
        {
            List<string> files = new List<string>();
            string dir = PlayerLoop.ResourcesPath;
            string[] parts = path.Replace('\\', '/').Trim('/').Split('/');
            for (int i = 0; i < parts.Length - 1; i++)
            {
                dir = FindEntry(dir, parts[i]);
                if (dir == null)
                {
                    return files;
                }
            }
            string last = parts[parts.Length - 1];
            if (!Directory.Exists(dir))
            {
                return files;
            }
            foreach (string[] kind in new string[][] { s_Prefabs, s_Texts, s_Images, s_Sounds })
            {
                foreach (string file in Directory.GetFiles(dir))
                {
                    string ext = Path.GetExtension(file).ToLowerInvariant();
                    if (Array.IndexOf(kind, ext) >= 0 && string.Equals(Path.GetFileNameWithoutExtension(file), last, StringComparison.OrdinalIgnoreCase))
                    {
                        files.Add(file);
                    }
                }
            }
            return files;
        }

        static string FindEntry(string dir, string name)
        {
            string exact = Path.Combine(dir, name);
            if (Directory.Exists(exact))
            {
                return exact;
            }
            if (!Directory.Exists(dir))
            {
                return null;
            }
            foreach (string d in Directory.GetDirectories(dir))
            {
                if (string.Equals(Path.GetFileName(d), name, StringComparison.OrdinalIgnoreCase))
                {
                    return d;
                }
            }
            return null;
        }

        static Object LoadFile(string file)
        {
            lock (s_Cache)
            {
                Object asset;
                if (s_Cache.TryGetValue(file, out asset) && asset != null)
                {
                    return asset;
                }
            }
            string ext = Path.GetExtension(file).ToLowerInvariant();
            string name = Path.GetFileNameWithoutExtension(file);
            Object loaded;
            if (Array.IndexOf(s_Prefabs, ext) >= 0)
            {
                loaded = PrefabBuilder.Build(File.ReadAllLines(file), name);
            }
            else if (Array.IndexOf(s_Texts, ext) >= 0)
            {
                loaded = new TextAsset(File.ReadAllBytes(file));
            }
            else if (Array.IndexOf(s_Images, ext) >= 0)
            {
                Texture2D tex = new Texture2D(2, 2);
                tex.LoadImage(File.ReadAllBytes(file));
                loaded = tex;
            }
            else
            {
                // Sound files become an empty AudioClip whose file bytes are never read, whereas a
                // clip loaded by Unity carries the imported audio.
                loaded = new AudioClip();
            }
            if (!(loaded is GameObject))
            {
                loaded.name = name;
            }
            lock (s_Cache)
            {
                s_Cache[file] = loaded;
            }
            return loaded;
        }
    }

    public class TextAsset : Object
    {
        readonly byte[] m_Bytes;

        public TextAsset()
        {
            m_Bytes = new byte[0];
        }

        internal TextAsset(byte[] bytes)
        {
            m_Bytes = bytes;
        }

        public byte[] bytes { get { return (byte[])m_Bytes.Clone(); } }

        /// <summary>
        /// The bytes as text; a UTF-8 byte order mark is dropped.
        /// </summary>
        public string text
        {
            get
            {
                int skip = m_Bytes.Length >= 3 && m_Bytes[0] == 0xEF && m_Bytes[1] == 0xBB && m_Bytes[2] == 0xBF ? 3 : 0;
                return Encoding.UTF8.GetString(m_Bytes, skip, m_Bytes.Length - skip);
            }
        }

        public override string ToString()
        {
            return text;
        }
    }

    /// <summary>
    /// Saved in PlayerPrefs.txt in the data folder, one "key=value" line each (escaped), written on
    /// every change.
    /// </summary>
    public sealed class PlayerPrefs
    {
        static readonly object s_Lock = new object();
        static Dictionary<string, string> s_Values;

        static string FilePath { get { return Path.Combine(PlayerLoop.DataPath, "PlayerPrefs.txt"); } }

        internal static void Unload()
        {
            lock (s_Lock)
            {
                s_Values = null;
            }
        }

        static Dictionary<string, string> Values()
        {
            if (s_Values == null)
            {
                s_Values = new Dictionary<string, string>();
                if (File.Exists(FilePath))
                {
                    foreach (string line in File.ReadAllLines(FilePath, Encoding.UTF8))
                    {
                        int eq = FindSeparator(line);
                        if (eq > 0)
                        {
                            s_Values[Unescape(line.Substring(0, eq))] = Unescape(line.Substring(eq + 1));
                        }
                    }
                }
            }
            return s_Values;
        }

        public static string GetString(string key)
        {
            return GetString(key, string.Empty);
        }

        public static string GetString(string key, string defaultValue)
        {
            lock (s_Lock)
            {
                string value;
                return Values().TryGetValue(key, out value) ? value : defaultValue;
            }
        }

        public static void SetString(string key, string value)
        {
            lock (s_Lock)
            {
                Values()[key] = value ?? string.Empty;
                StringBuilder sb = new StringBuilder();
                foreach (KeyValuePair<string, string> pair in s_Values)
                {
                    sb.Append(Escape(pair.Key)).Append('=').Append(Escape(pair.Value)).Append('\n');
                }
                Directory.CreateDirectory(PlayerLoop.DataPath);
                // The whole file is rewritten on every SetString, where Unity keeps changes in
                // memory and writes them to disk only on PlayerPrefs.Save or when the application
                // quits.
                File.WriteAllText(FilePath, sb.ToString(), new UTF8Encoding(false));
            }
        }

        static int FindSeparator(string line)
        {
            for (int i = 0; i < line.Length; i++)
            {
                if (line[i] == '\\')
                {
                    i++;
                }
                else if (line[i] == '=')
                {
                    return i;
                }
            }
            return -1;
        }

        static string Escape(string s)
        {
            return s.Replace("\\", "\\\\").Replace("=", "\\=").Replace("\n", "\\n").Replace("\r", "\\r");
        }

        static string Unescape(string s)
        {
            StringBuilder sb = new StringBuilder();
            for (int i = 0; i < s.Length; i++)
            {
                if (s[i] == '\\' && i + 1 < s.Length)
                {
                    i++;
                    sb.Append(s[i] == 'n' ? '\n' : (s[i] == 'r' ? '\r' : s[i]));
                }
                else
                {
                    sb.Append(s[i]);
                }
            }
            return sb.ToString();
        }
    }
}
