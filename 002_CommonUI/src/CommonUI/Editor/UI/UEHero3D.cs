/*
 * Shows a pooled 3D model inside a UI box by parenting the model to a camera from
 * EffectCameraManager and rendering that camera each time the box is drawn. Show loads the model
 * and then installs the touch handlers. The load callback places the model at the box anchor, sets
 * its scale and facing, and starts its animations. The touch handlers share the mouse and rotation
 * fields: touch begin records the start, touch move turns the model about Y, and a click plays the
 * next attack clip unless the touch became a drag. Dispose destroys the model and hands the camera
 * back to the manager.
 */
using UnityEngine;
using System.Collections;
using CommonUI.UI;
using CommonUI.Events;
using CommonUI.Gemo;
using CommonUI.Node;
using CommonUI.Display;
using CommonUI.Action;

namespace CommonUI.Editor.UI
{
	public class UEHero3D : UEImageBoxEx
	{

		/// <summary>
		/// The box owns this camera from construction until Dispose returns it to
		/// EffectCameraManager, and the loaded model is parented to it.
		/// </summary>
		public Camera camera;
		public GameObject heroObject;
		public GameObject actorObject;

		/// <summary>
		/// Holds the rotation captured at touch begin; orginY is its Y angle, the base that drag
		/// offsets are subtracted from.
		/// </summary>
		private Vector3 modeRotation;
		private float orginY;
		/// <summary>
		/// Set once a touch move drifts more than 5 pixels horizontally, so the click that ends a
		/// drag does not also start an animation; cleared on each touch begin.
		/// </summary>
		private bool rotated = false;
		private float mouseX;
		private float mouseY;
		private float modeRotateY;

		public UEHero3D()
		{
			// Each box takes its own camera, and a culling mask of -1 lets it see every layer.
			camera = EffectCameraManager.Instance.NewCamera();
			camera.cullingMask = -1;
			camera.orthographic = true;
			camera.orthographicSize = 2.15f;
			camera.farClipPlane = 1003f;
		}

		/// <summary>
		/// Centres the anchor on the first size assignment, while Bounds is still null and the
		/// anchor is at the origin: setSize(200, 300) gives an anchor of (100, 150). An anchor set
		/// earlier is left alone.
		/// </summary>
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
			// The camera renders after the 2D content is drawn, so the model view is refreshed
			// once per visit.
			camera.Render();
		}
		
		/// <summary>
		/// Events are attached at once, before the asynchronous load finishes; the handlers check
		/// heroObject, so touches that arrive earlier do nothing.
		/// </summary>
		public void Show(string assetBundlePath, float y)
		{
			loadHero(assetBundlePath, y);
			AppendEvents();
		}

		public void Show(string assetBundlePath, float x, float y)
		{
			loadHero(assetBundlePath, x, y);
			AppendEvents();
		}

		private void loadHero(string assetBundlePath, float y)
		{	
			// A load error is only logged. If Dispose has already released the camera, the loaded
			// object is destroyed instead of being placed.
			ObjectPoolMgr.Instance.Load(assetBundlePath, delegate(string error, Object target) {

				if (error != null || target == null) {

					Debuger.LogError(error);
					
				}else if(camera == null){
					
					Debuger.LogWarning(" camera is null !");
					Object.Destroy(target);
					
				}else{

					heroObject = target as GameObject;
					heroObject.transform.parent = camera.transform;
					heroObject.ChangeLayer(12);
					heroObject.AddComponent<AnimaterMono>();
					
					// The anchor goes to Unity screen space by flipping y against Screen.height,
					// then through the viewport to a world point 100 units in front of the camera;
					// only its x is kept, and y comes from the caller.
					Point2D global = LocalToGlobal(AnchorPoint);
					Vector3 position = new Vector3(global.x, Screen.height - global.y, 100);
					Vector3 cameraPos = camera.ScreenToViewportPoint(position);
					Vector3 worldPos = camera.ViewportToWorldPoint(cameraPos);

					heroObject.transform.position = new Vector3(worldPos.x, y, worldPos.z);
					heroObject.transform.localScale = new Vector3(0.8f, 0.8f, 0.8f);
					heroObject.transform.localRotation = Quaternion.Euler(0, 150, 0);

					// Seeds the drag base with the 150 degree facing that was just set.
					modeRotation = heroObject.transform.localRotation.eulerAngles;
					orginY = modeRotation.y;

					// The win clip plays first and idle is queued after it, so the click handler,
					// which waits for idle, does nothing until the win clip ends.
					heroObject.GetComponent<Animation>().Play("f_win", AnimationPlayMode.Mix);
					heroObject.GetComponent<Animation>().Play("f_idle", AnimationPlayMode.Queue);

					// Only the first skinned mesh found is switched on.
					SkinnedMeshRenderer skin = heroObject.transform.GetComponentInChildren(typeof(SkinnedMeshRenderer)) as SkinnedMeshRenderer;
					if (skin != null)
					{
						skin.enabled = true;
					}
					
					heroObject.SetActive(true);
				}
				
				
			}, ObjectPoolType.ENEMY);
		}
		
