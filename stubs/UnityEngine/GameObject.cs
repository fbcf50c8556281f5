// Stand-in for the Unity engine: GameObject, a node of the scene hierarchy that holds components.
using System;
using System.Collections.Generic;
using System.Reflection;

namespace UnityEngine
{
    public sealed class GameObject : Object
    {
        // Every live root object of the scene, in creation order.
        internal static readonly List<GameObject> sRoots = new List<GameObject>();

        internal readonly List<Component> mComponents = new List<Component>();
        private bool mActiveSelf = true;
        private Transform mTransform;

        public GameObject() : this("New Game Object")
        {
        }

        public GameObject(string name)
        {
            this.name = name;
            mTransform = new Transform();
            mTransform.Attach(this);
            mComponents.Add(mTransform);
            sRoots.Add(this);
        }

        public Transform transform { get { return mTransform; } }

        /// <summary>
        /// Any value is kept; Unity accepts only layers 0 to 31.
        /// </summary>
        public int layer { get; set; }

        /// <summary>
        /// Starts as null and takes any string; in Unity a new object is "Untagged" and setting an
        /// undefined tag throws.
        /// </summary>
        public string tag { get; set; }

        public bool activeSelf { get { return mActiveSelf; } }

        public bool activeInHierarchy
        {
            get
            {
                if (mDestroyed || !mActiveSelf)
                {
                    return false;
                }
                Transform p = mTransform.parent;
                return p == null || p.gameObject.activeInHierarchy;
            }
        }

        internal static IEnumerable<GameObject> AllObjects()
        {
            foreach (GameObject root in sRoots.ToArray())
            {
                foreach (GameObject go in root.SelfAndDescendants())
                {
                    yield return go;
                }
            }
        }

        internal IEnumerable<GameObject> SelfAndDescendants()
        {
            yield return this;
            foreach (Transform child in mTransform.mChildren.ToArray())
            {
                foreach (GameObject go in child.gameObject.SelfAndDescendants())
                {
                    yield return go;
                }
            }
        }

        public void SetActive(bool value)
        {
            if (mActiveSelf == value)
            {
                return;
            }
            bool was = activeInHierarchy;
            mActiveSelf = value;
            bool now = activeInHierarchy;
            if (was != now)
            {
                foreach (GameObject go in SelfAndDescendants())
                {
                    if (go.mActiveSelf)
                    {
                        foreach (Component c in go.mComponents.ToArray())
                        {
                            MonoBehaviour mb = c as MonoBehaviour;
                            if (mb != null)
                            {
                                mb.OnActiveChanged(now);
                            }
                        }
                    }
                }
            }
        }

        public T AddComponent<T>() where T : Component
        {
            return (T)AddComponent(typeof(T));
        }

        public Component AddComponent(Type type)
        {
            Component c = (Component)Activator.CreateInstance(type, true);
            c.Attach(this);
            mComponents.Add(c);
            MonoBehaviour mb = c as MonoBehaviour;
            if (mb != null)
            {
                mb.OnAdded();
            }
            return c;
        }

        public T GetComponent<T>()
        {
            return (T)(object)GetComponent(typeof(T));
        }

        public Component GetComponent(Type type)
        {
            foreach (Component c in mComponents)
            {
                if (type.IsInstanceOfType(c) && !c.mDestroyed)
                {
                    return c;
                }
            }
            return null;
        }

        public T[] GetComponents<T>()
        {
            List<T> list = new List<T>();
            foreach (Component c in mComponents)
            {
                if (c is T && !c.mDestroyed)
                {
                    list.Add((T)(object)c);
                }
            }
            return list.ToArray();
        }

        public T GetComponentInChildren<T>(bool includeInactive)
        {
            T[] all = GetComponentsInChildren<T>(includeInactive);
            return all.Length > 0 ? all[0] : default(T);
        }

        public T[] GetComponentsInChildren<T>()
        {
            return GetComponentsInChildren<T>(false);
        }

        public T[] GetComponentsInChildren<T>(bool includeInactive)
        {
            List<T> list = new List<T>();
            foreach (GameObject go in SelfAndDescendants())
            {
                if (includeInactive || go.activeInHierarchy)
                {
                    list.AddRange(go.GetComponents<T>());
                }
            }
            return list.ToArray();
        }

        public Component[] GetComponentsInChildren(Type type, bool includeInactive = false)
        {
            List<Component> list = new List<Component>();
            foreach (GameObject go in SelfAndDescendants())
            {
                if (includeInactive || go.activeInHierarchy)
                {
                    foreach (Component c in go.mComponents)
                    {
                        if (type.IsInstanceOfType(c) && !c.mDestroyed)
                        {
                            list.Add(c);
                        }
                    }
                }
            }
            return list.ToArray();
        }

