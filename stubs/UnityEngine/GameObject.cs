// Stand-in for the Unity engine: GameObject (components, activation, messages, lookup by name).
using System;
using System.Collections.Generic;
using System.Reflection;

namespace UnityEngine
{
    /// <summary>
    /// GameObject owns its component list with its Transform first, and a GameObject built for the
    /// scene registers itself with PlayerLoop. Lookups skip destroyed components. Messages reach
    /// only scripts on objects that are active in the hierarchy and not part of a loaded template.
    /// AddComponent attaches the required types first and then lets PlayerLoop start a new
    /// MonoBehaviour. TypeFinder resolves a class name to the first Component type of that simple
    /// name among the loaded assemblies, and it caches only names it finds.
    /// </summary>
    public enum SendMessageOptions
    {
        RequireReceiver = 0,
        DontRequireReceiver = 1
    }

    public sealed class GameObject : Object
    {
        internal readonly List<Component> m_Components = new List<Component>();
        internal bool m_ActiveSelf = true;
        internal bool m_DontDestroyOnLoad;
        internal bool m_AssetRoot;
        readonly Transform m_Transform;

        public GameObject() : this("New Game Object")
        {
        }

        public GameObject(string name) : this(name, true)
        {
        }

        internal GameObject(string name, bool inScene)
        {
            this.name = name;
            m_Transform = new Transform();
            m_Transform.m_GameObject = this;
            m_Components.Add(m_Transform);
            if (inScene)
            {
                PlayerLoop.Register(this);
            }
        }

        public Transform transform { get { return m_Transform; } }
        public GameObject gameObject { get { return this; } }
        public Renderer renderer { get { return GetComponent<Renderer>(); } }

        public int layer { get; set; }

        /// <summary>
        /// Any string is accepted and kept here, unlike Unity, which throws for a tag that is not
        /// defined in its tag list.
        /// </summary>
        public string tag { get; set; } = "Untagged";

        public bool activeSelf { get { return m_ActiveSelf; } }

        /// <summary>
        /// Active itself and every parent active.
        /// </summary>
        public bool activeInHierarchy
        {
            get
            {
                for (Transform t = m_Transform; t != null; t = t.m_Parent)
                {
                    if (!t.m_GameObject.m_ActiveSelf)
                    {
                        return false;
                    }
                }
                return !m_Destroyed;
            }
        }

        /// <summary>
        /// Part of a loaded prefab (a template): never runs, is never found by name.
        /// </summary>
        internal bool IsAsset { get { return m_Transform.root.m_GameObject.m_AssetRoot; } }

        /// <summary>
        /// In the scene and active: receives engine calls and messages.
        /// </summary>
        internal bool IsLive { get { return activeInHierarchy && !IsAsset; } }

        public void SetActive(bool value)
        {
            if (m_ActiveSelf == value)
            {
                return;
            }
            m_ActiveSelf = value;
            PlayerLoop.RefreshActivation(this);
        }

        public T AddComponent<T>() where T : Component
        {
            return (T)AddComponent(typeof(T));
        }

        /// <summary>
        /// On an active GameObject the new script's Awake and OnEnable run before this returns.
        /// </summary>
        public Component AddComponent(Type componentType)
        {
            if (componentType == null || !typeof(Component).IsAssignableFrom(componentType) || componentType.IsAbstract)
            {
                Debug.LogError("AddComponent asking for invalid type " + (componentType == null ? "null" : componentType.Name));
                return null;
            }
            if (componentType == typeof(Transform))
            {
                return m_Transform;
            }
            foreach (RequireComponent rc in componentType.GetCustomAttributes(typeof(RequireComponent), true))
            {
                foreach (Type req in new Type[] { rc.m_Type0, rc.m_Type1, rc.m_Type2 })
                {
                    if (req != null && !req.IsAbstract && GetComponent(req) == null)
                    {
                        AddComponent(req);
                    }
                }
            }
            Component c = (Component)Activator.CreateInstance(componentType, true);
            c.m_GameObject = this;
            m_Components.Add(c);
            MonoBehaviour mb = c as MonoBehaviour;
            if (mb != null)
            {
                PlayerLoop.RefreshBehaviour(mb);
            }
            return c;
        }

        /// <summary>
        /// Unity 4's AddComponent by class name, looked up in every loaded assembly.
        /// </summary>
        public Component AddComponent(string className)
        {
            Type t = TypeFinder.FindComponent(className);
            if (t == null)
            {
                Debug.LogError("AddComponent: class '" + className + "' not found");
                return null;
            }
            return AddComponent(t);
        }

        public T GetComponent<T>()
        {
            foreach (Component c in m_Components)
            {
                if (c is T && !c.m_Destroyed)
                {
                    return (T)(object)c;
                }
            }
            return default(T);
        }

        public Component GetComponent(Type type)
        {
            foreach (Component c in m_Components)
            {
                if (type.IsInstanceOfType(c) && !c.m_Destroyed)
                {
                    return c;
                }
            }
            return null;
        }

        public T[] GetComponents<T>()
        {
            List<T> result = new List<T>();
            foreach (Component c in m_Components)
            {
                if (c is T && !c.m_Destroyed)
                {
                    result.Add((T)(object)c);
                }
            }
            return result.ToArray();
        }

        public T GetComponentInChildren<T>()
        {
            T[] all = GetComponentsInChildren<T>(false);
            return all.Length > 0 ? all[0] : default(T);
        }

