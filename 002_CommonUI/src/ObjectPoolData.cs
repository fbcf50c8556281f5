using UnityEngine;

/// <summary>
/// Interim (issue 12 owns ObjectPoolData): a loaded bundle that clones its object onto a holder.
/// </summary>
public class ObjectPoolData
{
    private readonly string mName;

    public ObjectPoolData(string name)
    {
        mName = name;
    }

    public bool IsCanClone
    {
        get { return true; }
    }

    /// <summary>
    /// Puts a copy of the bundle's object under the holder, at its origin.
    /// </summary>
    public GameObject ApplyGameObject(GameObject holder, bool isActive)
    {
        GameObject clone = new GameObject(mName);
        clone.transform.parent = holder.transform;
        clone.transform.localPosition = Vector3.zero;
        clone.SetActive(isActive);
        return clone;
    }
}
