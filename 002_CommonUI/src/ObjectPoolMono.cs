using UnityEngine;

/// <summary>
/// Sits on a pooled copy and gives its reference back to the pool, once.
/// </summary>
public class ObjectPoolMono : MonoBehaviour
{
    public ObjectPoolData data;

    public void ReleaseObjectData()
    {
        if (data != null)
        {
            data.Release();
            data = null;
        }
    }

    void OnDestroy()
    {
        ReleaseObjectData();
    }
}