        public T[] GetComponentsInChildren<T>()
        {
            return GetComponentsInChildren<T>(false);
        }

        /// <summary>
        /// This object and its descendants, depth first; inactive ones only if asked.
        /// </summary>
        public T[] GetComponentsInChildren<T>(bool includeInactive)
        {
            List<T> result = new List<T>();
            CollectInChildren(this, includeInactive, result);
            return result.ToArray();
        }

        static void CollectInChildren<T>(GameObject go, bool includeInactive, List<T> result)
        {
            if (!includeInactive && !go.activeInHierarchy)
            {
                return;
            }
            result.AddRange(go.GetComponents<T>());
            foreach (Transform child in go.m_Transform.m_Children.ToArray())
            {
                CollectInChildren(child.m_GameObject, includeInactive, result);
            }
        }

        public void SendMessage(string methodName)
        {
            SendMessage(methodName, null, SendMessageOptions.RequireReceiver);
        }

        public void SendMessage(string methodName, object value)
        {
            SendMessage(methodName, value, SendMessageOptions.RequireReceiver);
        }

        public void SendMessage(string methodName, SendMessageOptions options)
        {
            SendMessage(methodName, null, options);
        }

        /// <summary>
        /// Calls the method of that name (any visibility, no parameter or one) on every script of
        /// this object. Inactive objects get nothing.
        /// </summary>
        public void SendMessage(string methodName, object value, SendMessageOptions options)
        {
            bool received = IsLive && Deliver(methodName, value);
            if (!received && options == SendMessageOptions.RequireReceiver)
            {
                Debug.LogError("SendMessage " + methodName + " has no receiver!");
            }
        }

        public void BroadcastMessage(string methodName)
        {
            BroadcastMessage(methodName, null, SendMessageOptions.RequireReceiver);
        }

        public void BroadcastMessage(string methodName, object parameter)
        {
            BroadcastMessage(methodName, parameter, SendMessageOptions.RequireReceiver);
        }

        public void BroadcastMessage(string methodName, SendMessageOptions options)
        {
            BroadcastMessage(methodName, null, options);
        }

        /// <summary>
        /// SendMessage to this object and all its active descendants.
        /// </summary>
        public void BroadcastMessage(string methodName, object parameter, SendMessageOptions options)
        {
            bool received = IsLive && Broadcast(this, methodName, parameter);
            if (!received && options == SendMessageOptions.RequireReceiver)
            {
                Debug.LogError("BroadcastMessage " + methodName + " has no receiver!");
            }
        }

        static bool Broadcast(GameObject go, string methodName, object parameter)
        {
            if (!go.IsLive)
            {
                return false;
            }
            bool received = go.Deliver(methodName, parameter);
            foreach (Transform child in go.m_Transform.m_Children.ToArray())
            {
                received |= Broadcast(child.m_GameObject, methodName, parameter);
            }
            return received;
        }

        bool Deliver(string methodName, object value)
        {
            bool received = false;
            foreach (Component c in m_Components.ToArray())
            {
                MonoBehaviour mb = c as MonoBehaviour;
                if (mb == null || mb.m_Destroyed)
                {
                    continue;
                }
                MethodInfo m = Messages.Find(mb.GetType(), methodName, value);
                if (m != null)
                {
                    received = true;
                    Messages.Call(mb, m, m.GetParameters().Length == 0 ? null : new object[] { value });
                }
            }
            return received;
        }

        /// <summary>
        /// A single name finds any active object so named; "a/b/c" is a path from a root.
        /// </summary>
        public static GameObject Find(string name)
        {
            return PlayerLoop.FindGameObject(name);
        }

        /// <summary>
        /// A tag that no live object carries gives null here, and so does a tag that is not
        /// defined, unlike Unity, which throws for an undefined tag.
        /// </summary>
        public static GameObject FindGameObjectWithTag(string tag)
        {
            foreach (GameObject go in PlayerLoop.LiveObjects())
            {
                if (go.tag == tag)
                {
                    return go;
                }
            }
            return null;
        }
    }

    /// <summary>
    /// Finds types by simple name across the loaded assemblies (the game's and the plug-ins').
    /// </summary>
    static class TypeFinder
    {
        static readonly Dictionary<string, Type> s_Cache = new Dictionary<string, Type>();
        static bool s_Loaded;

        public static Type FindComponent(string name)
        {
            lock (s_Cache)
            {
                Type found;
                if (s_Cache.TryGetValue(name, out found))
                {
                    return found;
                }
                if (!s_Loaded)
                {
                    s_Loaded = true;
                    foreach (string asm in new string[] { "BlackJack", "Plugins" })
                    {
                        try
                        {
                            Assembly.Load(asm);
                        }
                        catch (Exception)
                        {
                        }
                    }
                }
                foreach (Assembly a in AppDomain.CurrentDomain.GetAssemblies())
                {
                    Type[] types;
                    try
                    {
                        types = a.GetTypes();
                    }
                    catch (ReflectionTypeLoadException e)
                    {
                        types = e.Types;
                    }
                    foreach (Type t in types)
                    {
                        if (t != null && t.Name == name && typeof(Component).IsAssignableFrom(t))
                        {
                            found = t;
                            break;
                        }
                    }
                    if (found != null)
                    {
                        break;
                    }
                }
                if (found != null)
                {
                    s_Cache[name] = found;
                }
                return found;
            }
        }
    }
}
