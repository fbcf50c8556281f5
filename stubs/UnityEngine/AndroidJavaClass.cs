// Stand-in for the Unity engine: AndroidJavaClass, the Android side of the app. Static calls go
// to handlers that the host registers by Java class name.
using System;
using System.Collections.Generic;

namespace UnityEngine
{
    /// <summary>
    /// Calls go to a handler registered for the class name, and a missing one throws
    /// InvalidOperationException only at the call; Unity fails in the constructor with
    /// AndroidJavaException.
    /// </summary>
    public class AndroidJavaClass : IDisposable
    {
        private static readonly Dictionary<string, Func<string, object[], object>> sHandlers = new Dictionary<string, Func<string, object[], object>>();
        private readonly string mClassName;

        public AndroidJavaClass(string className)
        {
            mClassName = className;
        }

        public static void Register(string className, Func<string, object[], object> handler)
        {
            sHandlers[className] = handler;
        }

        public T CallStatic<T>(string methodName, params object[] args)
        {
            return (T)Dispatch(methodName, args);
        }

        public void CallStatic(string methodName, params object[] args)
        {
            Dispatch(methodName, args);
        }

        private object Dispatch(string methodName, object[] args)
        {
            Func<string, object[], object> handler;
            if (!sHandlers.TryGetValue(mClassName, out handler))
            {
                throw new InvalidOperationException("java.lang.ClassNotFoundException: " + mClassName);
            }
            return handler(methodName, args);
        }

        public void Dispose()
        {
        }
    }
}
