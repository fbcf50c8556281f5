using UnityEngine;

public class HeroCameraDisable : MonoBehaviour
{
    Camera _camera;
	
	// Use this for initialization
	void Start ()
	{
        _camera = gameObject.GetComponent<Camera>();
	}
    
	// Update is called once per frame
	void Update ()
	{
		// Keeps the camera disabled every frame, so it renders only through explicit Render calls.
		if (_camera != null && _camera.enabled == true) {
			_camera.enabled = false;
		}
	}
}
