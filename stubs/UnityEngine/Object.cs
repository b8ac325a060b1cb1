// Stand-in for the Unity engine: the base Object (names, null for destroyed objects, Instantiate, Destroy).
using System;
using System.Collections;
using System.Collections.Generic;
using System.Reflection;

namespace UnityEngine
{
    public class Object
    {
        string m_Name;
        internal bool m_Destroyed;

        public string name
        {
            get
            {
                Component c = this as Component;
                if (c != null)
                {
                    return c.gameObject != null ? c.gameObject.name : null;
                }
                return m_Name;
            }
            set
            {
                Component c = this as Component;
                if (c != null)
                {
                    if (c.gameObject != null)
                    {
                        c.gameObject.name = value;
                    }
                    return;
                }
                m_Name = value;
            }
        }

        /// <summary>
        /// A destroyed object compares equal to null, as in Unity.
        /// </summary>
        public static bool operator ==(Object x, Object y)
        {
            bool xNull = (object)x == null || x.m_Destroyed;
            bool yNull = (object)y == null || y.m_Destroyed;
            if (xNull || yNull)
            {
                return xNull && yNull;
            }
            return ReferenceEquals(x, y);
        }

        public static bool operator !=(Object x, Object y)
        {
            return !(x == y);
        }

        public static implicit operator bool(Object exists)
        {
            return exists != null;
        }

        public override bool Equals(object other)
        {
            Object o = other as Object;
            if (o == null && other != null)
            {
                return false;
            }
            return this == o;
        }

        public override int GetHashCode()
        {
            return System.Runtime.CompilerServices.RuntimeHelpers.GetHashCode(this);
        }

        public override string ToString()
        {
            return name + " (" + GetType().FullName + ")";
        }

        public static Object Instantiate(Object original)
        {
            return Cloner.Clone(original);
        }

        public static Object Instantiate(Object original, Vector3 position, Quaternion rotation)
        {
            Object clone = Cloner.Clone(original);
            Transform t = clone is GameObject ? ((GameObject)clone).transform : (clone is Component ? ((Component)clone).transform : null);
            if (t != null)
            {
                // Clone has already run Awake and OnEnable on the copy, so those calls see the
                // original's local pose, not this position and rotation. In Unity, Instantiate
                // gives the clone the new pose before Awake runs.
                t.position = position;
                t.rotation = rotation;
            }
            return clone;
        }

        /// <summary>
        /// The object goes at the end of the current frame (it still compares non-null until then).
        /// </summary>
        public static void Destroy(Object obj)
        {
            Destroy(obj, 0f);
        }

        public static void Destroy(Object obj, float t)
        {
            if ((object)obj == null || obj.m_Destroyed)
            {
                return;
            }
            PlayerLoop.QueueDestroy(obj, t);
        }

        /// <summary>
        /// Keeps the root of the target's GameObject across Application.LoadLevel.
        /// </summary>
        public static void DontDestroyOnLoad(Object target)
        {
            GameObject go = target as GameObject;
            if (go == null && target is Component)
            {
                go = ((Component)target).gameObject;
            }
            if (go != null)
            {
                go.transform.root.gameObject.m_DontDestroyOnLoad = true;
            }
        }
    }

    /// <summary>
    /// Instantiate: deep copy of a GameObject tree with its components; references inside the tree
    /// are remapped to the copies, references outside it are kept.
    /// </summary>
    static class Cloner
    {
        public static Object Clone(Object original)
        {
            if (original == null)
            {
                throw new ArgumentException("The Object you want to instantiate is null.");
            }
            GameObject go = original as GameObject;
            Component comp = original as Component;
            if (go == null && comp == null)
            {
                // For an object that is neither a GameObject nor a Component, this stub makes a
                // shallow memberwise copy, so arrays and other reference fields are shared with
                // the original. Unity copies the object's serialized data instead.
                Object copy = (Object)CloneAsset(original);
                copy.name = original.name + "(Clone)";
                return copy;
            }
            GameObject source = go != null ? go : comp.gameObject;
            Dictionary<Object, Object> map = new Dictionary<Object, Object>(ReferenceEqualityComparer.Instance);
            GameObject root = CopyTree(source, null, map);
            root.name = source.name + "(Clone)";
            foreach (KeyValuePair<Object, Object> pair in map)
            {
                Component from = pair.Key as Component;
                if (from != null)
                {
                    CopyFields(from, (Component)pair.Value, map);
                }
            }
            PlayerLoop.Register(root);
            PlayerLoop.RefreshActivation(root);
            return go != null ? (Object)root : map[comp];
        }

