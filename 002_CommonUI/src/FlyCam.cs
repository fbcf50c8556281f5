/*
 * Loops the attached object through the static WaypointCam.waypoints array. Each frame it turns
 * smoothly toward the current waypoint, moves along its own forward axis, and advances to the next
 * waypoint once near enough, wrapping to index 0. It needs WaypointCam to have filled that array
 * first.
 */
using UnityEngine;

public class FlyCam : MonoBehaviour
{
    public float rotateSpeed = 1.0f;
    public float moveSpeed = 10.0f;
	public float magnitudeMax = 10.0f;
    private int currentWaypoint;

    void Update()
    {

        if (WaypointCam.waypoints.Length > 0)
        {
            Vector3 wayPos = transform.InverseTransformPoint(new Vector3(WaypointCam.waypoints[currentWaypoint].position.x, WaypointCam.waypoints[currentWaypoint].position.y, WaypointCam.waypoints[currentWaypoint].position.z));		           
			Vector3 pos=new Vector3(WaypointCam.waypoints[currentWaypoint].position.x, WaypointCam.waypoints[currentWaypoint].position.y, WaypointCam.waypoints[currentWaypoint].position.z);
			
			
            Quaternion quat = Quaternion.LookRotation(pos - transform.position);
            transform.rotation = Quaternion.Slerp(transform.rotation, quat, Time.deltaTime * rotateSpeed);

            Vector3 forward = transform.TransformDirection(Vector3.forward);
            transform.position += forward * moveSpeed * Time.deltaTime;

            // wayPos is the waypoint in this object's local space, so its length is the
            // local-space distance; anything under magnitudeMax counts as reached.
            if (wayPos.magnitude < magnitudeMax)
            {
                currentWaypoint++;

                if (currentWaypoint >= WaypointCam.waypoints.Length)
                {
                    currentWaypoint = 0;
                }

            }
        }
		
    }	
}
