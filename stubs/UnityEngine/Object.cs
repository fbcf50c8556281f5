// Stand-in for the Unity engine: UnityEngine.Object, the base of everything the engine owns.
using System;
using System.Collections.Generic;

namespace UnityEngine
{
    public class Object
    {
        internal bool mDestroyed;

        // Objects that Destroy has marked, with the time they go.
        private static readonly List<KeyValuePair<Object, float>> sPendingDestroy = new List<KeyValuePair<Object, float>>();

        public virtual string name { get; set; }

        public HideFlags hideFlags { get; set; }

        public static implicit operator bool(Object o)
        {
            return !ReferenceEquals(o, null) && !o.mDestroyed;
        }

        // Unity's fake null: a destroyed object compares equal to null.
        public static bool operator ==(Object a, Object b)
        {
            bool an = ReferenceEquals(a, null) || a.mDestroyed;
            bool bn = ReferenceEquals(b, null) || b.mDestroyed;
            if (an || bn)
            {
                return an && bn;
            }
            return ReferenceEquals(a, b);
        }

        public static bool operator !=(Object a, Object b)
        {
            return !(a == b);
        }

        public override bool Equals(object o)
        {
            return o is Object ? this == (Object)o : (o == null && mDestroyed);
        }

        public override int GetHashCode()
        {
            return System.Runtime.CompilerServices.RuntimeHelpers.GetHashCode(this);
        }

        protected virtual void OnDestroyObject()
        {
        }

        // As in Unity, the object goes at the end of the frame (or t seconds later).
        public static void Destroy(Object obj)
        {
            Destroy(obj, 0f);
        }

        public static void Destroy(Object obj, float t)
        {
            if (obj)
            {
                sPendingDestroy.Add(new KeyValuePair<Object, float>(obj, Time.time + t));
            }
        }

        // Run by the player loop at the end of each frame.
        internal static void DestroyPending(bool all)
        {
            foreach (KeyValuePair<Object, float> p in sPendingDestroy.ToArray())
            {
                if (all || p.Value <= Time.time)
                {
                    sPendingDestroy.Remove(p);
                    DestroyImmediate(p.Key);
                }
            }
        }

        public static void DestroyImmediate(Object obj)
        {
            if (obj)
            {
                obj.OnDestroyObject();
                obj.mDestroyed = true;
            }
        }

        // The player loads no other scene, so every object stays anyway.
        public static void DontDestroyOnLoad(Object target)
        {
        }

        public static T FindObjectOfType<T>() where T : Object
        {
            return (T)FindObjectOfType(typeof(T));
        }

        public static Object FindObjectOfType(Type type)
        {
            Object[] all = FindObjectsOfType(type);
            return all.Length > 0 ? all[0] : null;
        }

        public static T[] FindObjectsOfType<T>() where T : Object
        {
            return Array.ConvertAll(FindObjectsOfType(typeof(T)), o => (T)o);
        }

        public static Object[] FindObjectsOfType(Type type)
        {
            List<Object> found = new List<Object>();
            foreach (GameObject go in GameObject.AllObjects())
            {
                if (!go.activeInHierarchy)
                {
                    continue;
                }
                if (type.IsInstanceOfType(go))
                {
                    found.Add(go);
                }
                foreach (Component c in go.mComponents)
                {
                    if (type.IsInstanceOfType(c))
                    {
                        found.Add(c);
                    }
                }
            }
            return found.ToArray();
        }

        public static T Instantiate<T>(T original) where T : Object
        {
            return (T)Instantiate((Object)original);
        }

        public static Object Instantiate(Object original)
        {
            GameObject go = original as GameObject;
            if (go != null)
            {
                return go.Clone(null);
            }
            Component c = original as Component;
            if (c != null)
            {
                return c.gameObject.Clone(null).GetComponent(c.GetType());
            }
            // Any other object is copied shallowly, so a copied Material shares its property
            // dictionary with the original and keeps its name, whereas Unity gives such a copy its
            // own properties and adds "(Clone)" to the name.
            return (Object)original.MemberwiseClone();
        }

        public override string ToString()
        {
            return name + " (" + GetType().FullName + ")";
        }
    }

    [Flags]
    public enum HideFlags
    {
        None = 0,
        HideInHierarchy = 1,
        HideInInspector = 2,
        DontSaveInEditor = 4,
        NotEditable = 8,
        DontSaveInBuild = 16,
        DontUnloadUnusedAsset = 32,
        DontSave = 52,
        HideAndDontSave = 61
    }
}
