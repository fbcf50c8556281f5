/*
 * Saves and restores a scene's lightmaps. SaveSettings copies the lightmap mode and the color and
 * direction textures into serialized arrays, then asks each RendererLightMapSetting to save its
 * own data. In play mode, Awake calls LoadSettings, which rebuilds LightmapSettings.lightmaps from
 * those arrays.
 */
using UnityEngine;
using MMT;
using UnityEngine.Rendering;

[ExecuteInEditMode]
public class SceneLightMapSetting : MonoBehaviour
{
    public Texture2D[] lightmapFar = null;
    public Texture2D[] lightmapNear = null;
    public LightmapsMode mode;

    // Save scene mode Light maps
    public void SaveSettings()
    {
        mode = LightmapSettings.lightmapsMode;

        // The arrays are cleared first, so a scene without lightmaps saves none rather than
        // keeping stale textures.
        lightmapFar = null;
        lightmapNear = null;

        if (LightmapSettings.lightmaps != null && LightmapSettings.lightmaps.Length > 0)
        {
            int lightmapsNum = LightmapSettings.lightmaps.Length;
            lightmapFar = new Texture2D[lightmapsNum];
            lightmapNear = new Texture2D[lightmapsNum];

            for (int i = 0; i < lightmapsNum; i++)
            {
                lightmapFar[i] = LightmapSettings.lightmaps[i].lightmapColor;
                lightmapNear[i] = LightmapSettings.lightmaps[i].lightmapDir;
            }
        }

        // The per-renderer settings are saved after the scene-level arrays are filled.
        RendererLightMapSetting[] settings = Object.FindObjectsOfType<RendererLightMapSetting>();
        // Save Renderers maps index
        foreach (RendererLightMapSetting setting in settings)
        {
            setting.SaveSettings();
        }
    }

    // Load scene mode Light maps
    public void LoadSettings()
    {
        LightmapSettings.lightmapsMode = mode;

        int farLen = lightmapFar == null ? 0 : lightmapFar.Length;
        int nearLen = lightmapNear == null ? 0 : lightmapNear.Length;
        // Example: with 3 far and 2 near textures, 3 entries are built, and the third has only a
        // color texture.
        int maxLen = farLen < nearLen ? nearLen : farLen;

        LightmapData[] newLightmapData = null;
        // If both arrays are empty, only the mode is applied, and the existing lightmaps are left
        // untouched.
        if (maxLen > 0)
        {
            newLightmapData = new LightmapData[maxLen];

            for (int i = 0; i < maxLen; i++)
            {
                newLightmapData[i] = new LightmapData();

                if (i < farLen)
                {
                    newLightmapData[i].lightmapColor = lightmapFar[i];
                }

                if (i < nearLen)
                {
                    newLightmapData[i].lightmapDir = lightmapNear[i];
                }
            }
            LightmapSettings.lightmaps = newLightmapData;
        }
    }


    private void OnEnable()
    {

    }

    private void OnDisable()
    {

    }

    void Awake()
    {

        // ExecuteInEditMode also runs Awake in the editor, so loading is limited to play mode.
        if (Application.isPlaying)
        {
            LoadSettings();
        }

    }
}
