using UnityEngine;

/// <summary>
/// The persistent object for scheduled work, created once at boot; nothing is scheduled on it yet.
/// </summary>
public class Scheduler : MonoBehaviour
{
    private static Scheduler sInstance;

    public static void CreateInstance()
    {
        if (sInstance == null)
        {
            GameObject go = new GameObject("Scheduler");
            DontDestroyOnLoad(go);
            sInstance = go.AddComponent<Scheduler>();
        }
    }
}
