using UnityEngine;

/// <summary>
/// One pooled asset loaded from a bundle, with the count of live copies made from it. A
/// GameObject asset can be cloned; any other asset (a clip, a texture) is handed out as it is.
/// </summary>
public class ObjectPoolData
{
    public string resName;
    public ObjectPoolType poolType;
    public Object asset;
    public int refCount;

    public ObjectPoolData(string resName, Object asset, ObjectPoolType poolType)
    {
        this.resName = resName;
        this.asset = asset;
        this.poolType = poolType;
    }

    public bool IsCanClone
    {
        get { return asset is GameObject; }
    }

    /// <summary>
    /// A new copy of the asset at the scene root; the copy holds a reference until destroyed.
    /// </summary>
    public GameObject Clone()
    {
        GameObject go = (GameObject)Object.Instantiate(asset);
        go.name = asset.name;
        go.AddComponent<ObjectPoolMono>().data = this;
        refCount++;
        return go;
    }

    /// <summary>
    /// Puts a copy of the asset under holder; isNormalize zeroes its local position and rotation.
    /// </summary>
    public GameObject ApplyGameObject(GameObject holder, bool isNormalize)
    {
        GameObject go = Clone();
        go.transform.parent = holder.transform;
        if (isNormalize)
        {
            Util.Normalize(go);
        }
        return go;
    }

    /// <summary>
    /// Drops one reference; the last one returns a non-constant asset to the manager.
    /// </summary>
    public void Release()
    {
        refCount--;
        if (refCount <= 0 && poolType != ObjectPoolType.CONSTANT)
        {
            ObjectPoolMgr.Instance.Unload(resName);
        }
    }
}
