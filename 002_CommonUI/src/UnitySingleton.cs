using UnityEngine;

/// <summary>
/// Interim (issue 5): a hidden object kept over scene loads that hosts coroutines for classes
/// that are not MonoBehaviours.
/// </summary>
public class UnitySingleton : MonoBehaviour
{
    private static UnitySingleton mInstance;

    public static UnitySingleton Instance
    {
        get
        {
            if (mInstance == null)
            {
                GameObject go = new GameObject("UnitySingleton");
                DontDestroyOnLoad(go);
                mInstance = go.AddComponent<UnitySingleton>();
            }
            return mInstance;
        }
    }
}
