using System;
using System.IO;
using System.Reflection;
using UnityEngine;
using Object = UnityEngine.Object;

/// <summary>
/// Base of the NGUI panels: a panel is made from the prefab of its name, shown under the NGUI
/// root (or a given parent), and hidden by destroying it. A single panel is shown once; showing
/// it again gives the one on screen. The panel's unset widget fields get child nodes named after
/// them, as the prefab's saved references would.
/// </summary>
public class NGUIExtraPanel<T> : NGUIExtraSubWidget where T : NGUIExtraPanel<T>
{
    private static T sInstance;

    /// <summary>
    /// single: one panel of this kind at a time. inUI: under the NGUI root (when no parent is
    /// given). animate and modal choose show effects that draw no differently here.
    /// </summary>
    public static T CreateShow(bool single, string prefabName, bool inUI, Transform parent, bool animate, bool modal)
    {
        if (single && sInstance != null)
        {
            sInstance.gameObject.SetActive(true);
            return sInstance;
        }
        GameObject prefab = Resources.Load<GameObject>(prefabName);
        GameObject go = prefab != null ? (GameObject)Object.Instantiate(prefab) : new GameObject();
        go.name = prefabName;
        if (parent == null && inUI && Util.NGUIRoot != null)
        {
            parent = Util.NGUIRoot.transform;
        }
        if (parent != null)
        {
            go.transform.parent = parent;
        }
        T panel = go.GetComponent<T>();
        if (panel == null)
        {
            panel = go.AddComponent<T>();
        }
        panel.Bind(prefabName);
        if (single)
        {
            sInstance = panel;
        }
        return panel;
    }

    /// <summary>
    /// The single panel on screen, or null.
    /// </summary>
    public static T Get()
    {
        return sInstance;
    }

    public static string GetClassName()
    {
        return typeof(T).Name;
    }

    /// <summary>
    /// Destroys the single panel after delay seconds.
    /// </summary>
    public static void Hide(float delay = 0f)
    {
        if (sInstance != null)
        {
            Object.Destroy(sInstance.gameObject, delay);
            sInstance = null;
        }
    }

    public bool Visible
    {
        get { return gameObject.activeSelf; }
        set { gameObject.SetActive(value); }
    }

    /// <summary>
    /// The layout file Resources/&lt;prefab&gt;.prefab says what the prefab holds beyond the
    /// panel's widget fields, one line each: a component of the panel object ("Camera"), the
    /// length of a widget array ("ourFormate 9", one element otherwise), a widget inside a
    /// widget ("sldHP.foregroundWidget UISprite"), or another component on a widget's object
    /// ("labTemplate TweenPosition").
    /// </summary>
    private void Bind(string prefabName)
    {
        string layout = Application.dataPath + "/Resources/" + prefabName + ".prefab";
        string[] lines = File.Exists(layout) ? File.ReadAllLines(layout) : new string[0];
        foreach (string line in lines)
        {
            string[] parts = line.Trim().Split(' ');
            if (parts.Length == 1 && parts[0].Length > 0 && GetComponent(TypeOf(parts[0])) == null)
            {
                gameObject.AddComponent(TypeOf(parts[0]));
            }
        }
        foreach (FieldInfo f in GetType().GetFields(BindingFlags.Public | BindingFlags.Instance))
        {
            if (f.GetValue(this) != null)
            {
                continue;
            }
            if (typeof(Component).IsAssignableFrom(f.FieldType))
            {
                f.SetValue(this, Child(transform, f.Name, f.FieldType));
            }
            else if (f.FieldType.IsArray && typeof(Component).IsAssignableFrom(f.FieldType.GetElementType()))
            {
                int count = 1;
                foreach (string line in lines)
                {
                    string[] parts = line.Trim().Split(' ');
                    if (parts.Length == 2 && parts[0] == f.Name)
                    {
                        count = int.Parse(parts[1]);
                    }
                }
                Array items = Array.CreateInstance(f.FieldType.GetElementType(), count);
                for (int i = 0; i < count; i++)
                {
                    items.SetValue(Child(transform, f.Name + i, f.FieldType.GetElementType()), i);
                }
                f.SetValue(this, items);
            }
        }
        foreach (string line in lines)
        {
            string[] parts = line.Trim().Split(' ');
            string[] path = parts[0].Split('.');
            int count;
            if (parts.Length != 2 || int.TryParse(parts[1], out count))
            {
                continue;
            }
            Component owner = (Component)GetType().GetField(path[0]).GetValue(this);
            if (path.Length == 2)
            {
                owner.GetType().GetField(path[1]).SetValue(owner, Child(owner.transform, path[1], TypeOf(parts[1])));
            }
            else
            {
                owner.gameObject.AddComponent(TypeOf(parts[1]));
            }
        }
    }

    private static Type TypeOf(string name)
    {
        return typeof(UILabel).Assembly.GetType(name) ?? typeof(Camera).Assembly.GetType("UnityEngine." + name);
    }

    private static Component Child(Transform parent, string name, Type type)
    {
        GameObject child = new GameObject(name);
        child.transform.parent = parent;
        return child.AddComponent(type);
    }
}
