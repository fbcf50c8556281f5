/*
 * Shows an average frame rate in the attached GUIText, colored by speed, and also draws it with
 * extra tips and a display-node count through OnGUI. Update sums per-frame rates over each
 * interval and averages them when it ends. Start disables the component when no GUIText is
 * present.
 */
using UnityEngine;

public class FPS :MonoBehaviour
{

	public float updateInterval = 0.5F;
	float accum = 0.0F; // FPS accumulated over the interval
	int frames = 0; // Frames drawn over the interval
	float timeleft; // Left time for current interval
	private string format;

    public Rect postion = new UnityEngine.Rect(5, 5, 100, 100);

    private Rect nodeInfoPosition = new UnityEngine.Rect(5, 25, 400, 100);


    static public string tips = string.Empty;

    void Start()
    {
        if (!GetComponent<GUIText>())
        {
            enabled = false;
            return;
        }

        timeleft = updateInterval;

        GetComponent<GUIText>().fontSize = 15;
    }

    void Update()
    {
        timeleft -= Time.deltaTime;
        // This averages instantaneous rates rather than counting frames: frames at 60, 60 and 10
        // FPS average 43. A timeScale of 0 reads as 0.
        accum += Time.timeScale / Time.deltaTime;
        ++frames;

        // Interval ended - update GUI text and start new interval
        if (timeleft <= 0.0)
        {
            float fps = accum / frames;
            format = string.Format("FPS:{0:F0}", fps);

            GetComponent<GUIText>().text = format;

            if (fps < 10)
            {
                GetComponent<GUIText>().material.color = Color.red;
            }
            else if (fps < 30)
            {
                GetComponent<GUIText>().material.color = Color.yellow;
            }
            else
            {
                GetComponent<GUIText>().material.color = Color.green;
            }

            timeleft = updateInterval;
            accum = 0.0F;
            frames = 0;
        }
    }

    void OnGUI()
    {
        GUI.Label(postion, format + "  " + tips);
        GUI.Label(nodeInfoPosition, "节点个数: " + CommonUI.Node.DisplayNode.GetDisplayNodeReferenceCount());
    }
}
