using UnityEngine;

/// <summary>
/// A persistent object that runs coroutines for code that is not a component.
/// </summary>
public class UnitySingleton : MonoBehaviour
{
    private static UnitySingleton sInstance;

    public static UnitySingleton Instance
    {
        get
        {
            if (sInstance == null)
            {
                GameObject go = new GameObject("UnitySingleton");
                DontDestroyOnLoad(go);
                sInstance = go.AddComponent<UnitySingleton>();
            }
            return sInstance;
        }
    }

    void OnDestroy()
    {
        if (sInstance == this)
        {
            sInstance = null;
        }
    }
}
