using System.IO;
using UnityEngine;

/// <summary>
/// Interim (issue 12 owns ObjectPoolMgr): loads a bundle's object for the caller. The art is not
/// there, so the object is a blank one named after the bundle, handed over at once.
/// </summary>
public class ObjectPoolMgr
{
    public static readonly ObjectPoolMgr Instance = new ObjectPoolMgr();

    public void Load(string resName, ObjectPoolLoadCallBack callback, ObjectPoolType type)
    {
        callback(null, new GameObject(BundleName(resName)));
    }

    public void LoadObjecPoolData(string resName, ObjectPoolDataLoadCallBack callback, ObjectPoolType type)
    {
        callback(null, new ObjectPoolData(BundleName(resName)));
    }

    private static string BundleName(string resName)
    {
        return Path.GetFileName(resName).Replace(".assetBundles", string.Empty);
    }
}