        static object CloneAsset(Object original)
        {
            MethodInfo mwc = typeof(object).GetMethod("MemberwiseClone", BindingFlags.Instance | BindingFlags.NonPublic);
            Object copy = (Object)mwc.Invoke(original, null);
            copy.m_Destroyed = false;
            return copy;
        }

        static GameObject CopyTree(GameObject source, Transform parent, Dictionary<Object, Object> map)
        {
            GameObject copy = new GameObject(source.name, false);
            copy.m_ActiveSelf = source.m_ActiveSelf;
            copy.layer = source.layer;
            copy.tag = source.tag;
            map[source] = copy;
            Transform st = source.transform;
            Transform ct = copy.transform;
            map[st] = ct;
            ct.m_LocalPosition = st.m_LocalPosition;
            ct.m_LocalRotation = st.m_LocalRotation;
            ct.m_LocalScale = st.m_LocalScale;
            if (parent != null)
            {
                ct.m_Parent = parent;
                parent.m_Children.Add(ct);
            }
            foreach (Component c in source.m_Components)
            {
                if (c is Transform)
                {
                    continue;
                }
                Component cc = (Component)Activator.CreateInstance(c.GetType(), true);
                cc.m_GameObject = copy;
                Behaviour b = c as Behaviour;
                if (b != null)
                {
                    ((Behaviour)cc).m_Enabled = b.m_Enabled;
                }
                copy.m_Components.Add(cc);
                map[c] = cc;
            }
            foreach (Transform child in st.m_Children)
            {
                CopyTree(child.gameObject, ct, map);
            }
            return copy;
        }

        /// <summary>
        /// Copies the fields a component type declares below the engine's own base classes.
        /// Delegates and [NonSerialized] fields keep the copy's own value, as Unity does not
        /// serialize them.
        /// </summary>
        static void CopyFields(Component from, Component to, Dictionary<Object, Object> map)
        {
            for (Type t = from.GetType(); t != null && !IsEngineBase(t); t = t.BaseType)
            {
                foreach (FieldInfo f in t.GetFields(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly))
                {
                    // Every instance field is copied here unless it is readonly, [NonSerialized]
                    // or a delegate, and that includes private fields without [SerializeField]. In
                    // Unity, Instantiate copies only serialized fields, so such private fields
                    // keep the clone's own initial values.
                    if (f.IsDefined(typeof(NonSerializedAttribute), false) || f.IsInitOnly || typeof(Delegate).IsAssignableFrom(f.FieldType))
                    {
                        continue;
                    }
                    object value = f.GetValue(from);
                    object own = f.GetValue(to);
                    f.SetValue(to, CopyValue(value, own, f.FieldType, map));
                }
            }
        }

        internal static bool IsEngineBase(Type t)
        {
            return t == typeof(Object) || t == typeof(Component) || t == typeof(Behaviour) || t == typeof(MonoBehaviour) || t == typeof(Transform);
        }

        static object CopyValue(object value, object own, Type type, Dictionary<Object, Object> map)
        {
            if (value == null)
            {
                return null;
            }
            Object o = value as Object;
            if (o != null)
            {
                Object mapped;
                return map.TryGetValue(o, out mapped) ? mapped : o;
            }
            Array array = value as Array;
            if (array != null)
            {
                Array copy = Array.CreateInstance(array.GetType().GetElementType(), array.Length);
                for (int i = 0; i < array.Length; i++)
                {
                    copy.SetValue(CopyValue(array.GetValue(i), null, null, map), i);
                }
                return copy;
            }
            Type vt = value.GetType();
            if (vt.IsGenericType && vt.GetGenericTypeDefinition() == typeof(List<>))
            {
                IList list = (IList)Activator.CreateInstance(vt);
                foreach (object item in (IList)value)
                {
                    list.Add(CopyValue(item, null, null, map));
                }
                return list;
            }
            // Any value that gets past the checks above and is neither a value type nor a string
            // is a plain class instance, and it is not copied in this stub. In Unity, a field
            // holding a [Serializable] class gets its own deep copy in the clone.
            if (vt.IsValueType || value is string)
            {
                return value;
            }
            // Other objects: the copy keeps what its own constructor made, else shares the value.
            return own != null ? own : value;
        }
    }
}
