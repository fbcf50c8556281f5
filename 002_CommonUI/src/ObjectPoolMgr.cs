using System.Collections.Generic;
using System.IO;
using UnityEngine;

/// <summary>
/// Interim (issue 12 brings the pool): loads an object the way the pool hands it out. The first
/// load of a path reads the bundle under the data folder (its asset is named after the bundle
/// file) and keeps it; every load gets a new copy.
/// </summary>
public class ObjectPoolMgr
{
    private static ObjectPoolMgr sInstance;

    public static ObjectPoolMgr Instance
    {
        get
        {
            if (sInstance == null)
            {
                sInstance = new ObjectPoolMgr();
            }
            return sInstance;
        }
    }

    internal readonly Dictionary<string, Object> mOriginals = new Dictionary<string, Object>();

    public void Load(string path, System.Action<string, Object> callback, ObjectPoolType type)
    {
        Object original;
        if (!mOriginals.TryGetValue(path, out original) || original == null)
        {
            AssetBundle bundle = AssetBundle.LoadFromFile(Application.dataPath + path);
            original = bundle != null ? bundle.LoadAsset(Path.GetFileNameWithoutExtension(path)) : null;
            if (original == null)
            {
                callback("not found: " + path, null);
                return;
            }
            mOriginals[path] = original;
        }
        callback(null, Object.Instantiate(original));
    }
}
