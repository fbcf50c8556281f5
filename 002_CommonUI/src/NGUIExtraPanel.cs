using UnityEngine;

/// <summary>
/// Interim (issue 9 owns NGUIExtraPanel&lt;T&gt;): an NGUI panel of its own under the UI Root, one
/// per panel class, made the first time it is shown.
/// </summary>
public class NGUIExtraPanel<T> : MonoBehaviour where T : NGUIExtraPanel<T>
{
    public static T Instance { get; private set; }

    /// <summary>Shows the panel, making it (an object with a UIPanel, named name) the first time.</summary>
    public static T CreateShow(string name)
    {
        if (Instance == null)
        {
            GameObject go = new GameObject(name);
            go.transform.parent = Util.UIRoot.transform;
            go.AddComponent<UIPanel>();
            Instance = go.AddComponent<T>();
        }
        Instance.gameObject.SetActive(true);
        return Instance;
    }

    public static void Hide(float delay = 0f)
    {
        if (Instance != null)
        {
            Instance.gameObject.SetActive(false);
        }
    }

    void OnDestroy()
    {
        if (Instance == this)
        {
            Instance = null;
        }
    }
}
