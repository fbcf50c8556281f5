/*
 * Static helpers shared by UI and battle code. They find and cache scene objects: the UI root, the
 * UI camera, the "Systems" object and its components, and named container roots. They also search
 * transform hierarchies by name, reset or copy transform poses, and convert positions between
 * logic cells, world space, screen space and NGUI space. Named roots are created on demand in
 * RootDic and destroyed either together by clearBattle, which spares names starting with "Const",
 * or one at a time by clearRoot. The UI effect camera helpers need UIEffectCamera set first, which
 * the first access to OneVsOneLocal does.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;
using CommonAI.RTS;
using MFUI;
using System;
using CommonAI;
using CommonPlatform;
using CommonUI;
using CommonUI_Unity3D.Impl;
using SLua;
using CommonAIClient;
using ComStateBase = CommonPlatform.ComStateBase;
using CommonAIClient.GameLogic;

public class Util
{
	public static Vector3 finalPosition = Vector3.zero;
	public static Vector3 finalNGUIPosition = Vector3.zero;
	private static NGUIExtraMan nguiExtraMan = null;

	static GameObject nguiRoot;
	/// <summary>
	/// Finds the object named "UI Root" on first use and caches it. A failed find is not cached, so
	/// the next access searches again, and a destroyed root compares equal to null under Unity's
	/// rules and is looked up afresh.
	/// </summary>
	public static GameObject NGUIRoot
	{
		get
		{
            if (nguiRoot != null)
            {
                return nguiRoot;
            }
            nguiRoot = GameObject.Find("UI Root");
            return nguiRoot;
		}
	}
	public static UICamera uiCamera = null;
	/// <summary>
	/// Looks up the camera under "UI Root/Camera" once. If that object is absent, GetComponent is
	/// called on null and throws, so the UI root must exist before the first access.
	/// </summary>
	public static UICamera UICamera
	{
		get
		{
			if( uiCamera == null )
			{
				uiCamera = GameObject.Find("UI Root/Camera").GetComponent<UICamera>();
			}
			
			return uiCamera;
		}
	}

    public static Camera uIEffectCamera;
    /// <summary>
    /// Plain storage with no lookup. ConvertToUIEffectCameraPos, GetUIEffectCameraLayer and
    /// ShowUIEffectCamera all dereference it directly, so it must be assigned first, as
    /// OneVsOneLocal does.
    /// </summary>
    public static Camera UIEffectCamera
    {
        get
        {
            return uIEffectCamera;
        }
        set
        {
            uIEffectCamera = value;
        }
    }

    /// <summary>
    /// pos is a screen point whose z gives the distance in front of the effect camera at which the
    /// world point is placed.
    /// </summary>
    public static Vector3 ConvertToUIEffectCameraPos(Vector3 pos)
    {
        return uIEffectCamera.ScreenToWorldPoint(pos);
    }

    public static int GetUIEffectCameraLayer()
    {
        return uIEffectCamera.gameObject.layer;
    }

    public static void ShowUIEffectCamera(bool show)
    {
        uIEffectCamera.gameObject.SetActive(show);
    }

	/// <summary>
	/// Created with new on first access and reused afterward; nothing here resets it.
	/// </summary>
	public static NGUIExtraMan NGUIExtraMan{
		get{ 
			if( nguiExtraMan == null )
			{
				nguiExtraMan = new NGUIExtraMan();
			}
			
			return nguiExtraMan;
		}
	}

	/// <summary>
	/// Searches root's subtree, root included, with getChildBone in the given mode and returns the
	/// T on the first matching transform. A match that lacks T and no match at all both log a
	/// warning and return null. A null root returns null and is logged only when
	/// BattleMgr.isShowLog is set.
	/// </summary>
	public static T getChildControl<T>(string name ,Transform root = null, MatchPattern mode = MatchPattern.Whole) where T : Component{
        if (!root)
        {
            if (BattleMgr.isShowLog)
            {
                Debuger.Log("父节点不能为 null.");
            }
            return null;
        }
        Transform childTransform = getChildBone(root, name, mode);
		if( childTransform != null ){
			T t = childTransform.GetComponent<T>();
			if(t == null){
                Debuger.LogWarning("Can't find \""+name+"\" as "+typeof(T).Name+".");
			}
			return t;
		}
		Debuger.LogWarning("Can't find \""+name+"\".");
		return null;
	}

	#region transform locate
	/// <summary>
	/// Include matches any name containing the text, Prefix and Suffix match its start or end,
	/// Whole needs equality, and Path treats the text as slash-separated names resolved one after
	/// another.
	/// </summary>
	public enum MatchPattern : int{
		Include,
		Prefix,
		Suffix,
		Whole,
		Path
	}

	/// <summary>
	/// Each segment is found by a whole-name breadth-first search under the previous match, not
	/// only among its direct children, so a segment may sit at any depth and the previous match is
	/// itself tested first. For "Panel/Button" it finds the shallowest "Panel" under parent, then
	/// the shallowest "Button" under that Panel; any segment that fails returns null.
	/// </summary>
	private static Transform getChildBonePath(Transform parent,string hiracy){
		string[] b = hiracy.Split ("/".ToCharArray ());

		Transform child = parent;
		for (int i = 0; i < b.Length; i++) {
			string name = b[i];
			child = getChildBone(child,name, MatchPattern.Whole);
			if( child == null ) return null;
		}
		return child;
	}

	/// <summary>
	/// Integer overload for callers that pass the mode as a number; the value is cast straight to
	/// MatchPattern, following the enum's declaration order from 0.
	/// </summary>
	public static Transform getChildBone(Transform parent,string name, int mode){
		return getChildBone(parent,name,(MatchPattern)mode);
	}
	/// <summary>
	/// Path mode takes the path route only when a slash appears after the first character; "Button"
	/// or "/Button" fall back to a Whole match of the entire string.
	/// </summary>
	public static Transform getChildBone(Transform parent,string name, MatchPattern mp = MatchPattern.Whole){
		if( mp == MatchPattern.Path ){
			if( name.IndexOf("/") > 0){
				return getChildBonePath(parent,name);
			}
			mp = MatchPattern.Whole;
		}
		
		// Breadth-first: parent itself is tested first, then its descendants level by level, so
		// the shallowest match wins, and among siblings the earlier child in transform order wins.
		Queue<Transform>	nodes = new Queue<Transform> ();
		nodes.Enqueue(parent);
		while( nodes.Count > 0 ){
			Transform t = nodes.Dequeue();
			switch(mp){
			case MatchPattern.Include:
				// An empty name matches here at once and returns parent.
				if( t.gameObject.name.IndexOf(name) >= 0 ){
					return t;
				}
				break;
			case MatchPattern.Prefix:
				if( t.gameObject.name.StartsWith(name) ){
					return t;
				}
				break;
			case MatchPattern.Suffix:
				if( t.gameObject.name.EndsWith(name) ){
					return t;
				}
				break;
			default:
				if( t.gameObject.name.Equals(name) ){
					return t;
				}
				break;
			}
			
			foreach( Transform child in t ){
				nodes.Enqueue(child);
			}
		}
		return null;
	}

    /// <summary>
    /// Copies cloneParent's world position but resets local rotation and scale. With isSameParent
    /// the clone is first moved under cloneParent's parent, making the two siblings. Assigning the
    /// world position after reparenting keeps the result independent of the new parent's pose.
    /// </summary>
    public static void NormalizeClonePosition(Transform clone, Transform cloneParent, bool isSameParent = false)
    {
        if (clone == null || cloneParent == null)
        {
            Debuger.LogWarning("NormalizeClonePosition clone or cloneParent is null .");
            return;
        }
        if (isSameParent) clone.parent = cloneParent.parent;
        clone.position = cloneParent.position;
        clone.localRotation = Quaternion.identity;
        clone.localScale = Vector3.one;
    }

    public static void NormalizeClonePosition(GameObject clone, GameObject cloneParent, bool isSameParent = false)
    {
        if (clone == null || cloneParent == null)
        {
            Debuger.LogWarning("NormalizeClonePosition clone or cloneParent is null .");
            return;
        }
        NormalizeClonePosition(clone.transform, cloneParent.transform, isSameParent);
    }
    /// <summary>
    /// Copies local values, so the clone lands on cloneParent's world pose only when both share a
    /// parent, which isSameParent ensures. Otherwise the same local values are read against the
    /// clone's own parent.
    /// </summary>
    public static void NormalizeClone(Transform clone, Transform cloneParent, bool isSameParent = false)
    {
        if (clone == null || cloneParent == null)
        {
            Debuger.LogWarning("NormalizeClonePosition clone or cloneParent is null .");
            return;
        }
        if (isSameParent) clone.parent = cloneParent.parent;

        // Position, rotation and scale all copy cloneParent's local values.
        clone.localPosition = cloneParent.localPosition;
        clone.localRotation = cloneParent.localRotation;
        clone.localScale = cloneParent.localScale;
    }

    public static void NormalizeClone(GameObject clone, GameObject cloneParent, bool isSameParent = false)
    {
        if (clone == null || cloneParent == null)
        {
            Debuger.LogWarning("NormalizeClonePosition clone or cloneParent is null .");
            return;
        }
        NormalizeClone(clone.transform, cloneParent.transform, isSameParent);
    }

    /// <summary>
    /// isGlobal chooses whether position and euler angles are applied in world space or relative to
    /// the parent; scale is always reset to one locally.
    /// </summary>
    public static void Normalize(Transform target, Vector3 position, Vector3 euler, bool isGlobal = false)
    {
        if (target == null)
        {
            Debuger.LogWarning("NormalizPosition target is null .");
            return;
        }

        if (isGlobal)
        {
            target.position = position;
            target.rotation = Quaternion.Euler(euler);
        }
        else
        {
            target.localPosition = position;
            target.localRotation = Quaternion.Euler(euler);
        }
        target.localScale = Vector3.one;
    }
    public static void Normalize(GameObject target, Vector3 position, Vector3 euler, bool isGlobal = false)
    {
        if (target == null)
        {
            Debuger.LogWarning("NormalizPosition target is null .");
            return;
        }
        Normalize(target.transform, position, euler, isGlobal);
    }

    /// <summary>
    /// Optionally reparents, then zeroes position and rotation in world or local space and sets
    /// scale to one. With isGlobal the object sits at the world origin whatever its parent.
    /// </summary>
    public static void Normalize(GameObject target, GameObject parent = null, bool isGlobal = false)
    {
        if (target == null)
        {
            Debuger.LogWarning("NormalizPosition target is null .");
            return;
        }
        if (parent != null) target.transform.parent = parent.transform;
        if (isGlobal)
        {
            target.transform.position = Vector3.zero;
            target.transform.rotation = Quaternion.identity;
        }
        else
        {
            target.transform.localPosition = Vector3.zero;
            target.transform.localRotation = Quaternion.identity;
        }
        target.transform.localScale = Vector3.one;
    }

    /// <summary>
    /// Divides every axis by the absolute x scale, so x becomes ±1 and the other axes keep their
    /// ratio to it; for example, (-2, 4, 2) becomes (-1, 2, 1). A zero x scale leaves the scale
    /// unchanged, avoiding a division by zero.
    /// </summary>
    public static void NormalizeScale(Transform target)
    {
        if (target == null)
        {
            Debuger.LogWarning("NormalizeScale target is null .");
            return;
        }
        float scale = Mathf.Abs(target.localScale.x);
        if (scale > 0)
        {
            target.localScale = target.localScale / scale;
        }
    }

    /// <summary>
    /// Returns the longest time among playing effects under target. Each playing ParticleSystem
    /// counts as duration plus start delay, and each playing Animation with a clip counts as its
    /// clip length. A system with duration 2 and delay 0.5 beside a 3-second clip gives 3; with
    /// nothing playing the result is 0.
    /// </summary>
    public static float GetLifeTime(GameObject target)
    {
        float lifeTime = 0;
        ParticleSystem[] particles = target.GetComponentsInChildren<ParticleSystem>();
        foreach (ParticleSystem particle in particles)
        {
            if (particle.isPlaying && lifeTime < (particle.duration + particle.startDelay))
                lifeTime = particle.duration + particle.startDelay;
        }
        Animation[] animations = target.GetComponentsInChildren<Animation>();
        if(animations.Length > 0)
        {
            foreach (Animation anim in animations)
            {
                if (anim.clip != null && anim.isPlaying && lifeTime < anim.clip.length)
                    lifeTime = anim.clip.length;
            }
        }
        if (BattleMgr.isShowLog)
        {
            Debuger.Log(target.name + "calcular lifeTime =" + lifeTime);
        }
        return lifeTime;
    }

    #endregion transform locate
    /// <summary>
    /// Sets orthographicSize on the Camera of the UI camera exposed by NGUIExtraMan, not on this
    /// class's UICamera property.
    /// </summary>
    public static void SetUICameraSize(float size)
    {
        NGUIExtraMan.UICamera.GetComponent<Camera>().orthographicSize = size;
    }

    /// <summary>
    /// True only when the object NGUI currently has selected carries a UIInput or NGUIExtraInput
    /// component; with nothing selected it returns false.
    /// </summary>
    public static bool isInputGUI()
    {
        if ( UICamera.selectedObject == null )
        {
            return false;
        }
        if ( UICamera.selectedObject.GetComponent<UIInput>() != null )
        {
            return true;
        }
        if( UICamera.selectedObject.GetComponent<NGUIExtraInput>() != null )
        {
            return true;
        }
        return false;
    }

    public static string _(string s)
    {
        return s;
    }

    #region layer
    /// <summary>
    /// Applies layer to target and, recursively, to its descendants. Without isForce, a node
    /// already on the layer stops the walk there, so its descendants keep their own layers; isForce
    /// visits the whole subtree.
    /// </summary>
    public static void setLayer(Transform target,int layer,bool isForce = false){
		if( target == null ) {
            Debuger.LogError("setLayer target is null .");
			return;
		}
		if( !isForce ) {
	    	if(target.gameObject.layer == layer) return;
	    }
		target.gameObject.layer = layer;
		foreach(Transform t in target){
    		setLayer(t,layer,isForce);
		}
	}
    #endregion layer
    /// <summary>
    /// Named container objects created by GetRoot(string). After clearBattle, entries may hold
    /// destroyed objects, which GetRoot treats as missing.
    /// </summary>
    public static Dictionary<string, GameObject> RootDic = new Dictionary<string, GameObject>();
    public static GameObject CurrentRoot;
    public static GameObject NextRoot;
    public static bool famousVisit;
    public static LuaFunction callbackInvisilbel;
    public static LuaFunction callbackVisible;

    /// <summary>
    /// The popup is shown in every case; the file log and console error are written only when
    /// BattleMgr.isShowLog is set.
    /// </summary>
    public static void PopDebugError(string msg, UnityEngine.Object context = null)
    {

        ComfirmPop.Popup(msg, null, false);
        if (BattleMgr.isShowLog)
        {
            FileLog.Log("PopDebugError", FileLog.Level.Error, msg);
            Debuger.LogError(msg);
        }
	}

    /// <summary>
    /// True only for the indices 3, 4 and 5.
    /// </summary>
    public static bool inSoloPos(int index)
    {
        return index == 3 || index == 4 || index == 5;
    }

    /// <summary>
    /// Returns the cached root for name. A new empty GameObject with that name is created when the
    /// key is absent or its object has been destroyed, since a destroyed object compares equal to
    /// null in Unity.
    /// </summary>
    public static GameObject GetRoot(string name)
    {
        if (!RootDic.ContainsKey(name) || RootDic[name] == null)
        {
            RootDic[name] = new GameObject(name);
        }
        return RootDic[name];
    }

    /// <summary>
    /// Destroys every registered root whose name does not start with "Const", releasing pooled data
    /// first. Entries stay in RootDic, so the next GetRoot for the same name sees a destroyed
    /// object and builds a fresh one.
    /// </summary>
    public static void clearBattle()
    {
        foreach (GameObject root in RootDic.Values)
        {
            if (root != null && !root.name.StartsWith("Const"))
            {
                ReleaseDestroy(root);
            }
        }
    }

    /// <summary>
    /// Pools are collected including inactive children (the true argument) and released before the
    /// object is destroyed, while the hierarchy still exists. Destroy itself takes effect at the
    /// end of the frame.
    /// </summary>
    public static void ReleaseDestroy(GameObject target)
    {
        ObjectPoolMono[] pools = target.GetComponentsInChildren<ObjectPoolMono>(true);
        if (pools != null)
        {
            foreach (ObjectPoolMono pool in pools)
            {
                pool.ReleaseObjectData();
            }
        }
        GameObject.Destroy(target);
    }

    /// <summary>
    /// Destroys the root directly, without the pool release that ReleaseDestroy performs, and
    /// removes its entry. A name containing "ConstMainCity" also drops the stored main-city
    /// lightmap set.
    /// </summary>
    public static void clearRoot(string rootName)
    {
        if (RootDic.ContainsKey(rootName) && RootDic[rootName] != null)
        {
            GameObject.Destroy(RootDic[rootName]);
            RootDic.Remove(rootName);
            if (rootName.Contains("ConstMainCity"))
            {
                ClearMainCityLightMap();
            }
        }
    }

    /// <summary>
    /// GetRoot creates "LootItem" if it is missing. Every component on it and its descendants
    /// receives an AutoColect message, and DontRequireReceiver keeps it silent when none handles
    /// it.
    /// </summary>
    public static void AutoColectLootItem()
    {
        GetRoot("LootItem").BroadcastMessage("AutoColect", SendMessageOptions.DontRequireReceiver);
    }

    /// <summary>
    /// isFormation takes precedence over isMainCity and sets a fixed perspective pose. Otherwise a
    /// non-main-city call applies the battle field of view and position with a 30-degree tilt, and
    /// a main-city call leaves the camera untouched.
    /// </summary>
    public static void ChangeCamera(bool isMainCity, bool isFormation = false)
    {
        if (isFormation)
        {
            Camera.main.fieldOfView = 10.03f;
            Camera.main.orthographic = false;
            Camera.main.transform.position = new Vector3(14.5f, 50f, -38.5f);
            Camera.main.transform.rotation = Quaternion.Euler(new Vector3(45.1f, 0, 0));
            return;
        }
        if (!isMainCity)
        {
            Camera.main.fieldOfView = battlefieldOfView;
            Camera.main.orthographic = false;
            Camera.main.transform.position = battleCameraPiosition;
            Camera.main.transform.rotation = Quaternion.Euler(new Vector3(30f, 0, 0));
        }
    }

	#region PVE
	/// <summary>
	/// Resolved through getSystem from the "Systems" object. It stays null while that object or the
	/// component is missing and is retried on the next access.
	/// </summary>
	private static BattleMgr battleMgr = null;
	public static BattleMgr BattleMgr
	{
		get
		{
            return getSystem(ref battleMgr);
		}
	}

	/// <summary>
	/// On first access, if "Systems" exists, a new OneVsOneLocal is added to it, and
	/// "UiEffectCamera" is found, stored as UIEffectCamera and hidden. Without "Systems" it returns
	/// null and tries again next time; later accesses return the same component without adding
	/// another.
	/// </summary>
	private static OneVsOneLocal oneVsOneLocal = null;
	public static OneVsOneLocal OneVsOneLocal
	{
		get
		{
			if(oneVsOneLocal == null){
				if(GetRoot() != null){
					oneVsOneLocal = GetRoot().AddComponent<OneVsOneLocal>();
					UIEffectCamera = GameObject.Find("UiEffectCamera").GetComponent<Camera>();
					ShowUIEffectCamera(false);
				}
				return oneVsOneLocal;
			}
			return oneVsOneLocal;
		}
	}

	public static bool notSkipSoloReport = true;
	public static bool needRefreshModule = false;

    /// <summary>
    /// Shared by ChangeCamera and SetBattleCamera, so changing them alters the pose both apply.
    /// </summary>
    public static float battlefieldOfView = 10.03f;
    public static Vector3 battleCameraPiosition = new Vector3(15f, 32.50971f, -44.34703f);

	/// <summary>
	/// Sets only field of view and position; rotation and projection mode stay as they are, unlike
	/// ChangeCamera's battle branch.
	/// </summary>
	public static void SetBattleCamera()
	{
		Camera.main.fieldOfView = battlefieldOfView;
		Camera.main.transform.position = battleCameraPiosition;
	}
	#endregion

    /// <summary>
    /// Height used to flip between logic y and Unity z as z = zoneheight - y; with 20, logic y 5
    /// maps to z 15 and back.
    /// </summary>
    public static int zoneheight = 20;
    /// <summary>
    /// Fills sys from the "Systems" object on the first successful lookup. A null result is not
    /// cached, so later calls retry.
    /// </summary>
    private static T getSystem<T>(ref T sys)	where T : MonoBehaviour{
		if( sys == null ){
			GameObject root = GetRoot();
			if( root == null ) return null;
			sys = root.GetComponent<T>();
		}
        return sys;
	}
	private static GameObject _root = null;
	/// <summary>
	/// Caches the object named "Systems"; GameObject.Find only returns active objects.
	/// </summary>
	private static GameObject GetRoot(){
		if( _root != null ) return _root;
		_root = GameObject.Find("Systems");
		return _root;
	}

	private static GameObject spellEffectRoot;
	/// <summary>
	/// Created lazily and recreated if destroyed. It is not in RootDic, so clearBattle and
	/// clearRoot do not touch it.
	/// </summary>
	public static GameObject SpellEffectRoot
	{
		get
		{
			if( spellEffectRoot != null )
			{
				return spellEffectRoot;
			}

			spellEffectRoot = new GameObject("spellEffect");
			return spellEffectRoot;
		}
	}
 
	public static float sceneWidth{
		get{
			float r = 16.03996f;
			return r;
		}
	}


	/// <summary>
	/// Cell (3, 5) with zoneheight 20 becomes (3, 0, 15); the Unity y is always 0.
	/// </summary>
	public static Vector3 GetU3DPosByUnitCell (float x, float y)
	{
		Vector3 v = Vector3.zero;
		v.x = x; 
		v.y = 0;
		v.z = zoneheight -y;
		return v;
	}

	public static Vector3 GetU3DPosByUnitCell (CommonAI.RTS.Vector2 cell)
	{
		Vector3 v = Vector3.zero;
		v.x = cell.x;
		v.y = 0;
		v.z = zoneheight - cell.y;
		return v;
	}

	/// <summary>
	/// Inverse of GetU3DPosByUnitCell. The Unity y is dropped, so (3, 7, 15) maps back to (3, 5).
	/// </summary>
	public static CommonAI.RTS.Vector2 GetUnitPosByU3DPos (Vector3 V3Pos)
	{ 
		CommonAI.RTS.Vector2 pos = new CommonAI.RTS.Vector2();
		pos.x = V3Pos.x;  
		pos.y = zoneheight - V3Pos.z;
		return pos;
	}

	#region Position
	/// <summary>
	/// Projects through the NGUI camera, so targetObject is expected to be a UI object.
	/// </summary>
	public static Vector3 GetNGUIScreen(GameObject targetObject)
	{
		return UICamera.GetComponent<Camera>().WorldToScreenPoint(targetObject.transform.position);
	}

	private static UIRoot uiRoot = null;
	public static UIRoot UIRoot
	{
		get
		{
			if(uiRoot == null)
			{
				uiRoot = GameObject.Find("UI Root").GetComponent<UIRoot>();
			}
			
			return uiRoot;
		}
	}

	/// <summary>
	/// For a world point seen by the main camera: projects it to the screen, then converts it to
	/// NGUI coordinates.
	/// </summary>
	public static Vector3 GetNGUIPosition(Vector3 position)
	{
		return GetNGUIPositionScale(Camera.main.WorldToScreenPoint(position));
	}

	public static Vector3 GetNGUIPosition(GameObject targetObject)
	{
		return GetNGUIPositionScale(GetNGUIScreen(targetObject));
	}

	/// <summary>
	/// Moves the origin to the screen centre and scales by pixelSizeAdjustment; z passes through
	/// unchanged. On a 1280x720 screen, point (740, 460) with adjustment 1.5 gives (150, 100) * 1.5
	/// = (225, 150). Screen.width / 2 is integer division, so an odd width of 1281 centres on 640.
	/// </summary>
	public static Vector3 GetNGUIPositionScale(Vector3 screenPos)
	{
		screenPos.x = (screenPos.x - Screen.width / 2) * UIRoot.pixelSizeAdjustment;
		screenPos.y = (screenPos.y - Screen.height / 2) * UIRoot.pixelSizeAdjustment;
		return screenPos;
	}

	/// <summary>
	/// Only scales by pixelSizeAdjustment without centring, so it suits offsets rather than
	/// absolute positions.
	/// </summary>
	public static Vector3 GetScrFromNGUIScale(Vector3 posOffset)
	{
		return posOffset * UIRoot.pixelSizeAdjustment;
	}

	/// <summary>
	/// y is measured from the top of the screen and flipped to Unity's bottom-left origin (720 -
	/// 100 = 620 on a 720-pixel screen); z is the depth in front of the main camera.
	/// </summary>
	public static Vector3 GetWorldPosition(float x ,float y ,float z)
	{
		Vector3 v = new Vector3(x,Screen.height  - y ,  z);
		v = Camera.main.ScreenToWorldPoint(v);
		return v;
	}
	
	/// <summary>
	/// Takes the UI object's screen point from the NGUI camera, replaces its depth with z and
	/// unprojects it through the main camera, giving the world point behind that UI element at
	/// distance z.
	/// </summary>
	public static Vector3 GetWorldPositionFromNGUI(GameObject targetObject,float z)
	{ 
		Vector3 v = UICamera.GetComponent<Camera>().WorldToScreenPoint(targetObject.transform.position);
		v.z = z;
		return Camera.main.ScreenToWorldPoint(v);
	}

	public static Vector3 GetScrenPos(GameObject targetObject)
	{ 
		return UICamera.GetComponent<Camera>().WorldToScreenPoint(targetObject.transform.position);
	}

	public static Vector3 GetScrenPos(Vector3 pos)
	{ 
		return UICamera.GetComponent<Camera>().WorldToScreenPoint(pos);
	}
	#endregion position ---------------

	#region setTexture
	/// <summary>
	/// Renders text into an image buffer, then binds it to texture. With a mask, a new Material
	/// using the mask shader is created on each call and the texture slot is cleared so the
	/// material drives rendering; without one, the texture is set directly and sized pixel-perfect.
	/// uvRect takes the top-left MaxU by MaxV part of the buffer, so MaxU 0.5 and MaxV 0.25 give
	/// Rect(0, 0.75, 0.5, 0.25).
	/// </summary>
	public static void SetNGUITextureForString(UITexture texture, string text,float size,uint fontcolor,uint borderColor)
	{
		UnityTextLayer textlayer = new UnityTextLayer(text, CommonUI.Display.FontStyle.ItalicStrokeBlack, size);
		textlayer.FontColor  = fontcolor;
        textlayer.BorderColor = borderColor;
		CommonUI.Display.Image image = textlayer.GetBuffer();

		if(texture == null || image == null) {
			Debuger.LogWarning("SetNGUITextureForString  UITexture or Image is null");
			return;
		}
		UnityImage image_ = image as UnityImage;
		if(image_.TextureMask != null) {
			Material mat = new Material(Shader.Find("iPhone/MFUI_ImageMask"));
			mat.mainTextureScale = new UnityEngine.Vector2(1,1);
			mat.color = Color.white;
			mat.mainTexture = image_.Texture;
			mat.SetTexture("_MaskTex",image_.TextureMask);
			mat.SetPass(0);
			texture.mainTexture = null;
			texture.material = mat;
            texture.uvRect = new Rect(0, 1.0f - image_.MaxV, image_.MaxU, image_.MaxV);
		}
		else {
            texture.mainTexture = image_.Texture;
            texture.uvRect = new Rect(0, 1.0f - image_.MaxV, image_.MaxU, image_.MaxV);
			texture.MakePixelPerfect();
		}
	}

	/// <summary>
	/// Same binding as SetNGUITextureForString, but for a ready image and a chosen mask shader. A
	/// null image clears both material and texture. The unmasked path also clears the material so
	/// an earlier mask material does not remain, and no pixel-perfect sizing is done.
	/// </summary>
	public static void SetNGUITexture(UITexture texture,CommonUI.Display.Image image,string shaderName = "iPhone/MFUI_ImageMask")
	{
		if(texture == null) {
			Debuger.LogWarning("SetNGUITexture  UITexture is null");
			return;
		}

		if(image == null) {
			texture.material = null;
			texture.mainTexture = null;
			Debuger.LogWarning("SetNGUITexture Image is null");
			return;
		}

		UnityImage image_ = image as UnityImage;
		if(image_.TextureMask != null) {
			Material mat = new Material(Shader.Find(shaderName));
			mat.mainTextureScale = new UnityEngine.Vector2(1,1);
			mat.color = Color.white;
			mat.mainTexture = image_.Texture;
			mat.SetTexture("_MaskTex",image_.TextureMask);
			mat.SetPass(0);
			texture.mainTexture = null;
			texture.material = mat;
			texture.uvRect = new Rect(0, 1.0f-image_.MaxV, image_.MaxU, image_.MaxV);
		}
		else {
			texture.material = null;
			texture.mainTexture = image_.Texture;
			texture.uvRect = new Rect(0, 1.0f-image_.MaxV, image_.MaxU, image_.MaxV);
		}
	}

	/// <summary>
	/// Replaces the main texture on the target's renderer material; reading Renderer.material gives
	/// that renderer its own material instance.
	/// </summary>
	public static void SetMainTexture(Transform target,CommonUI.Display.Image image)
	{
		if(target == null || target.GetComponent<Renderer>() == null || image == null) {
			Debuger.LogError("SetNGUITexture target is null, target.renderer is null or Image is null .");
			return;
		}
		
		UnityImage image_ = image as UnityImage;
	
		target.GetComponent<Renderer>().material.mainTexture = image_.Texture;
	}

	/// <summary>
	/// Performs the same assignment as SetMainTexture.
	/// </summary>
	public static void SetMainMaterial(Transform target,CommonUI.Display.Image image)
	{
		if(target == null || target.GetComponent<Renderer>() == null || image == null) {
			Debuger.LogError("SetNGUITexture target is null, target.renderer is null or Image is null .");
			return;
		}
		
		UnityImage image_ = image as UnityImage;
		
		target.GetComponent<Renderer>().material.mainTexture = image_.Texture;
	}
	#endregion

    public static int LoadingCount = 0;
    /// <summary>
    /// Each call marks one pending load as done: LoadingCount is decremented and, on reaching zero,
    /// the all-units-loaded signal fires. Calls while the count is already 0 do nothing, so
    /// LoadingCount must be set to the number of loads before any of them finish.
    /// </summary>
    public static void isLoadedAll()
    {
        if (BattleMgr.isShowLog)
        {
            Debuger.Log("LoadingCount=" + LoadingCount);
        }
        if (LoadingCount > 0)
        {
            LoadingCount--;
            if (LoadingCount == 0)
            {
                SignalSlot.ExcLoadAllUnitFinishEvent();
            }
        }
    }

    public static void EnableBlur(bool enable = true)
    {
		// Requires a BlurBackground component on the main camera.
		Camera.main.GetComponent<BlurBackground>().enabled = enable;
    }


	/// <summary>
	/// 获得NGUI屏幕FOV.currentFOV-is main camera fov
	/// </summary>
	public static float getCameraFOV(float currentFOV)
	{
		UIRoot uiRoot = UIRoot;
		// Scales the given FOV by manualHeight / 616; a manualHeight of 924 gives 1.5, turning 10
		// into 15.
		float scale = Convert.ToSingle(uiRoot.manualHeight/616.0f);
		return (currentFOV * scale);
	}

	/// <summary>
	/// 世界系 劵商店乘马车 坐标转换为界面UIStage空间屏幕坐标
	/// </summary>
	public static UnityEngine.Vector2 WorldBuildingMenuToScreenPoint(string nameKey)
	{
		// Converts the building menu's centred, y-up position to a top-left origin. With
		// SCREEN_WIDTH 960, SCREEN_HEIGHT 640 and position (100, 50), it returns (580, 270); an
		// unknown nameKey yields the screen centre.
		StateMainMenu stateMainMenu = ScreenViewMgr.instance.GetComponentInChildren<StateMainMenu>();
		BuildingMenu buildingMenu = stateMainMenu.GetBuildingMenu(nameKey);
		if(buildingMenu != null)
		{
			return new UnityEngine.Vector2(UIStage.SCREEN_WIDTH/ 2 + buildingMenu.ScreenPosition().x, UIStage.SCREEN_HEIGHT / 2 - buildingMenu.ScreenPosition().y) ;
		}
		return new UnityEngine.Vector2(UIStage.SCREEN_WIDTH / 2, UIStage.SCREEN_HEIGHT / 2);
	}

	/// <summary>
	/// 展示新手动画
	/// </summary>
	public static void showGuide(string nameKey)
	{
		// Asks the main menu state to move to the building for nameKey; ScreenViewMgr.instance
		// must have a StateMainMenu child.
		StateMainMenu stateMainMenu = ScreenViewMgr.instance.GetComponentInChildren<StateMainMenu>();
		stateMainMenu.MoveTo(nameKey) ;
	}

	/// <summary>
	/// Returns the transform of the building menu for nameKey, or null when the main menu has none.
	/// </summary>
	public static Transform GetWorldBuildingMenu(string nameKey)
	{
		StateMainMenu stateMainMenu = ScreenViewMgr.instance.GetComponentInChildren<StateMainMenu>();
		BuildingMenu buildingMenu = stateMainMenu.GetBuildingMenu(nameKey);
		if(buildingMenu != null)
		{
			return buildingMenu.transform;
		}
		return null;
	}


	public static void showGuideTouchEffect(string nameKey)
	{
	}

	public static void showGuildCopyInfo(string checkInfoID, string checkInfoName, string checkInfoTiltePng, 
	                                     string checkInfoFortPng,string checkInfoDiff, string copyInfoFightTime, 
	                                     string copyInfoGoldRate,string copyInfoGoldMax, string copyInfoLimitTime,
	                                     string copyInfoStageNum, string copyInfoProgress,string copyInfoFirst,
	                                     string copyInfoSecond, string copyInfoRoleName,string copyInfoicon,
	                                     string copyInfoVip,string addType)
	{
		// The arguments are forwarded in the same order to the constructor, and the info view is
		// then shown.
		MFUIGuildCopyInfo guildCopyInfo = new MFUIGuildCopyInfo(checkInfoID, checkInfoName, checkInfoTiltePng, checkInfoFortPng,
		                                                        checkInfoDiff, copyInfoFightTime, copyInfoGoldRate, copyInfoGoldMax, copyInfoLimitTime,
		                                                        copyInfoStageNum, copyInfoProgress, copyInfoFirst, copyInfoSecond, copyInfoRoleName,
		                                                        copyInfoicon, copyInfoVip, addType);
		guildCopyInfo.Show();
	}

	#region LightMap
	/// <summary>
	/// True while a main-city lightmap set is stored.
	/// </summary>
	public static bool isHasManCityLightMap{ 
		get { 
			return !(mainCityightMapDataSet == null);
		}
	}

	/// <summary>
	/// A non-null argument replaces the stored set. The stored set, possibly null, is then passed
	/// to SetLightMap, so a call with no argument reapplies the last set.
	/// </summary>
	public static void SetMainCityLightMap(LightmapData[] lmDataSet = null) {
		if(lmDataSet != null) {
			mainCityightMapDataSet = lmDataSet;
		}
		SetLightMap(mainCityightMapDataSet);
	}

	/// <summary>
	/// Passes the stored set to ClearLightMap and then forgets it, so isHasManCityLightMap becomes
	/// false.
	/// </summary>
	public static void ClearMainCityLightMap() {
		ClearLightMap(mainCityightMapDataSet);
		mainCityightMapDataSet = null;
	}

	public static bool isHasSoloLightMap{ 
		get { 
			return !(soloLightMapDataSet == null);
		}
	}

	/// <summary>
	/// Like SetMainCityLightMap, except SetLightMap is called only when a set is stored.
	/// </summary>
	public static void SetSoloCityLightMap(LightmapData[] lmDataSet = null) {
		if(lmDataSet != null) {
			soloLightMapDataSet = lmDataSet;
		}
		if(soloLightMapDataSet != null) {
			SetLightMap(soloLightMapDataSet);
		}
	}
	
	public static void ClearSoloCityLightMap() {
		ClearLightMap(soloLightMapDataSet);
		soloLightMapDataSet = null;
	}

	#region LightMap
	public static void SetLightMap(LightmapData[] lmDataSet) {
	}

	public static void ClearLightMap(LightmapData[] lmDataSet) {
		if(lmDataSet != null) {
			if(lmDataSet == LightmapSettings.lightmaps) {
			}
		}
	}
	#endregion LightMap
	private static LightmapData[] mainCityightMapDataSet = null;
	private static LightmapData[] soloLightMapDataSet = null;
	#endregion LightMap

    public static event Action<bool,bool> BattlePauseEvent;
    /// <summary>
    /// Raises BattlePauseEvent and logs any exception instead of throwing it. A multicast delegate
    /// stops at the first handler that throws, so later handlers do not run for that call.
    /// </summary>
    public static void ExcBattlePauseEvent(bool isPause, bool isPauseFrame = false)
    {
        try
        {
            if (BattlePauseEvent != null)
            {
                BattlePauseEvent(isPause, isPauseFrame);
            }
        }
        catch (Exception ex)
        {
            Debuger.LogError(ex);
        }
    }
}
