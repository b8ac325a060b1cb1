// Stand-in for the Unity engine: the Android Java bridge (AndroidJavaObject/AndroidJavaClass) and UnityPlayer.UnitySendMessage.
using System;
using System.Collections.Generic;
using System.Reflection;

namespace UnityEngine
{
    public class AndroidJavaException : Exception
    {
        public AndroidJavaException(string message) : base(message)
        {
        }
    }

    public class AndroidJavaObject : IDisposable
    {
        internal object m_Target;
        internal string m_ClassName;

        /// <summary>
        /// Calls the stand-in's public method of that name with these arguments.
        /// </summary>
        public void CallStatic(string methodName, params object[] args)
        {
            if (args == null)
            {
                args = new object[0];
            }
            // Instance methods of the registered object answer too, while Unity's CallStatic
            // reaches only static Java methods.
            foreach (MethodInfo m in m_Target.GetType().GetMethods(BindingFlags.Public | BindingFlags.Instance | BindingFlags.Static))
            {
                if (m.Name != methodName || m.GetParameters().Length != args.Length)
                {
                    continue;
                }
                object[] converted;
                if (!Fit(m.GetParameters(), args, out converted))
                {
                    continue;
                }
                try
                {
                    m.Invoke(m.IsStatic ? null : m_Target, converted);
                }
                catch (TargetInvocationException e)
                {
                    System.Runtime.ExceptionServices.ExceptionDispatchInfo.Capture(e.InnerException ?? e).Throw();
                }
                return;
            }
            throw new AndroidJavaException("java.lang.NoSuchMethodError: no static method " + methodName + " in " + m_ClassName);
        }

        static bool Fit(ParameterInfo[] ps, object[] args, out object[] converted)
        {
            converted = new object[args.Length];
            for (int i = 0; i < args.Length; i++)
            {
                Type pt = ps[i].ParameterType;
                object a = args[i];
                if (a == null ? pt.IsValueType : !pt.IsInstanceOfType(a))
                {
                    // This is looser than Unity, which builds the Java signature from the
                    // arguments' own types. Here an int also reaches a long, float or string
                    // parameter through Convert.
                    if (a is IConvertible && (pt.IsPrimitive || pt == typeof(string)))
                    {
                        converted[i] = Convert.ChangeType(a, pt, System.Globalization.CultureInfo.InvariantCulture);
                        continue;
                    }
                    return false;
                }
                converted[i] = a;
            }
            return true;
        }

        /// <summary>
        /// The body is empty because there is no Java reference to release; Unity's Dispose frees
        /// one.
        /// </summary>
        public void Dispose()
        {
        }
    }

    /// <summary>
    /// A Java class, answered by the stand-in registered under its name.
    /// </summary>
    public class AndroidJavaClass : AndroidJavaObject
    {
        static readonly Dictionary<string, object> s_Classes = new Dictionary<string, object>();

        public AndroidJavaClass(string className)
        {
            lock (s_Classes)
            {
                if (!s_Classes.TryGetValue(className, out m_Target))
                {
                    throw new AndroidJavaException("java.lang.ClassNotFoundException: " + className);
                }
            }
            m_ClassName = className;
        }

        /// <summary>
        /// Registers the object that answers CallStatic for that Java class name.
        /// </summary>
        public static void Register(string className, object target)
        {
            lock (s_Classes)
            {
                s_Classes[className] = target;
            }
        }

        /// <summary>
        /// As UnityPlayer.UnitySendMessage: delivered at the next frame as
        /// SendMessage(methodName, message) to the GameObject of that name.
        /// </summary>
        public static void UnitySendMessage(string objectName, string methodName, string message)
        {
            PlayerLoop.QueueMessage(objectName, methodName, message);
        }
    }
}
