using UnityEngine;

/// <summary>
/// The frame-rate readout of the "Systems" object, switched on and off from the debug menu: the
/// frames of the last real second, drawn in the screen's corner while enabled.
/// </summary>
public class FPSMono : MonoBehaviour
{
    public int fps;
    private int frames;
    private float startTime;

    void OnEnable()
    {
        frames = 0;
        startTime = Time.realtimeSinceStartup;
    }

    void Update()
    {
        frames++;
        if (Time.realtimeSinceStartup - startTime >= 1f)
        {
            fps = frames;
            frames = 0;
            startTime = Time.realtimeSinceStartup;
        }
    }

    void OnGUI()
    {
        GUI.Label(new Rect(5, 5, 100, 20), "FPS:" + fps);
    }
}
