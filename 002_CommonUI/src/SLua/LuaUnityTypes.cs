/*
 * Registers a set of Unity engine types with a Lua state through LuaTypeRegistration.reg, so that
 * Lua scripts can see them by name. Each class wraps one full type name, namespace included, in a
 * static reg that takes the Lua state pointer and forwards it unchanged. None of the classes keeps
 * any state. The calls are independent of one another, so a caller that binds the whole set
 * invokes each reg with the same state pointer. The Unity types named here include classes with
 * instances, value types, enums and classes used only through static members.
 */
using System;

// Plain registrations for the types that BindUnity registers and no generated wrapper covers:
// each is the type table and metatable with its parent (see LuaTypeRegistration).

public class Lua_UnityEngine_YieldInstruction
{
    /// <summary>
    /// In Unity, WaitForFixedUpdate and WaitForEndOfFrame below derive from YieldInstruction, so
    /// this is the parent of those two.
    /// </summary>
    public static void reg(IntPtr l) { LuaTypeRegistration.reg(l, "UnityEngine.YieldInstruction"); }
}

/// <summary>
/// Application, SystemInfo, Screen, Input, Time, Debug, PlayerPrefs, Random and Resources are used
/// in Unity through static members, so scripts reach them through the type table rather than
/// through instances.
/// </summary>
public class Lua_UnityEngine_Application
{
    public static void reg(IntPtr l) { LuaTypeRegistration.reg(l, "UnityEngine.Application"); }
}

public class Lua_UnityEngine_SystemInfo
{
    public static void reg(IntPtr l) { LuaTypeRegistration.reg(l, "UnityEngine.SystemInfo"); }
}

public class Lua_UnityEngine_WaitForFixedUpdate
{
    public static void reg(IntPtr l) { LuaTypeRegistration.reg(l, "UnityEngine.WaitForFixedUpdate"); }
}

public class Lua_UnityEngine_WaitForEndOfFrame
{
    public static void reg(IntPtr l) { LuaTypeRegistration.reg(l, "UnityEngine.WaitForEndOfFrame"); }
}

/// <summary>
/// Object heads Unity's engine object chain. Component and GameObject derive from it, Behaviour
/// derives from Component, and Camera, Projector, Animation and MonoBehaviour derive from
/// Behaviour.
/// </summary>
public class Lua_UnityEngine_Object
{
    public static void reg(IntPtr l) { LuaTypeRegistration.reg(l, "UnityEngine.Object"); }
}

public class Lua_UnityEngine_Component
{
    public static void reg(IntPtr l) { LuaTypeRegistration.reg(l, "UnityEngine.Component"); }
}

public class Lua_UnityEngine_Behaviour
{
    public static void reg(IntPtr l) { LuaTypeRegistration.reg(l, "UnityEngine.Behaviour"); }
}

public class Lua_UnityEngine_Camera
{
    public static void reg(IntPtr l) { LuaTypeRegistration.reg(l, "UnityEngine.Camera"); }
}

public class Lua_UnityEngine_Debug
{
    public static void reg(IntPtr l) { LuaTypeRegistration.reg(l, "UnityEngine.Debug"); }
}

public class Lua_UnityEngine_GameObject
{
    public static void reg(IntPtr l) { LuaTypeRegistration.reg(l, "UnityEngine.GameObject"); }
}

/// <summary>
/// In Unity, SkinnedMeshRenderer derives from Renderer, and Renderer derives from Component.
/// </summary>
public class Lua_UnityEngine_Renderer
{
    public static void reg(IntPtr l) { LuaTypeRegistration.reg(l, "UnityEngine.Renderer"); }
}

public class Lua_UnityEngine_SkinnedMeshRenderer
{
    public static void reg(IntPtr l) { LuaTypeRegistration.reg(l, "UnityEngine.SkinnedMeshRenderer"); }
}

public class Lua_UnityEngine_Projector
{
    public static void reg(IntPtr l) { LuaTypeRegistration.reg(l, "UnityEngine.Projector"); }
}

public class Lua_UnityEngine_Screen
{
    public static void reg(IntPtr l) { LuaTypeRegistration.reg(l, "UnityEngine.Screen"); }
}

public class Lua_UnityEngine_Input
{
    public static void reg(IntPtr l) { LuaTypeRegistration.reg(l, "UnityEngine.Input"); }
}

/// <summary>
/// Vector2, Vector3, Vector4, Quaternion, Mathf, Color, Color32, Plane, Ray, Ray2D, Rect and
/// RaycastHit are structs in Unity, not engine objects.
/// </summary>
public class Lua_UnityEngine_Vector3
{
    public static void reg(IntPtr l) { LuaTypeRegistration.reg(l, "UnityEngine.Vector3"); }
}

public class Lua_UnityEngine_Quaternion
{
    public static void reg(IntPtr l) { LuaTypeRegistration.reg(l, "UnityEngine.Quaternion"); }
}

