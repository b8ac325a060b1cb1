// Stand-in for the Unity engine: cameras, renderers, materials, textures, audio, animation, physics, screen and input; they hold values and draw or play nothing.
using System;
using System.Collections;
using System.Collections.Generic;

namespace UnityEngine
{
    /// <summary>
    /// These classes keep the values they are given and draw, play and simulate nothing.
    /// Camera.main searches PlayerLoop's live objects, and the camera conversions project through
    /// the camera's own Transform onto the Screen size.
    /// </summary>
    public class Camera : Behaviour
    {
        public int cullingMask { get; set; } = -1;
        public bool orthographic { get; set; }
        public float orthographicSize { get; set; } = 5f;
        public float fieldOfView { get; set; } = 60f;

        /// <summary>
        /// The first enabled, active camera tagged "MainCamera".
        /// </summary>
        public static Camera main
        {
            get
            {
                foreach (GameObject go in PlayerLoop.LiveObjects())
                {
                    if (go.tag == "MainCamera")
                    {
                        Camera cam = go.GetComponent<Camera>();
                        if (cam != null && cam.enabled)
                        {
                            return cam;
                        }
                    }
                }
                return null;
            }
        }

        /// <summary>
        /// Half the view's height in world units at depth z.
        /// </summary>
        float HalfHeight(float z)
        {
            return orthographic ? orthographicSize : z * (float)Math.Tan(fieldOfView * 0.5f * Mathf.Deg2Rad);
        }

        /// <summary>
        /// Unity projects through the camera's projection matrix. Here both axes use one scale
        /// taken from the vertical view: an orthographic size of 5 on a 720-pixel screen gives 72
        /// pixels per unit, and a perspective point at depth 0 maps to the screen centre.
        /// </summary>
        public Vector3 WorldToScreenPoint(Vector3 position)
        {
            Transform t = transform;
            Vector3 local = Quaternion.Inverse(t.rotation) * (position - t.position);
            float half = HalfHeight(local.z);
            float scale = half == 0f ? 0f : Screen.height * 0.5f / half;
            return new Vector3(Screen.width * 0.5f + local.x * scale, Screen.height * 0.5f + local.y * scale, local.z);
        }

        public Vector3 ScreenToWorldPoint(Vector3 position)
        {
            Transform t = transform;
            float half = HalfHeight(position.z);
            float scale = Screen.height == 0 ? 0f : half / (Screen.height * 0.5f);
            Vector3 local = new Vector3((position.x - Screen.width * 0.5f) * scale, (position.y - Screen.height * 0.5f) * scale, position.z);
            return t.position + t.rotation * local;
        }
    }

    public sealed class Screen
    {
        /// <summary>
        /// Width and height are settable here, while Unity's are read-only and report the actual
        /// screen or window.
        /// </summary>
        public static int width { get; set; } = 1280;
        public static int height { get; set; } = 720;
        public static int sleepTimeout { get; set; } = SleepTimeout.SystemSetting;
    }

    public sealed class SleepTimeout
    {
        public const int NeverSleep = -1;
        public const int SystemSetting = -2;
    }

    public sealed class RenderSettings
    {
        public static Color fogColor { get; set; } = new Color(0.5f, 0.5f, 0.5f, 1f);
        public static float fogStartDistance { get; set; }
        public static float fogEndDistance { get; set; } = 300f;
    }

    public class Shader : Object
    {
    }

    public class Material : Object
    {
        // Nothing is drawn, so a colour is not kept.
        public void SetColor(string propertyName, Color color)
        {
        }
    }

    public class Renderer : Component
    {
        public bool enabled { get; set; } = true;

        // No material is ever assigned, so there is none to return.
        public Material[] materials
        {
            get { return new Material[0]; }
        }
    }

    public class LineRenderer : Renderer
    {
        Vector3[] m_Positions = new Vector3[0];

        public bool useWorldSpace { get; set; } = true;

        public void SetVertexCount(int count)
        {
            Array.Resize(ref m_Positions, Math.Max(0, count));
        }

        public void SetPosition(int index, Vector3 position)
        {
            if (index < 0 || index >= m_Positions.Length)
            {
                Debug.LogError("LineRenderer.SetPosition index out of bounds!");
                return;
            }
            m_Positions[index] = position;
        }
    }

    public class Texture : Object
    {
        public virtual int width { get; set; }
        public virtual int height { get; set; }
    }

    public enum TextureFormat
    {
        Alpha8 = 1,
        RGB24 = 3,
        RGBA32 = 4,
        ARGB32 = 5
    }

    public class Texture2D : Texture
    {
        public Texture2D(int width, int height)
        {
            this.width = width;
            this.height = height;
        }

