// Stand-in for the Unity engine: the player loop (frames, lifecycle, coroutines, Invoke, destroys, level loads), Time, Application and Debug.
using System;
using System.Collections;
using System.Collections.Generic;
using System.IO;

namespace UnityEngine
{
    /// <summary>
    /// Drives the engine for the host and the tests: one Step is one frame.
    /// </summary>
    public static class PlayerLoop
    {
        sealed class InvokeTimer
        {
            public MonoBehaviour Owner;
            public string Method;
            public double Due;
            public float Rate;
        }

        sealed class PendingDestroy
        {
            public Object Target;
            public double Due;
        }

        static readonly List<GameObject> s_Objects = new List<GameObject>();
        static readonly List<Coroutine> s_Coroutines = new List<Coroutine>();
        static readonly List<InvokeTimer> s_Invokes = new List<InvokeTimer>();
        static readonly List<PendingDestroy> s_Destroys = new List<PendingDestroy>();
        static readonly Queue<string[]> s_Messages = new Queue<string[]>();
        static readonly Dictionary<string, Action> s_Scenes = new Dictionary<string, Action>();
        static string s_PendingLevel;
        static AsyncOperation s_PendingLevelOp;
        static string s_DataPath;

        internal static double s_Time;
        internal static float s_DeltaTime;

        public static string ResourcesPath { get; set; } = Path.Combine(AppContext.BaseDirectory, "Resources");

        public static string DataPath
        {
            get { return s_DataPath; }
            set
            {
                s_DataPath = value;
                PlayerPrefs.Unload();
            }
        }

        public static IDictionary<string, Action> Scenes { get { return s_Scenes; } }

        public static int FrameCount { get; private set; }

        static PlayerLoop()
        {
            s_DataPath = Path.Combine(AppContext.BaseDirectory, "Data");
        }

        /// <summary>
        /// One frame: pending Start, Update, coroutines, Invoke timers, LateUpdate, OnGUI, queued
        /// UnitySendMessage deliveries, end-of-frame destroys, a pending level load.
        /// </summary>
        public static void Step(float deltaTime)
        {
            int messages;
            lock (s_Messages)
            {
                messages = s_Messages.Count;
            }
            FrameCount++;
            s_InStep = true;
            s_DeltaTime = deltaTime;
            s_Time += deltaTime;

            List<MonoBehaviour> scripts = LiveScripts();
            foreach (MonoBehaviour mb in scripts)
            {
                if (!mb.m_Started && Runs(mb))
                {
                    mb.m_Started = true;
                    Messages.Send(mb, "Start");
                }
            }
            CallStarted(scripts, "Update");
            RunCoroutines();
            RunInvokes();
            CallStarted(LiveScripts(), "LateUpdate");
            CallStarted(LiveScripts(), "OnGUI");
            DeliverMessages(messages);
            RunDestroys();
            RunPendingLevel();
            s_Objects.RemoveAll(go => go.m_Destroyed);
            s_InStep = false;
        }

        // False between frames, where the host's commands run: what they start belongs to the
        // next frame, as input does in Unity (a coroutine they start resumes after that frame's
        // level load).
        static bool s_InStep;

        /// <summary>
        /// Creates a root object of the current scene from a plain prefab description (the
        /// host's scene table uses it; the object is named as the description's first line).
        /// </summary>
        public static GameObject CreateRoot(string name, string[] description)
        {
            GameObject root = (GameObject)Object.Instantiate(PrefabBuilder.Build(description, name));
            root.name = name;
            return root;
        }

        public static IEnumerable<GameObject> RootObjects
        {
            get
            {
                List<GameObject> roots = new List<GameObject>();
                foreach (GameObject go in s_Objects)
                {
                    if (!go.m_Destroyed && go.transform.m_Parent == null && !go.m_AssetRoot)
                    {
                        roots.Add(go);
                    }
                }
                return roots;
            }
        }

