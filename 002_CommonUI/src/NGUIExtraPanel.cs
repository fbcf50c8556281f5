using System;
using System.IO;
using System.Reflection;
using UnityEngine;

/// <summary>
/// Interim (issue 9 owns NGUIExtraPanel&lt;T&gt;): the smallest NGUI panel base the battle and
/// login panels need. CreateShow makes the panel object (with its UIPanel) from its prefab, gives
/// the panel's unset widget fields child nodes named after them (as the prefab's saved references
/// would), and starts it.
/// </summary>
public class NGUIExtraPanel<T> : MonoBehaviour where T : NGUIExtraPanel<T>
{
    private static T sInstance;

    /// <summary>The panel of the class, once shown (single panels only).</summary>
    public static T Instance
    {
        get { return sInstance; }
    }

    /// <summary>Shows the single panel of the class, making it the first time.</summary>
    public static T CreateShow(string name)
    {
        return CreateShow(true, name, true, null, false, false);
    }

    /// <summary>
    /// isSingle keeps one panel of the type (an existing one is shown again); isUI puts it under
    /// the UI root, or under parent when one is given.
    /// </summary>
    public static T CreateShow(bool isSingle, string prefabName, bool isUI, Transform parent, bool isModal, bool isAnimate)
    {
        if (isSingle && sInstance != null)
        {
            sInstance.Visible = true;
            return sInstance;
        }
        GameObject go = new GameObject(prefabName);
        if (parent == null && isUI)
        {
            GameObject root = GameObject.Find("UI Root");
            parent = root != null ? root.transform : null;
        }
        if (parent != null)
        {
            go.transform.parent = parent;
        }
        if (isUI)
        {
            go.AddComponent<UIPanel>();
        }
        T panel = go.AddComponent<T>();
        panel.Bind(prefabName);
        if (isSingle)
        {
            sInstance = panel;
        }
        panel.starting();
        return panel;
    }

    public static T Get()
    {
        return sInstance;
    }

    public static string GetClassName()
    {
        return typeof(T).Name;
    }

    public static void Hide(float delay = 0f)
    {
        if (sInstance != null)
        {
            UnityEngine.Object.Destroy(sInstance.gameObject, delay);
            sInstance = null;
        }
    }

    public bool Visible
    {
        get { return gameObject.activeSelf; }
        set { gameObject.SetActive(value); }
    }

    protected virtual void starting()
    {
    }

    protected virtual void initialize()
    {
    }

    protected virtual void terminate()
    {
        if (sInstance == this)
        {
            sInstance = null;
        }
    }

    private void OnDestroy()
    {
        terminate();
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