        /// <summary>
        /// The format and mipmap arguments are ignored here, while Unity uses them to allocate the
        /// texture.
        /// </summary>
        public Texture2D(int width, int height, TextureFormat format, bool mipmap)
        {
            this.width = width;
            this.height = height;
        }

        /// <summary>
        /// Takes the size from PNG or JPEG data; other data leaves an 8x8 texture and gives false.
        /// No pixels are kept.
        /// </summary>
        public bool LoadImage(byte[] data)
        {
            int w;
            int h;
            if (data != null && (PngSize(data, out w, out h) || JpegSize(data, out w, out h)))
            {
                width = w;
                height = h;
                return true;
            }
            width = 8;
            height = 8;
            return false;
        }

        static bool PngSize(byte[] d, out int w, out int h)
        {
            w = h = 0;
            if (d.Length < 24 || d[0] != 0x89 || d[1] != 'P' || d[2] != 'N' || d[3] != 'G')
            {
                return false;
            }
            w = (d[16] << 24) | (d[17] << 16) | (d[18] << 8) | d[19];
            h = (d[20] << 24) | (d[21] << 16) | (d[22] << 8) | d[23];
            return true;
        }

        static bool JpegSize(byte[] d, out int w, out int h)
        {
            w = h = 0;
            if (d.Length < 4 || d[0] != 0xFF || d[1] != 0xD8)
            {
                return false;
            }
            int i = 2;
            while (i + 9 < d.Length && d[i] == 0xFF)
            {
                int marker = d[i + 1];
                int len = (d[i + 2] << 8) | d[i + 3];
                if (marker >= 0xC0 && marker <= 0xCF && marker != 0xC4 && marker != 0xC8 && marker != 0xCC)
                {
                    h = (d[i + 5] << 8) | d[i + 6];
                    w = (d[i + 7] << 8) | d[i + 8];
                    return true;
                }
                i += 2 + len;
            }
            return false;
        }
    }

    public class AudioClip : Object
    {
    }

    public class AudioSource : Behaviour
    {
        bool m_Playing;
        bool m_Paused;

        public AudioClip clip { get; set; }
        public bool loop { get; set; }
        public bool mute { get; set; }
        public bool playOnAwake { get; set; } = true;
        public float volume { get; set; } = 1f;

        /// <summary>
        /// Playing from Play until Stop or Pause (nothing is heard).
        /// </summary>
        public bool isPlaying { get { return m_Playing && clip != null; } }

        public void Play()
        {
            m_Playing = clip != null;
            m_Paused = false;
        }

        /// <summary>
        /// The delay is ignored, so playback starts at once, while Unity waits that many samples.
        /// </summary>
        public void Play(ulong delay)
        {
            Play();
        }

        public void PlayOneShot(AudioClip clip)
        {
        }

        public void Pause()
        {
            m_Paused = isPlaying;
            m_Playing = false;
        }

        public void UnPause()
        {
            if (m_Paused)
            {
                Play();
            }
        }

        public void Stop()
        {
            m_Playing = false;
            m_Paused = false;
        }
    }

    public sealed class AnimationState
    {
        public float length { get; internal set; }
    }

    /// <summary>
    /// No animation clips are loaded, so an Animation has no states and plays nothing.
    /// </summary>
    public sealed class Animation : Behaviour, IEnumerable
    {
        public AnimationState this[string name] { get { return null; } }

        public void CrossFade(string animation, float fadeLength)
        {
        }

        public IEnumerator GetEnumerator()
        {
            return new AnimationState[0].GetEnumerator();
        }
    }

    public class Rigidbody : Component
    {
        public bool freezeRotation { get; set; }
    }

    public class Collider : Component
    {
        public bool enabled { get; set; } = true;
    }

    public class BoxCollider : Collider
    {
        public Vector3 center { get; set; }
        public Vector3 size { get; set; } = Vector3.one;
    }

    public struct RaycastHit
    {
        public Collider collider { get; internal set; }
    }

    public sealed class Physics
    {
        /// <summary>
        /// There is no physics world, so a line hits nothing.
        /// </summary>
        public static bool Linecast(Vector3 start, Vector3 end, out RaycastHit hitInfo)
        {
            hitInfo = new RaycastHit();
            return false;
        }
    }

    public sealed class GUI
    {
        /// <summary>
        /// Nothing is drawn, so the button is never clicked.
        /// </summary>
        public static bool Button(Rect position, string text)
        {
            return false;
        }
    }

    public sealed class Input
    {
        /// <summary>
        /// No device: every axis rests at 0.
        /// </summary>
        public static float GetAxis(string axisName)
        {
            return 0f;
        }
    }
}