        /// <summary>
        /// Destroys every object (with OnDisable/OnDestroy) and clears time, scenes, queues and the
        /// resource cache.
        /// </summary>
        public static void Reset()
        {
            foreach (GameObject root in RootObjects)
            {
                DestroyNow(root);
            }
            s_Objects.Clear();
            s_Coroutines.Clear();
            s_Invokes.Clear();
            s_Destroys.Clear();
            lock (s_Messages)
            {
                s_Messages.Clear();
            }
            s_Scenes.Clear();
            s_PendingLevel = null;
            s_PendingLevelOp = null;
            s_Time = 0.0;
            s_DeltaTime = 0f;
            FrameCount = 0;
            Resources.ClearCache();
            PlayerPrefs.Unload();
        }

        // ---- objects and lifecycle ----

        internal static void Register(GameObject root)
        {
            s_Objects.Add(root);
            foreach (Transform child in root.transform.m_Children)
            {
                Register(child.gameObject);
            }
        }

        internal static IEnumerable<GameObject> LiveObjects()
        {
            foreach (GameObject go in s_Objects.ToArray())
            {
                if (go.IsLive)
                {
                    yield return go;
                }
            }
        }

        static List<MonoBehaviour> LiveScripts()
        {
            List<MonoBehaviour> list = new List<MonoBehaviour>();
            foreach (GameObject go in s_Objects.ToArray())
            {
                if (!go.m_Destroyed)
                {
                    foreach (Component c in go.m_Components)
                    {
                        MonoBehaviour mb = c as MonoBehaviour;
                        if (mb != null)
                        {
                            list.Add(mb);
                        }
                    }
                }
            }
            return list;
        }

        static bool Runs(MonoBehaviour mb)
        {
            return !mb.m_Destroyed && mb.m_EnabledCalled && mb.gameObject.IsLive;
        }

        static void CallStarted(List<MonoBehaviour> scripts, string message)
        {
            foreach (MonoBehaviour mb in scripts)
            {
                if (mb.m_Started && Runs(mb))
                {
                    Messages.Send(mb, message);
                }
            }
        }

        /// <summary>
        /// Brings every script of the object and its children in line with their active state.
        /// </summary>
        internal static void RefreshActivation(GameObject go)
        {
            foreach (Component c in go.m_Components.ToArray())
            {
                MonoBehaviour mb = c as MonoBehaviour;
                if (mb != null)
                {
                    RefreshBehaviour(mb);
                }
            }
            foreach (Transform child in go.transform.m_Children.ToArray())
            {
                RefreshActivation(child.gameObject);
            }
        }

        /// <summary>
        /// Awake the first time the object is live, OnEnable/OnDisable as enabled and active change;
        /// coroutines stop when the object goes inactive.
        /// </summary>
        internal static void RefreshBehaviour(Behaviour b)
        {
            MonoBehaviour mb = b as MonoBehaviour;
            if (mb == null || mb.m_Destroyed)
            {
                return;
            }
            if (mb.gameObject.IsLive)
            {
                if (!mb.m_Awoken)
                {
                    mb.m_Awoken = true;
                    Messages.Send(mb, "Awake");
                    if (mb.m_Destroyed || !mb.gameObject.IsLive)
                    {
                        return;
                    }
                }
                if (mb.m_Enabled && !mb.m_EnabledCalled)
                {
                    mb.m_EnabledCalled = true;
                    Messages.Send(mb, "OnEnable");
                }
                else if (!mb.m_Enabled && mb.m_EnabledCalled)
                {
                    mb.m_EnabledCalled = false;
                    Messages.Send(mb, "OnDisable");
                }
            }
            else
            {
                if (mb.m_EnabledCalled)
                {
                    mb.m_EnabledCalled = false;
                    Messages.Send(mb, "OnDisable");
                }
                StopCoroutines(mb);
            }
        }

        internal static void QueueDestroy(Object obj, float delay)
        {
            s_Destroys.Add(new PendingDestroy { Target = obj, Due = s_Time + delay });
        }

        static void RunDestroys()
        {
            foreach (PendingDestroy d in s_Destroys.ToArray())
            {
                if (d.Due <= s_Time)
                {
                    s_Destroys.Remove(d);
                    DestroyNow(d.Target);
                }
            }
        }