public class Lua_UnityEngine_Mathf
{
    public static void reg(IntPtr l) { LuaTypeRegistration.reg(l, "UnityEngine.Mathf"); }
}

public class Lua_UnityEngine_MonoBehaviour
{
    public static void reg(IntPtr l) { LuaTypeRegistration.reg(l, "UnityEngine.MonoBehaviour"); }
}

public class Lua_UnityEngine_PlayerPrefs
{
    public static void reg(IntPtr l) { LuaTypeRegistration.reg(l, "UnityEngine.PlayerPrefs"); }
}

public class Lua_UnityEngine_Random
{
    public static void reg(IntPtr l) { LuaTypeRegistration.reg(l, "UnityEngine.Random"); }
}

public class Lua_UnityEngine_Resources
{
    public static void reg(IntPtr l) { LuaTypeRegistration.reg(l, "UnityEngine.Resources"); }
}

public class Lua_UnityEngine_Time
{
    public static void reg(IntPtr l) { LuaTypeRegistration.reg(l, "UnityEngine.Time"); }
}

public class Lua_UnityEngine_WWW
{
    public static void reg(IntPtr l) { LuaTypeRegistration.reg(l, "UnityEngine.WWW"); }
}

public class Lua_UnityEngine_WWWForm
{
    public static void reg(IntPtr l) { LuaTypeRegistration.reg(l, "UnityEngine.WWWForm"); }
}

/// <summary>
/// In Unity, Transform derives from Component, and RectTransform, registered next, derives from
/// Transform.
/// </summary>
public class Lua_UnityEngine_Transform
{
    public static void reg(IntPtr l) { LuaTypeRegistration.reg(l, "UnityEngine.Transform"); }
}

public class Lua_UnityEngine_RectTransform
{
    public static void reg(IntPtr l) { LuaTypeRegistration.reg(l, "UnityEngine.RectTransform"); }
}

public class Lua_UnityEngine_RaycastHit
{
    public static void reg(IntPtr l) { LuaTypeRegistration.reg(l, "UnityEngine.RaycastHit"); }
}

public class Lua_UnityEngine_AudioSource
{
    public static void reg(IntPtr l) { LuaTypeRegistration.reg(l, "UnityEngine.AudioSource"); }
}

/// <summary>
/// QueueMode, AnimationPlayMode, RuntimePlatform and ColorSpace are enums in Unity; QueueMode and
/// AnimationPlayMode are arguments of Animation's play calls.
/// </summary>
public class Lua_UnityEngine_QueueMode
{
    public static void reg(IntPtr l) { LuaTypeRegistration.reg(l, "UnityEngine.QueueMode"); }
}

public class Lua_UnityEngine_AnimationPlayMode
{
    public static void reg(IntPtr l) { LuaTypeRegistration.reg(l, "UnityEngine.AnimationPlayMode"); }
}

public class Lua_UnityEngine_Animation
{
    public static void reg(IntPtr l) { LuaTypeRegistration.reg(l, "UnityEngine.Animation"); }
}

public class Lua_UnityEngine_RuntimePlatform
{
    public static void reg(IntPtr l) { LuaTypeRegistration.reg(l, "UnityEngine.RuntimePlatform"); }
}

public class Lua_UnityEngine_Color
{
    public static void reg(IntPtr l) { LuaTypeRegistration.reg(l, "UnityEngine.Color"); }
}

public class Lua_UnityEngine_Color32
{
    public static void reg(IntPtr l) { LuaTypeRegistration.reg(l, "UnityEngine.Color32"); }
}

public class Lua_UnityEngine_ColorSpace
{
    public static void reg(IntPtr l) { LuaTypeRegistration.reg(l, "UnityEngine.ColorSpace"); }
}

public class Lua_UnityEngine_Plane
{
    public static void reg(IntPtr l) { LuaTypeRegistration.reg(l, "UnityEngine.Plane"); }
}

/// <summary>
/// Ray2D is the 2D counterpart of Ray, with a Vector2 origin and direction.
/// </summary>
public class Lua_UnityEngine_Ray
{
    public static void reg(IntPtr l) { LuaTypeRegistration.reg(l, "UnityEngine.Ray"); }
}

public class Lua_UnityEngine_Ray2D
{
    public static void reg(IntPtr l) { LuaTypeRegistration.reg(l, "UnityEngine.Ray2D"); }
}

public class Lua_UnityEngine_Rect
{
    public static void reg(IntPtr l) { LuaTypeRegistration.reg(l, "UnityEngine.Rect"); }
}

public class Lua_UnityEngine_Vector2
{
    public static void reg(IntPtr l) { LuaTypeRegistration.reg(l, "UnityEngine.Vector2"); }
}

public class Lua_UnityEngine_Vector4
{
    public static void reg(IntPtr l) { LuaTypeRegistration.reg(l, "UnityEngine.Vector4"); }
}
