using UnityEngine;

/// <summary>
/// Helpers on game objects.
/// </summary>
public static class GameObjectExt
{
    /// <summary>
    /// Sets the layer on the object and every object under it.
    /// </summary>
    public static void ChangeLayer(this GameObject go, int layer)
    {
        go.layer = layer;
        foreach (Transform child in go.transform)
        {
            child.gameObject.ChangeLayer(layer);
        }
    }
}