        internal static void DestroyNow(Object obj)
        {
            if (obj.m_Destroyed)
            {
                return;
            }
            GameObject go = obj as GameObject;
            Component c = obj as Component;
            if (go != null)
            {
                DestroyTree(go);
                Transform parent = go.transform.m_Parent;
                if (parent != null)
                {
                    parent.m_Children.RemoveAll(t => ReferenceEquals(t, go.transform));
                }
            }
            else if (c is Transform)
            {
                Debug.LogError("Can't destroy Transform component of '" + c.name + "'.");
            }
            else if (c != null)
            {
                DestroyComponent(c);
                c.gameObject.m_Components.RemoveAll(x => ReferenceEquals(x, c));
            }
            else
            {
                obj.m_Destroyed = true;
            }
        }

        static void DestroyTree(GameObject go)
        {
            foreach (Component c in go.m_Components.ToArray())
            {
                if (!(c is Transform))
                {
                    DestroyComponent(c);
                }
            }
            foreach (Transform child in go.transform.m_Children.ToArray())
            {
                DestroyTree(child.gameObject);
            }
            go.transform.m_Destroyed = true;
            go.m_Destroyed = true;
        }

        static void DestroyComponent(Component c)
        {
            MonoBehaviour mb = c as MonoBehaviour;
            if (mb != null && !mb.m_Destroyed)
            {
                if (mb.m_EnabledCalled)
                {
                    mb.m_EnabledCalled = false;
                    Messages.Send(mb, "OnDisable");
                }
                if (mb.m_Awoken)
                {
                    Messages.Send(mb, "OnDestroy");
                }
                StopCoroutines(mb);
                CancelInvoke(mb, null);
            }
            c.m_Destroyed = true;
        }

        /// <summary>
        /// Application.Quit: OnApplicationQuit to every awake script, then everything is destroyed.
        /// </summary>
        internal static void Quit()
        {
            foreach (MonoBehaviour mb in LiveScripts())
            {
                if (mb.m_Awoken && !mb.m_Destroyed)
                {
                    Messages.Send(mb, "OnApplicationQuit");
                }
            }
            foreach (GameObject root in RootObjects)
            {
                DestroyNow(root);
            }
            s_Objects.RemoveAll(go => go.m_Destroyed);
        }

        internal static GameObject FindGameObject(string name)
        {
            if (name == null)
            {
                return null;
            }
            if (name.IndexOf('/') < 0)
            {
                foreach (GameObject go in LiveObjects())
                {
                    if (go.name == name)
                    {
                        return go;
                    }
                }
                return null;
            }
            string path = name.TrimStart('/');
            int slash = path.IndexOf('/');
            string first = slash < 0 ? path : path.Substring(0, slash);
            string rest = slash < 0 ? string.Empty : path.Substring(slash + 1);
            foreach (GameObject root in RootObjects)
            {
                if (root.name == first && root.IsLive)
                {
                    Transform t = rest.Length == 0 ? root.transform : root.transform.Find(rest);
                    if (t != null && t.gameObject.IsLive)
                    {
                        return t.gameObject;
                    }
                }
            }
            return null;
        }

        // ---- coroutines ----

        internal static Coroutine StartCoroutine(MonoBehaviour owner, IEnumerator routine)
        {
            if (routine == null)
            {
                throw new NullReferenceException("routine is null");
            }
            if (owner.m_Destroyed || owner.gameObject == null || !owner.gameObject.IsLive)
            {
                Debug.LogError("Coroutine couldn't be started because the the game object '" + owner.name + "' is inactive!");
                return null;
            }
            Coroutine co = new Coroutine(owner, routine);
            s_Coroutines.Add(co);
            Advance(co);
            return co;
        }

        static void Advance(Coroutine co)
        {
            bool more;
            try
            {
                more = co.m_Routine.MoveNext();
            }
            catch (Exception e)
            {
                Debug.LogException(e);
                more = false;
            }
            if (!more)
            {
                co.m_Done = true;
                return;
            }
            object current = co.m_Routine.Current;
            co.m_YieldFrame = s_InStep ? FrameCount : FrameCount + 1;
            co.m_Wait = current;
            WaitForSeconds wait = current as WaitForSeconds;
            if (wait != null)
            {
                co.m_WaitUntil = s_Time + wait.m_Seconds;
            }
            IEnumerator nested = current as IEnumerator;
            if (nested != null)
            {
                co.m_Wait = co.m_Owner.StartCoroutine(nested);
            }
        }

