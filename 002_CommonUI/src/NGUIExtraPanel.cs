using UnityEngine;

/// <summary>
/// Base of the NGUI panels: a panel is made from the prefab of its name, shown under the NGUI
/// root (or a given parent), and hidden by destroying it. A single panel is shown once; showing
/// it again gives the one on screen.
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
}