        // Calls the named method on every component of this object that has it, as Unity does.
        public void SendMessage(string methodName, object value = null, SendMessageOptions options = SendMessageOptions.RequireReceiver)
        {
            bool received = false;
            foreach (Component c in mComponents.ToArray())
            {
                if (c is MonoBehaviour && Invoke(c, methodName, value))
                {
                    received = true;
                }
            }
            if (!received && options == SendMessageOptions.RequireReceiver)
            {
                Debug.LogError("SendMessage " + methodName + " has no receiver!");
            }
        }

        public void SendMessage(string methodName, SendMessageOptions options)
        {
            SendMessage(methodName, null, options);
        }

        public void BroadcastMessage(string methodName, object parameter = null, SendMessageOptions options = SendMessageOptions.RequireReceiver)
        {
            foreach (GameObject go in SelfAndDescendants())
            {
                if (go.activeInHierarchy)
                {
                    // The options argument is ignored, so no error is logged when nothing receives
                    // the message; Unity with RequireReceiver logs one.
                    go.SendMessage(methodName, parameter, SendMessageOptions.DontRequireReceiver);
                }
            }
        }

        public void BroadcastMessage(string methodName, SendMessageOptions options)
        {
            BroadcastMessage(methodName, null, options);
        }

        // A method taking the value wins over one taking nothing, as in Unity.
        internal static bool Invoke(object target, string methodName, object value)
        {
            MethodInfo bare = null;
            for (Type t = target.GetType(); t != null; t = t.BaseType)
            {
                foreach (MethodInfo m in t.GetMethods(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly))
                {
                    if (m.Name != methodName)
                    {
                        continue;
                    }
                    ParameterInfo[] ps = m.GetParameters();
                    if (ps.Length == 0)
                    {
                        bare = bare ?? m;
                        if (value == null)
                        {
                            break;
                        }
                    }
                    else if (ps.Length == 1 && (value == null || ps[0].ParameterType.IsInstanceOfType(value)))
                    {
                        Call(m, target, new object[] { value });
                        return true;
                    }
                }
                if (bare != null && value == null)
                {
                    break;
                }
            }
            if (bare != null)
            {
                Call(bare, target, null);
                return true;
            }
            return false;
        }

        // Runs a script's method; an exception in it is logged and the frame goes on, as in Unity.
        internal static object Call(MethodInfo m, object target, object[] args)
        {
            try
            {
                return m.Invoke(target, args);
            }
            catch (TargetInvocationException e)
            {
                Debug.LogException(e.InnerException);
                return null;
            }
        }

        // Finds an active object by name, or by a path such as "root/child".
        public static GameObject Find(string name)
        {
            // A leading slash is dropped, so "/a" also matches an a that has a parent; in Unity a
            // leading slash asks for a root object.
            string[] parts = name.Trim('/').Split('/');
            foreach (GameObject go in AllObjects())
            {
                if (go.activeInHierarchy && go.name == parts[parts.Length - 1])
                {
                    if (parts.Length == 1)
                    {
                        return go;
                    }
                    Transform t = go.mTransform;
                    bool match = true;
                    for (int i = parts.Length - 2; i >= 0 && match; i--)
                    {
                        t = t.parent;
                        match = t != null && t.name == parts[i];
                    }
                    if (match)
                    {
                        return go;
                    }
                }
            }
            return null;
        }

        protected override void OnDestroyObject()
        {
            foreach (Transform child in mTransform.mChildren.ToArray())
            {
                DestroyImmediate(child.gameObject);
            }
            foreach (Component c in mComponents.ToArray())
            {
                DestroyImmediate(c);
            }
            mTransform.SetParent(null);
            sRoots.Remove(this);
        }

        internal void RemoveComponent(Component c)
        {
            mComponents.Remove(c);
        }

        internal GameObject Clone(Transform parent)
        {
            GameObject copy = new GameObject(name);
            copy.layer = layer;
            copy.tag = tag;
            copy.mActiveSelf = mActiveSelf;
            copy.mTransform.CopyFrom(mTransform);
            copy.mTransform.SetParent(parent, false);
            foreach (Component c in mComponents)
            {
                if (c is Transform)
                {
                    continue;
                }
                Component cc = c.CloneFor(copy);
                copy.mComponents.Add(cc);
            }
            foreach (Component cc in copy.mComponents.ToArray())
            {
                MonoBehaviour mb = cc as MonoBehaviour;
                if (mb != null)
                {
                    mb.OnAdded();
                }
            }
            foreach (Transform child in mTransform.mChildren)
            {
                child.gameObject.Clone(copy.mTransform);
            }
            return copy;
        }
    }

    public enum SendMessageOptions
    {
        RequireReceiver,
        DontRequireReceiver
    }
}