        /// <summary>
        /// A coroutine resumes no earlier than the frame after its yield, once what it waits on is
        /// done.
        /// </summary>
        static bool Ready(Coroutine co)
        {
            if (co.m_YieldFrame == FrameCount)
            {
                return false;
            }
            object wait = co.m_Wait;
            if (wait is WaitForSeconds)
            {
                return s_Time >= co.m_WaitUntil;
            }
            if (wait is WWW)
            {
                return ((WWW)wait).isDone;
            }
            if (wait is AsyncOperation)
            {
                return ((AsyncOperation)wait).isDone;
            }
            if (wait is Coroutine)
            {
                return ((Coroutine)wait).m_Done;
            }
            return true;
        }

        static void RunCoroutines()
        {
            foreach (Coroutine co in s_Coroutines.ToArray())
            {
                if (!co.m_Done && (co.m_Owner.m_Destroyed || !co.m_Owner.gameObject.IsLive))
                {
                    co.m_Done = true;
                }
                if (!co.m_Done && Ready(co))
                {
                    Advance(co);
                }
            }
            s_Coroutines.RemoveAll(co => co.m_Done);
        }

        static void StopCoroutines(MonoBehaviour owner)
        {
            foreach (Coroutine co in s_Coroutines)
            {
                if (co.m_Owner == (object)owner)
                {
                    co.m_Done = true;
                }
            }
        }

        // ---- Invoke ----

        internal static void AddInvoke(MonoBehaviour owner, string method, float time, float rate)
        {
            s_Invokes.Add(new InvokeTimer { Owner = owner, Method = method, Due = s_Time + time, Rate = rate });
        }

        internal static void CancelInvoke(MonoBehaviour owner, string method)
        {
            s_Invokes.RemoveAll(i => i.Owner == (object)owner && (method == null || i.Method == method));
        }

        static void RunInvokes()
        {
            foreach (InvokeTimer timer in s_Invokes.ToArray())
            {
                if (timer.Owner.m_Destroyed)
                {
                    s_Invokes.Remove(timer);
                    continue;
                }
                while (timer.Due <= s_Time && s_Invokes.Contains(timer) && timer.Owner.gameObject.IsLive)
                {
                    if (timer.Rate > 0f)
                    {
                        timer.Due += timer.Rate;
                    }
                    else
                    {
                        s_Invokes.Remove(timer);
                    }
                    if (!Messages.Has(timer.Owner, timer.Method))
                    {
                        Debug.LogError("Trying to Invoke method: " + timer.Owner.GetType().Name + "." + timer.Method + " couldn't be called.");
                        s_Invokes.Remove(timer);
                        break;
                    }
                    Messages.Send(timer.Owner, timer.Method);
                }
            }
        }

        // ---- UnitySendMessage ----

        internal static void QueueMessage(string objectName, string methodName, string message)
        {
            lock (s_Messages)
            {
                s_Messages.Enqueue(new string[] { objectName, methodName, message });
            }
        }

        /// <summary>
        /// Delivers the messages queued before this frame began.
        /// </summary>
        static void DeliverMessages(int count)
        {
            for (int i = 0; i < count; i++)
            {
                string[] msg;
                lock (s_Messages)
                {
                    if (s_Messages.Count == 0)
                    {
                        return;
                    }
                    msg = s_Messages.Dequeue();
                }
                GameObject go = GameObject.Find(msg[0]);
                if (go == null)
                {
                    Debug.LogWarning("UnitySendMessage: GameObject '" + msg[0] + "' not found");
                    continue;
                }
                go.SendMessage(msg[1], msg[2]);
            }
        }

        // ---- levels ----

        /// <summary>
        /// A level missing from the scene table is an error now, and null is returned.
        /// </summary>
        internal static AsyncOperation QueueLevel(string name)
        {
            if (name == null || !s_Scenes.ContainsKey(name))
            {
                Debug.LogError("Level '" + name + "' (-1) couldn't be loaded because it has not been added to the build settings.");
                return null;
            }
            s_PendingLevel = name;
            s_PendingLevelOp = new AsyncOperation();
            return s_PendingLevelOp;
        }

