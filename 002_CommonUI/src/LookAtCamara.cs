using UnityEngine;

public class LookAtCamara : MonoBehaviour {
	
	public bool Lock = false;

    private Transform TheCamera;

    // Use this for initialization
    void Start()
    {
		// Looked up once, so a later change of main camera is not followed.
		TheCamera = Camera.main.transform;
    }

    // Update is called once per frame
    void FixedUpdate()
    {
        transform.rotation = TheCamera.transform.rotation;
		if(Lock)
		{
			// Keeps only rotation about the vertical axis, so the object stays upright.
			transform.rotation = new Quaternion(0,transform.rotation.y,0,transform.rotation.w);
		}
    }
}