		/// <summary>
		/// Works like the other overload, except that x is written to the world z coordinate in
		/// place of the projected z.
		/// </summary>
		private void loadHero(string assetBundlePath, float x, float y)
		{	
			ObjectPoolMgr.Instance.Load(assetBundlePath, delegate(string error, Object target) {

				if (error != null || target == null) {

					Debuger.LogError(error);
					
				}else if(camera == null){
					
					Debuger.LogWarning(" camera is null !");
					Object.Destroy(target);
					
				}else{

					heroObject = target as GameObject;
					heroObject.transform.parent = camera.transform;
					heroObject.ChangeLayer(12);
					heroObject.AddComponent<AnimaterMono>();
					
					Point2D global = LocalToGlobal(AnchorPoint);
					Vector3 position = new Vector3(global.x, Screen.height - global.y, 100);
					Vector3 cameraPos = camera.ScreenToViewportPoint(position);
					Vector3 worldPos = camera.ViewportToWorldPoint(cameraPos);
					Debug.LogError("#############x=" + x + " y=" + y);
					heroObject.transform.localScale = new Vector3(0.8f, 0.8f, 0.8f);
					heroObject.transform.localRotation = Quaternion.Euler(0, 150, 0);
					heroObject.transform.position = new Vector3(worldPos.x, y, x);

					modeRotation = heroObject.transform.localRotation.eulerAngles;
					orginY = modeRotation.y;

					heroObject.GetComponent<Animation>().Play("f_win", AnimationPlayMode.Mix);
					heroObject.GetComponent<Animation>().Play("f_idle", AnimationPlayMode.Queue);

					SkinnedMeshRenderer skin = heroObject.transform.GetComponentInChildren(typeof(SkinnedMeshRenderer)) as SkinnedMeshRenderer;
					if (skin != null)
					{
						skin.enabled = true;
					}
					
					heroObject.SetActive(true);
				}
				
				
			}, ObjectPoolType.ENEMY);
		}

		
		/// <summary>
		/// Parents a pooled effect to the camera at local depth 1000, with unit scale and no
		/// rotation, and stores it in actorObject.
		/// </summary>
		private void loadEffect()
		{
			ObjectPoolMgr.Instance.Load("/res/xSanguo/effect/huoquwujiang_nanhuahuanjing1.assetBundles", delegate(string err,Object obj) {

				GameObject effectObj = (GameObject)obj;
				Transform t = effectObj.transform;
				t.parent = camera.transform;
				effectObj.ChangeLayer(12);
				t.localPosition = new Vector3(0, 0, 1000);
				t.localScale = new Vector3(1,1,1);
				t.localRotation = Quaternion.Euler(0,0,0);

				actorObject = effectObj;

			} , ObjectPoolType.ENEMY);
		}
		
		public void AppendEvents()
		{

			// animId lives in the closure, so each AppendEvents call starts a new cycle at the
			// first clip.
			string[] animNames = new string[3]{"f_attack01", "f_attack02", "f_win"};
			int animId = 0;
			
			OnTouchClick = delegate(DisplayNode node) {
				if (rotated) return;
				if (heroObject && heroObject.GetComponent<Animation>().IsPlaying("f_idle") == true)
				{
					// A clip that the model lacks makes the cycle advance one step before playing.
					if (!UIUtils.ActionExist(heroObject.GetComponent<Animation>(), animNames[animId]))
					{
						animId = (animId + 1) % animNames.Length;
					}
					heroObject.GetComponent<Animation>().CrossFade(animNames[animId]);
					heroObject.GetComponent<Animation>().CrossFadeQueued("f_idle");
					// After a clip plays, the index moves on and wraps around: 0, 1, 2, then 0.
					animId += 1;
					if(animId >= animNames.Length)
						animId = 0;
				}
			};
			// Snapshots the pointer and the current facing, so each drag turns the model relative
			// to where it stood when the touch began.
			OnTouchBegin = delegate(DisplayNode node) {
				if (heroObject)
				{
					mouseX = Input.mousePosition.x;
					mouseY = Input.mousePosition.y;
					modeRotation = heroObject.transform.localRotation.eulerAngles;
					orginY = modeRotation.y;
					rotated = false;
				}
			};
			OnTouchMove = delegate(DisplayNode node) {
				if (heroObject)
				{
					Vector3 modelRotation = heroObject.transform.localRotation.eulerAngles;				
					heroObject.transform.localRotation = Quaternion.Euler(modelRotation.x, modelRotation.y, modelRotation.z);
					float offsetX = Input.mousePosition.x - mouseX;
					if (Mathf.Abs(offsetX) > 5) rotated = true;
					
					// Dragging turns the model 0.9 degrees per pixel, against the drag direction.
					// From 150, a 100 pixel drag right gives 60. A 100 pixel drag left gives 240,
					// which the wrap below turns into -120, keeping the angle in [-180, 180).
					modeRotateY = orginY - offsetX*0.9f;
					if (modeRotateY >= 180) modeRotateY -= 360;
					if (modeRotateY < -180) modeRotateY += 360;


					heroObject.transform.localRotation = Quaternion.Euler(modeRotation.x, modeRotateY,  modeRotation.z);
				}
			};
		}
		/// <summary>
		/// The model is deactivated before Destroy so that it vanishes this frame. The camera goes
		/// back to the manager and is nulled, which also makes a late load callback destroy its
		/// object.
		/// </summary>
		public override void Dispose()
		{
			if(heroObject != null)
			{
				heroObject.SetActive(false);
				Object.Destroy(heroObject);
				heroObject = null;
			}
			if( camera != null ){
				EffectCameraManager.Instance.ReleaseCamera(camera);
				camera = null ;
			}
			base.Dispose();
		}
		
		/// <summary>
		/// Sets the layer on target and then recursively on every descendant.
		/// </summary>
		public void changeLayer(GameObject target,int layer)
		{
			target.layer = layer;
			for(int i = 0; i < target.transform.childCount; i ++ ){
				Transform child = target.transform.GetChild(i);
				changeLayer(child.gameObject,layer);
			}
		}

	}
}