        /// <summary>
        /// Destroys the roots not kept by DontDestroyOnLoad, then builds the scene from the table.
        /// </summary>
        static void RunPendingLevel()
        {
            if (s_PendingLevel == null)
            {
                return;
            }
            string name = s_PendingLevel;
            AsyncOperation op = s_PendingLevelOp;
            s_PendingLevel = null;
            s_PendingLevelOp = null;
            Action create;
            s_Scenes.TryGetValue(name, out create);
            foreach (GameObject root in RootObjects)
            {
                if (!root.m_DontDestroyOnLoad)
                {
                    DestroyNow(root);
                }
            }
            s_Objects.RemoveAll(go => go.m_Destroyed);
            try
            {
                if (create != null)
                {
                    create();
                }
            }
            catch (Exception e)
            {
                Debug.LogException(e);
            }
            op.m_Done = true;
        }
    }

    public sealed class Time
    {
        public static float deltaTime { get { return PlayerLoop.s_DeltaTime; } }
        public static float time { get { return (float)PlayerLoop.s_Time; } }
    }

    public enum RuntimePlatform
    {
        OSXEditor = 0,
        OSXPlayer = 1,
        WindowsPlayer = 2,
        WindowsEditor = 7,
        IPhonePlayer = 8,
        Android = 11,
        LinuxPlayer = 13
    }

    public sealed class Application
    {

        /// <summary>
        /// The level loads at the end of the current frame.
        /// </summary>
        public static void LoadLevel(string name)
        {
            PlayerLoop.QueueLevel(name);
        }

        public static AsyncOperation LoadLevelAsync(string levelName)
        {
            return PlayerLoop.QueueLevel(levelName);
        }

        /// <summary>
        /// These are fixed values here: isEditor always reads false, isPlaying true and platform
        /// Android, whatever the host runs on. Unity reports the real player and platform.
        /// </summary>
        public static bool isEditor { get { return false; } }
        public static bool isPlaying { get { return true; } }
        public static RuntimePlatform platform { get { return RuntimePlatform.Android; } }
        /// <summary>
        /// The value is only stored here; frames run when the host calls PlayerLoop.Step. Unity
        /// uses this value to pace its frames.
        /// </summary>
        public static int targetFrameRate { get; set; } = -1;

        /// <summary>
        /// The data folder the host set; created when asked for.
        /// </summary>
        public static string persistentDataPath
        {
            get
            {
                Directory.CreateDirectory(PlayerLoop.DataPath);
                return PlayerLoop.DataPath;
            }
        }

        public static void Quit()
        {
            // Unity's Application.Quit ends a built player after OnApplicationQuit. In this stub
            // the process keeps running and Step can still be called, with every object already
            // destroyed.
            PlayerLoop.Quit();
        }

        // Every address OpenURL was given, in order (there is no browser to open it).
        public static readonly List<string> OpenedUrls = new List<string>();

        public static void OpenURL(string url)
        {
            OpenedUrls.Add(url);
            Debug.Log("open url: " + url);
        }
    }

    public sealed class Debug
    {
        static readonly object s_Lock = new object();

        static void Write(string prefix, object message)
        {
            lock (s_Lock)
            {
                Console.Out.WriteLine(prefix + (message == null ? "Null" : message.ToString()));
            }
        }

        public static void Log(object message) { Write(string.Empty, message); }
        /// <summary>
        /// The context object is ignored in this stub. Unity uses it only to link the message to
        /// that object in the editor console.
        /// </summary>
        public static void Log(object message, Object context) { Write(string.Empty, message); }
        public static void LogWarning(object message) { Write("Warning: ", message); }
        public static void LogWarning(object message, Object context) { Write("Warning: ", message); }
        public static void LogError(object message) { Write("Error: ", message); }
        public static void LogError(object message, Object context) { Write("Error: ", message); }
        public static void LogException(Exception exception) { Write("Exception: ", exception); }
        public static void LogException(Exception exception, Object context) { Write("Exception: ", exception); }

        /// <summary>
        /// Nothing is drawn.
        /// </summary>
        public static void DrawLine(Vector3 start, Vector3 end, Color color)
        {
        }
    }
}
