// Stand-in for the Unity engine: WWW and WWWForm (HTTP GET/POST with HttpClient, and file://).
using System;
using System.Collections.Generic;
using System.IO;
using System.Net.Http;
using System.Text;
using System.Threading.Tasks;

namespace UnityEngine
{
    /// <summary>
    /// Starts the request when made; isDone turns true once the answer or the error is in.
    /// </summary>
    public class WWW : IDisposable
    {
        static readonly HttpClient s_Client = new HttpClient();

        readonly object m_Lock = new object();
        bool m_Done;
        string m_Error;
        byte[] m_Bytes = new byte[0];

        public WWW(string url)
        {
            this.url = url;
            Start(url, null);
        }

        public WWW(string url, WWWForm form)
        {
            this.url = url;
            Start(url, form.data);
        }

        public string url { get; private set; }

        public bool isDone
        {
            get
            {
                lock (m_Lock)
                {
                    return m_Done;
                }
            }
        }

        /// <summary>
        /// Only 0 or 1 here, unlike Unity's WWW, whose progress climbs between them while the
        /// download runs.
        /// </summary>
        public float progress { get { return isDone ? 1f : 0f; } }

        /// <summary>
        /// Null when the request worked (or is still running).
        /// </summary>
        public string error
        {
            get
            {
                lock (m_Lock)
                {
                    return m_Error;
                }
            }
        }

        public byte[] bytes
        {
            get
            {
                lock (m_Lock)
                {
                    return m_Bytes;
                }
            }
        }

        public string text
        {
            get
            {
                // A byte-order mark stays in the text as its first character, as in Unity 4.
                return Encoding.UTF8.GetString(bytes);
            }
        }

        public string data { get { return text; } }

        /// <summary>
        /// A new texture from the downloaded image (8x8 when the data is not an image).
        /// </summary>
        public Texture2D texture
        {
            get
            {
                Texture2D tex = new Texture2D(8, 8);
                tex.LoadImage(bytes);
                return tex;
            }
        }

        public void Dispose()
        {
        }

        void Start(string url, byte[] post)
        {
            Uri uri;
            if (!Uri.TryCreate(url, UriKind.Absolute, out uri))
            {
                Finish(null, "Malformed URL");
                return;
            }
            if (uri.IsFile)
            {
                try
                {
                    Finish(File.ReadAllBytes(uri.LocalPath), null);
                }
                catch (Exception e)
                {
                    Finish(null, "Couldn't open file " + uri.LocalPath + ": " + e.Message);
                }
                return;
            }
            Task.Run(async () =>
            {
                try
                {
                    HttpResponseMessage response;
                    if (post == null)
                    {
                        response = await s_Client.GetAsync(uri);
                    }
                    else
                    {
                        ByteArrayContent content = new ByteArrayContent(post);
                        content.Headers.TryAddWithoutValidation("Content-Type", "application/x-www-form-urlencoded");
                        response = await s_Client.PostAsync(uri, content);
                    }
                    byte[] body = await response.Content.ReadAsByteArrayAsync();
                    string err = response.IsSuccessStatusCode ? null : ((int)response.StatusCode + " " + response.ReasonPhrase);
                    Finish(body, err);
                }
                catch (Exception e)
                {
                    Finish(null, e.InnerException != null ? e.InnerException.Message : e.Message);
                }
            });
        }

        void Finish(byte[] body, string err)
        {
            lock (m_Lock)
            {
                m_Bytes = body ?? new byte[0];
                m_Error = err;
                m_Done = true;
            }
        }
    }

    /// <summary>
    /// Fields for a POST, sent url-encoded.
    /// </summary>
    public sealed class WWWForm
    {
        readonly List<KeyValuePair<string, string>> m_Fields = new List<KeyValuePair<string, string>>();

        public void AddField(string fieldName, string value)
        {
            m_Fields.Add(new KeyValuePair<string, string>(fieldName, value ?? string.Empty));
        }

        public void AddField(string fieldName, int i)
        {
            AddField(fieldName, i.ToString());
        }

        public byte[] data
        {
            get
            {
                StringBuilder sb = new StringBuilder();
                foreach (KeyValuePair<string, string> f in m_Fields)
                {
                    if (sb.Length > 0)
                    {
                        sb.Append('&');
                    }
                    sb.Append(Uri.EscapeDataString(f.Key)).Append('=').Append(Uri.EscapeDataString(f.Value));
                }
                return Encoding.UTF8.GetBytes(sb.ToString());
            }
        }
    }
}
