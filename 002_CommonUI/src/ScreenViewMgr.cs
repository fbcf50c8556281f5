using UnityEngine;

/// <summary>
/// The root screen layer, on its own object that lives across scenes.
/// </summary>
public class ScreenViewMgr : ScreenViewLayer
{
    public static ScreenViewMgr instance;

    public static ScreenViewMgr Instance
    {
        get
        {
            if (instance == null)
            {
                GameObject go = new GameObject("ScreenViewMgr");
                DontDestroyOnLoad(go);
                instance = go.AddComponent<ScreenViewMgr>();
            }
            return instance;
        }
    }

    void OnDestroy()
    {
        if (instance == this)
        {
            instance = null;
        }
    }
}
