using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// Formation models kept between screens, by key; all destroyed when the session ends.
/// </summary>
public class FormationCacheManager
{
    public static readonly FormationCacheManager Instance = new FormationCacheManager();

    private Dictionary<string, GameObject> mCache = new Dictionary<string, GameObject>();

    public void DisposeAll()
    {
        foreach (GameObject go in mCache.Values)
        {
            if (go != null)
            {
                Object.Destroy(go);
            }
        }
        mCache.Clear();
    }
}
