/*
 * Exposes a fixed set of UnityEngine types to Lua by passing one Lua state handle to each type's
 * generated wrapper registration in a single sequence. Bind is static and keeps no state of its
 * own.
 */
using System;

namespace SLua
{
	[LuaBinder(0)]
	public class BindUnity
	{
		public BindUnity () {
		}

		/// <summary>
		/// Each reg call receives the same native Lua state pointer and returns nothing. A failure
		/// inside one reg stops the remaining registrations.
		/// </summary>
		public static void Bind (IntPtr l) {
			// The list places each Unity base type ahead of its subclasses: Object, Component,
			// Behaviour, then Camera and MonoBehaviour; YieldInstruction before the WaitFor types;
			// Transform before RectTransform. New entries should keep that order.
			Lua_UnityEngine_Application.reg(l);
			Lua_UnityEngine_SystemInfo.reg(l);
			Lua_UnityEngine_YieldInstruction.reg(l);
			Lua_UnityEngine_WaitForSeconds.reg(l);
			Lua_UnityEngine_WaitForFixedUpdate.reg(l);
			Lua_UnityEngine_WaitForEndOfFrame.reg(l);
			Lua_UnityEngine_Object.reg(l);
			Lua_UnityEngine_Component.reg(l);
			Lua_UnityEngine_Behaviour.reg(l);
			Lua_UnityEngine_Camera.reg(l);
			Lua_UnityEngine_Debug.reg(l);
			Lua_UnityEngine_GameObject.reg(l);
			Lua_UnityEngine_Renderer.reg(l);
			Lua_UnityEngine_SkinnedMeshRenderer.reg(l);
			Lua_UnityEngine_Projector.reg(l);
			Lua_UnityEngine_Screen.reg(l);
			Lua_UnityEngine_Input.reg(l);
			Lua_UnityEngine_Vector3.reg(l);
			Lua_UnityEngine_Quaternion.reg(l);
			Lua_UnityEngine_Mathf.reg(l);
			Lua_UnityEngine_MonoBehaviour.reg(l);
			Lua_UnityEngine_PlayerPrefs.reg(l);
			Lua_UnityEngine_Random.reg(l);
			Lua_UnityEngine_Resources.reg(l);
			Lua_UnityEngine_Time.reg(l);
			Lua_UnityEngine_WWW.reg(l);
			Lua_UnityEngine_WWWForm.reg(l);
			Lua_UnityEngine_Transform.reg(l);
			Lua_UnityEngine_RectTransform.reg(l);
			Lua_UnityEngine_RaycastHit.reg(l);
			Lua_UnityEngine_AudioSource.reg(l);
			Lua_UnityEngine_QueueMode.reg(l);
			Lua_UnityEngine_AnimationPlayMode.reg(l);
			Lua_UnityEngine_Animation.reg(l);
			Lua_UnityEngine_RuntimePlatform.reg(l);
			Lua_UnityEngine_Color.reg(l);
			Lua_UnityEngine_Color32.reg(l);
			Lua_UnityEngine_ColorSpace.reg(l);
			Lua_UnityEngine_Plane.reg(l);
			Lua_UnityEngine_Ray.reg(l);
			Lua_UnityEngine_Ray2D.reg(l);
			Lua_UnityEngine_Rect.reg(l);
			Lua_UnityEngine_Vector2.reg(l);
			Lua_UnityEngine_Vector4.reg(l);
		}
	}
}
