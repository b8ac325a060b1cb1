// Stand-in for the Unity engine: MonoBehaviour (coroutines, Invoke), yield instructions, script attributes.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Reflection;

namespace UnityEngine
{
    public class MonoBehaviour : Behaviour
    {
        internal bool m_Awoken;
        internal bool m_EnabledCalled;
        internal bool m_Started;

        /// <summary>
        /// Runs the routine up to its first yield now, then once a frame while its wait is over.
        /// </summary>
        public Coroutine StartCoroutine(IEnumerator routine)
        {
            return PlayerLoop.StartCoroutine(this, routine);
        }

        public void Invoke(string methodName, float time)
        {
            PlayerLoop.AddInvoke(this, methodName, time, -1f);
        }

        public void InvokeRepeating(string methodName, float time, float repeatRate)
        {
            PlayerLoop.AddInvoke(this, methodName, time, repeatRate);
        }

        public void CancelInvoke()
        {
            PlayerLoop.CancelInvoke(this, null);
        }

        public void CancelInvoke(string methodName)
        {
            PlayerLoop.CancelInvoke(this, methodName);
        }

        public static void print(object message)
        {
            Debug.Log(message);
        }
    }

    public class YieldInstruction
    {
    }

    public sealed class WaitForSeconds : YieldInstruction
    {
        internal readonly float m_Seconds;

        public WaitForSeconds(float seconds)
        {
            m_Seconds = seconds;
        }
    }

    /// <summary>
    /// A running coroutine; yielding it waits until it ends.
    /// </summary>
    public sealed class Coroutine : YieldInstruction
    {
        internal readonly MonoBehaviour m_Owner;
        internal readonly IEnumerator m_Routine;
        internal object m_Wait;
        internal double m_WaitUntil;
        internal int m_YieldFrame;
        internal bool m_Done;

        internal Coroutine(MonoBehaviour owner, IEnumerator routine)
        {
            m_Owner = owner;
            m_Routine = routine;
        }
    }

    public class AsyncOperation : YieldInstruction
    {
        internal bool m_Done;

        public bool isDone { get { return m_Done; } }
        /// <summary>
        /// Only two values here: 0 until the level has loaded, then 1. In Unity, progress rises in
        /// steps while the load runs.
        /// </summary>
        public float progress { get { return m_Done ? 1f : 0f; } }
    }

    [AttributeUsage(AttributeTargets.Class, AllowMultiple = true)]
    public sealed class RequireComponent : Attribute
    {
        internal readonly Type m_Type0;
        internal readonly Type m_Type1;
        internal readonly Type m_Type2;

        public RequireComponent(Type requiredComponent)
        {
            m_Type0 = requiredComponent;
        }

        public RequireComponent(Type requiredComponent, Type requiredComponent2)
        {
            m_Type0 = requiredComponent;
            m_Type1 = requiredComponent2;
        }

        public RequireComponent(Type requiredComponent, Type requiredComponent2, Type requiredComponent3)
        {
            m_Type0 = requiredComponent;
            m_Type1 = requiredComponent2;
            m_Type2 = requiredComponent3;
        }
    }

    [AttributeUsage(AttributeTargets.Class)]
    public sealed class AddComponentMenu : Attribute
    {
        /// <summary>
        /// The menu name is dropped in this stub. Unity keeps it in the attribute's componentMenu
        /// property.
        /// </summary>
        public AddComponentMenu(string menuName)
        {
        }
    }

    [AttributeUsage(AttributeTargets.Class)]
    public sealed class ExecuteInEditMode : Attribute
    {
    }

    [AttributeUsage(AttributeTargets.Field)]
    public sealed class HideInInspector : Attribute
    {
    }

    /// <summary>
    /// Finds and calls script methods by name, of any visibility, as Unity's messages do.
    /// </summary>
    static class Messages
    {
        static readonly Dictionary<string, MethodInfo[]> s_Cache = new Dictionary<string, MethodInfo[]>();

        static MethodInfo[] Candidates(Type type, string name)
        {
            string key = type.AssemblyQualifiedName + ":" + name;
            lock (s_Cache)
            {
                MethodInfo[] found;
                if (!s_Cache.TryGetValue(key, out found))
                {
                    List<MethodInfo> list = new List<MethodInfo>();
                    for (Type t = type; t != null && t != typeof(MonoBehaviour); t = t.BaseType)
                    {
                        foreach (MethodInfo m in t.GetMethods(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly))
                        {
                            if (m.Name == name && m.GetParameters().Length <= 1 && !m.ContainsGenericParameters)
                            {
                                list.Add(m);
                            }
                        }
                    }
                    found = list.ToArray();
                    s_Cache[key] = found;
                }
                return found;
            }
        }

        /// <summary>
        /// A one-parameter method that takes the value, else a method with no parameter.
        /// </summary>
        public static MethodInfo Find(Type type, string name, object value)
        {
            MethodInfo none = null;
            foreach (MethodInfo m in Candidates(type, name))
            {
                ParameterInfo[] ps = m.GetParameters();
                if (ps.Length == 0)
                {
                    if (none == null)
                    {
                        none = m;
                    }
                }
                else if (value == null ? !ps[0].ParameterType.IsValueType : ps[0].ParameterType.IsInstanceOfType(value))
                {
                    return m;
                }
            }
            return none;
        }

        /// <summary>
        /// Calls an engine message (Awake, Start, Update, ...); a Start that is an iterator runs as
        /// a coroutine.
        /// </summary>
        public static void Send(MonoBehaviour mb, string name)
        {
            foreach (MethodInfo m in Candidates(mb.GetType(), name))
            {
                if (m.GetParameters().Length == 0)
                {
                    object result = Call(mb, m, null);
                    IEnumerator routine = result as IEnumerator;
                    if (routine != null)
                    {
                        mb.StartCoroutine(routine);
                    }
                    return;
                }
            }
        }

        public static bool Has(MonoBehaviour mb, string name)
        {
            return Candidates(mb.GetType(), name).Length > 0;
        }

        /// <summary>
        /// An exception in a script is logged and the frame goes on, as in Unity.
        /// </summary>
        public static object Call(object target, MethodInfo m, object[] args)
        {
            try
            {
                return m.Invoke(target, args);
            }
            catch (TargetInvocationException e)
            {
                Debug.LogException(e.InnerException ?? e);
                return null;
            }
        }
    }
}
