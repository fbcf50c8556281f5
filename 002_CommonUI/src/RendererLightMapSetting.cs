using UnityEngine;

/// <summary>
/// Keeps its renderer's place in the scene's lightmaps (index and scale-offset), saved with the
/// scene's lightmaps and given back to the renderer when it wakes with a saved place.
/// </summary>
public class RendererLightMapSetting : MonoBehaviour
{
    public int lightmapIndex = -1;
    public Vector4 lightmapScaleOffset;

    public void SaveSettings()
    {
        Renderer r = GetComponent<Renderer>();
        if (r != null)
        {
            lightmapIndex = r.lightmapIndex;
            lightmapScaleOffset = r.lightmapScaleOffset;
        }
    }

    public void LoadSettings()
    {
        Renderer r = GetComponent<Renderer>();
        if (r != null)
        {
            r.lightmapIndex = lightmapIndex;
            r.lightmapScaleOffset = lightmapScaleOffset;
        }
    }

    void Awake()
    {
        if (Application.isPlaying && lightmapIndex >= 0)
        {
            LoadSettings();
        }
    }
}
