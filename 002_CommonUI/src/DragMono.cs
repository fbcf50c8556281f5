/*
 * Moves an object along one local axis in response to touch or mouse drags, scaling the screen
 * delta by length and clamping the position between min and max. Only instances marked isMain read
 * input. Each drag step is forwarded through dragSyncList to OnSyncDelta on other instances, which
 * apply the same delta to their own axis. Start must run before dragging so that current holds the
 * starting coordinate.
 */
using UnityEngine;




[SerializeField]
public class DragMono : MonoBehaviour
{

	public static bool isCanDrag = true;
	public bool isMain = false;
	public enum Direction
	{
		Horizontal,
		Vertical
	}
	  
	public Direction direction = Direction.Horizontal;
		
	float current = 0;
	public float length = 0.01f;
	public float min = -100f, max = 100f;	
	public bool useMouse = true;
	public bool useTouch = true;
	Vector2 currentPosition = Vector2.zero;
	Vector2 currentDelta = Vector2.zero;
	int currentFingerId = -1;
	Vector3 targetPosition;
	

	public DragMono[] dragSyncList;
	void Awake()
	{
		// On mobile platforms mouse input is turned off, so only touches drive the drag.
		if (Application.platform == RuntimePlatform.Android || Application.platform == RuntimePlatform.IPhonePlayer || Application.platform == RuntimePlatform.WP8Player || Application.platform == RuntimePlatform.BlackBerryPlayer)
		{
			useMouse = false;
			useTouch = true;
		}
	}

	void Start()
	{
		if (direction == Direction.Horizontal)
		{
			current = transform.localPosition.x;			
		} 
		else if (Direction.Vertical == direction)
		{
			current = transform.localPosition.y;
		}

		targetPosition = transform.localPosition;
	}
  

	/// <summary>
	/// Update this instance.
	/// </summary>
	void Update()          
	{
		if(!isMain) return;
		if (useTouch)
		{
			ProcessTouches();
		}
		else if (useMouse)
		{
			ProcessMouse();
		}
	}

	/// <summary>
	/// Processes the touches.
	/// </summary>
	public void ProcessTouches()
	{
		// Gather touch input
		// Only the first touch drives the panel.
		for (int i = 0; i < Input.touchCount && i < 1; ++i)
		{
			Touch touch = Input.GetTouch(i);
			// A new press or a change of finger yields a zero delta, so the object does not jump
			// from the previous finger's last position.
			bool pressed = (touch.phase == TouchPhase.Began) || touch.fingerId != currentFingerId;
			currentFingerId = touch.fingerId;
			currentDelta = (pressed) ? Vector2.zero : touch.position - currentPosition;
			currentPosition = touch.position;
			ProcessTouch();
		}

		// Mouse input is only gathered if there is no touch input
		if (Input.touchCount == 0 && useMouse)
		{
			ProcessMouse();
		}
	}

	/// <summary>
	/// Processes the mouse.
	/// </summary>
	public void ProcessMouse()
	{
		bool mouseDown = Input.GetMouseButtonDown(0);
		bool mouse = Input.GetMouseButton(0);

		if (mouseDown || mouse)
		{
			Vector2 pos = Input.mousePosition;
			currentDelta = mouseDown ? Vector2.zero : pos - currentPosition;
			currentPosition = pos;
			ProcessTouch();
		}
	}
  
	/// <summary>
	/// Processes the touch.
	/// </summary>
	void ProcessTouch()
	{
		if (currentDelta.magnitude == 0) return;

		targetPosition = transform.localPosition;
		if (direction == Direction.Horizontal)       
		{
			current +=  currentDelta.x*length;			
		}	
		else if ( direction == Direction.Vertical)
		{
			current +=  currentDelta.y*length;	
		}

		// Followers only get the delta while the unclamped value stays in range. For example, with
		// max 100 and current 99.5, a 100 pixel move at length 0.01 gives 100.5, so nothing is
		// forwarded and current is clamped to 100.
		if(current >= min  &&  current <= max)
		{
			foreach (var item in dragSyncList)
			{
				item.OnSyncDelta(currentDelta);
			}
		}

		current = Mathf.Clamp (current, min, max);
		if (direction == Direction.Horizontal) {
			targetPosition.x = current;			
		} else if (direction == Direction.Vertical) {
			targetPosition.y = current;		
		}
		
		// Each step covers half the gap to the target, so the object eases toward it over several
		// input events.
		transform.localPosition = Vector3.Lerp(transform.localPosition, targetPosition, 0.5f);

	}

	public void OnSyncDelta(Vector2  currentDelta)
	{
		targetPosition = transform.localPosition;
		if (direction == Direction.Horizontal)       
		{
			current +=  currentDelta.x*length;	
			current = Mathf.Clamp (current, min, max);
			targetPosition.x = current;			
		}	
		else if ( direction == Direction.Vertical)
		{
			current +=  currentDelta.y*length;	
			current = Mathf.Clamp (current, min, max);
			targetPosition.y = current;	
		}	
		transform.localPosition = Vector3.Lerp(transform.localPosition, targetPosition, 0.5f);
	}
}
