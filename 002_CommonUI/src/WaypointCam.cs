/*
 * Collects this object's transforms into the static waypoints array that FlyCam follows, and draws
 * each one as a sphere gizmo in the editor.
 */
using UnityEngine;

public class WaypointCam : MonoBehaviour
{
	public static Transform[] waypoints;
	public Color WaypointsColor=new Color(1, 0, 0, 1);
	
	public bool draw=true;
	
    void Awake ()
    {
        // GetComponentsInChildren includes this object's own Transform, so it becomes waypoint 0.
        waypoints = gameObject.GetComponentsInChildren<Transform>();
    }

    void OnDrawGizmos()
    {

        if (draw)
        {
            // The array is refilled here too, so gizmos track edited children.
            waypoints = gameObject.GetComponentsInChildren<Transform>();

            foreach (Transform T in waypoints)
            {
                Gizmos.color = WaypointsColor;
                Gizmos.DrawSphere(T.position, 1.0f);
                Gizmos.color = WaypointsColor;
                Gizmos.DrawWireSphere(T.position, 6.0f);
            }
        }
        
    }
}
