using System;
using System.Collections.Generic;
using CommonUnity3D.TalraRia.LoadUtil;
using UnityEngine;

/// <summary>
/// Loads assets from bundles in the data folder (a bundle "x.assetBundles" holds the asset "x")
/// and pools them by bundle name. Load hands out a fresh copy of a GameObject, or the asset itself.
/// </summary>
public class ObjectPoolMgr
{
    private static ObjectPoolMgr mInstance;

    internal readonly Dictionary<string, ObjectPoolData> mPool = new Dictionary<string, ObjectPoolData>();
    private readonly Dictionary<string, List<ObjectPoolDataLoadCallBack>> mLoading = new Dictionary<string, List<ObjectPoolDataLoadCallBack>>();

    public static ObjectPoolMgr Instance
    {
        get
        {
            if (mInstance == null)
            {
                mInstance = new ObjectPoolMgr();
            }
            return mInstance;
        }
    }

    public void Load(string resName, ObjectPoolLoadCallBack callback, ObjectPoolType type)
    {
        LoadObjecPoolData(resName, (string error, ObjectPoolData data) =>
        {
            if (error != null)
            {
                callback(error, null);
            }
            else
            {
                callback(null, data.IsCanClone ? data.Clone() : data.asset);
            }
        }, type);
    }

    /// <summary>
    /// Calls back at once for a pooled asset, otherwise when its load ends (a failed load passes an
    /// error and null).
    /// </summary>
    public void LoadObjecPoolData(string resName, ObjectPoolDataLoadCallBack callback, ObjectPoolType type)
    {
        ObjectPoolData data;
        if (mPool.TryGetValue(resName, out data))
        {
            // A constant load keeps the asset for good.
            if (type == ObjectPoolType.CONSTANT)
            {
                data.poolType = type;
            }
            callback(null, data);
            return;
        }
        List<ObjectPoolDataLoadCallBack> waiting;
        if (mLoading.TryGetValue(resName, out waiting))
        {
            waiting.Add(callback);
            return;
        }
        mLoading[resName] = new List<ObjectPoolDataLoadCallBack> { callback };
        new TalraRiaLoad(resName, typeof(UnityEngine.Object), (TalraRiaLoadCallBackArg arg) =>
        {
            List<ObjectPoolDataLoadCallBack> callbacks;
            if (!mLoading.TryGetValue(resName, out callbacks))
            {
                // Disposed while loading.
                return;
            }
            mLoading.Remove(resName);
            string error = null;
            ObjectPoolData loaded = null;
            if (arg.IsSuccess)
            {
                loaded = new ObjectPoolData(resName, arg.asset, type);
                mPool[resName] = loaded;
            }
            else
            {
                error = "load error, resName=" + resName;
            }
            foreach (ObjectPoolDataLoadCallBack cb in callbacks)
            {
                cb(error, loaded);
            }
        }).Load();
    }

    /// <summary>
    /// Loads every bundle into the pool; progress gets the done fraction after each one.
    /// </summary>
    public void PreloadResProgress(List<string> resUrls, Action<float> progress, ObjectPoolType type)
    {
        int done = 0;
        foreach (string url in resUrls)
        {
            LoadObjecPoolData(url, (string error, ObjectPoolData data) =>
            {
                done++;
                if (progress != null)
                {
                    progress((float)done / resUrls.Count);
                }
            }, type);
        }
    }

    /// <summary>
    /// Drops a pooled asset and its bundle.
    /// </summary>
    public void Unload(string resName)
    {
        if (mPool.Remove(resName))
        {
            TalraRiaAssetBundleManager.GetInstance().UnloadAssetBundleImmediate(resName, false);
        }
    }

    /// <summary>
    /// Empties the pool, constant assets too, and forgets loads in flight.
    /// </summary>
    public void Dispose()
    {
        foreach (string resName in new List<string>(mPool.Keys))
        {
            Unload(resName);
        }
        mLoading.Clear();
    }
}
