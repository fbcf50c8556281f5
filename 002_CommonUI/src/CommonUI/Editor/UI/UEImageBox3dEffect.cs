/*
 * Displays a pooled 3D effect at the box anchor through a camera from EffectCameraManager,
 * rendered after each 2D draw. loadEffect only loads the effect and places it hidden. playEffect
 * loads it and shows it at once, and with a positive duration destroys it afterwards. Both share
 * onAbLoadCallback, which reads autoPlay, so that flag is set before the load starts.
 */
using UnityEngine;
using CommonUI.UI;
using CommonUI.Events;
using CommonUI.Gemo;
using CommonUI.Display;
using CommonUI.Action;

namespace CommonUI.Editor.UI
{
	public class  UEImageBox3dEffect: UEImageBoxEx
	{

		public bool 		autoPlay;
		public float		duration;
		public System.Action playFinishCallback;
		public System.Action loadedCallback;
		
		public GameObject effectObject;
		public Camera	  camera;

		public Vector3	  rotation;
		public bool		  isHero;

		public UEImageBox3dEffect()
		{
			camera = EffectCameraManager.Instance.NewCamera();
		}

		public override void setSize(float w,float h)
		{
			if(Bounds == null && AnchorPoint.x == 0 && AnchorPoint.y == 0)
			{
				AnchorPoint.x = w / 2;
				AnchorPoint.y = h / 2;
			}
			base.setSize(w,h);
		}
		
		public override void Visit(CommonUI.Display.Graphics g)
		{
			base.Visit(g);
			camera.Render();
		}

		public override void Dispose()
		{
			if(effectObject != null)
			{
				effectObject.SetActive(false);
				Object.Destroy(effectObject);
				effectObject = null;
			}

			EffectCameraManager.Instance.ReleaseCamera(camera);
			camera = null;
			
			base.Dispose();
		}

		public void loadEffect(string assetBundlePath)
		{				
			autoPlay = false;
			ObjectPoolMgr.Instance.Load(assetBundlePath,onAbLoadCallback , ObjectPoolType.ENEMY);
		}

		public void playEffect(string assetBundlePath, float duration)
		{
			autoPlay = true;
			this.duration = duration;
			ObjectPoolMgr.Instance.Load(assetBundlePath,onAbLoadCallback, ObjectPoolType.ENEMY);
		}

		public void onAbLoadCallback(string error, Object target)
		{
			if (error != null || target == null) {

				Debuger.LogError(error);

			}else if(camera == null){

				Debuger.LogWarning(" camera is null !");
				Object.Destroy(target);

			}else{

				effectObject = target as GameObject;
				effectObject.transform.parent = camera.transform;
				effectObject.ChangeLayer(12);

				// Only hero effects get the animator component.
				if(isHero){
					effectObject.AddComponent<AnimaterMono>();
				}

				AdjustPosition();
				// The effect stays hidden until play is called, either here for playEffect or
				// later by the caller after loadEffect.
				effectObject.SetActive(false);
				if(autoPlay)
				{
					play();
				}
			}			
		}

		/// <summary>
		/// transform.Rotate adds to the current orientation, so each call turns the effect by
		/// rotation again.
		/// </summary>
		public void AdjustPosition()
		{
			Point2D global = LocalToGlobal(AnchorPoint);
			// Flips y into Unity screen space and projects the anchor to a world point 100 units
			// in front of the camera.
			Vector3 position = new Vector3(global.x, Screen.height - global.y, 100);
			Vector3 cameraPos = camera.ScreenToViewportPoint(position);
			Vector3 worldPos = camera.ViewportToWorldPoint(cameraPos);
			effectObject.transform.position = worldPos;
			effectObject.transform.Rotate(rotation);
		}

		public void play(){
	
			effectObject.SetActive(true);
			// A duration of 0.001 s or less leaves the effect showing until Dispose. Otherwise a
			// DelayAction on this box fires playFinishCallback and then destroys the effect.
			if(duration > 0.001)
			{
				DelayAction action = new DelayAction();
				action.Duration = duration;
				action.ActionFinishCallBack = delegate(IActionCompment sender) {
					if(playFinishCallback != null)
					{
						playFinishCallback();
					}
					Object.Destroy(effectObject);
				};
				AddAction(action);
			}
		}
	}
}
