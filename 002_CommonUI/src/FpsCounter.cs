/*
 * Counts frames per real-time second for an on-screen label that F1 toggles.
 */
using UnityEngine;

public class FpsCounter : MonoBehaviour
{
    private int frame = 0;
    private double frameStartTime;
    private float fps;

    private bool bShow;

    void Start()
    {
        frameStartTime = Time.realtimeSinceStartup;
        bShow = true;
    }

    void Update()
    {
        ++frame;
        if (Time.realtimeSinceStartup - frameStartTime > 1.0)
        {
            // Frames are counted until just over a second has passed, so fps is a whole count that
            // can read slightly high, and it stays 0 for the first second.
            fps = frame;
            frame = 0;
            frameStartTime = Time.realtimeSinceStartup;
        }
        if(Input.GetKeyDown(KeyCode.F1))
        {
            if(bShow)
            {
                bShow = false;
            }else
            {
                bShow = true;
            }
        }
    }

    void OnGUI()
    {

        if (bShow)
        {
            GUI.Label(new Rect(0, Screen.height - 20, 200, 20), "FPS : " + fps.ToString("f2"));
        }

    }
}
