/*
 * Binds MovieTextureCtrl into Lua, where most calls are static: the _s wrappers take no self, so
 * their arguments begin at stack slot 1. Only Destroy and the LoopCount property act on an
 * instance fetched with checkSelf. reg creates the metatable with a null constructor and
 * MonoBehaviour as the parent, so Lua cannot construct the control and must obtain an existing
 * instance.
 */
using System;
using LuaInterface;
using SLua;
public class Lua_MovieTextureCtrl : LuaObject {

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static public int Destroy(IntPtr l) {
		try {
			MovieTextureCtrl self=(MovieTextureCtrl)checkSelf(l);
			self.Destroy();
			return 0;
		}
		catch(Exception e) {
			LuaDLL.luaL_error(l, e.ToString());
		}
		return 0;
	}
	
	/// <summary>
	/// Returns one value, the UnityEngine.Camera that the static Get yields, not a
	/// MovieTextureCtrl.
	/// </summary>
	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static public int Get_s(IntPtr l) {
		try {
			UnityEngine.Camera o;
			o=MovieTextureCtrl.Get();
			pushValue(l,o);
			return 1;
		}
		catch(Exception e) {
			LuaDLL.luaL_error(l, e.ToString());
		}
		return 0;
	}
	
	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static public int SetViewport_s(IntPtr l) {
		try {
			UnityEngine.Rect a1;
			checkType(l,1,out a1);
			MovieTextureCtrl.SetViewport(a1);
			return 0;
		}
		catch(Exception e) {
			LuaDLL.luaL_error(l, e.ToString());
		}
		return 0;
	}
	
	/// <summary>
	/// Reads a string, a boolean and a float from slots 1 to 3 in that order, e.g. Play("intro",
	/// true, 1.5), and forwards them unchanged.
	/// </summary>
	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static public int Play_s(IntPtr l) {
		try {
			System.String a1;
			checkType(l,1,out a1);
			System.Boolean a2;
			checkType(l,2,out a2);
			System.Single a3;
			checkType(l,3,out a3);
			MovieTextureCtrl.Play(a1,a2,a3);
			return 0;
		}
		catch(Exception e) {
			LuaDLL.luaL_error(l, e.ToString());
		}
		return 0;
	}
	
	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static public int Stop_s(IntPtr l) {
		try {
			MovieTextureCtrl.Stop();
			return 0;
		}
		catch(Exception e) {
			LuaDLL.luaL_error(l, e.ToString());
		}
		return 0;
	}
	
	/// <summary>
	/// The function at slot 1 is passed on as a LuaFunction reference, not converted to a C#
	/// delegate.
	/// </summary>
	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static public int SetFinishCallback_s(IntPtr l) {
		try {
			LuaFunction a1;
			checkType(l,1,out a1);
			MovieTextureCtrl.SetFinishCallback(a1);
			return 0;
		}
		catch(Exception e) {
			LuaDLL.luaL_error(l, e.ToString());
		}
		return 0;
	}
	
	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static public int get_LoopCount(IntPtr l) {
		try {
			MovieTextureCtrl self=(MovieTextureCtrl)checkSelf(l);
			pushValue(l,self.LoopCount);
			return 1;
		}
		catch(Exception e) {
			LuaDLL.luaL_error(l, e.ToString());
		}
		return 0;
	}
	
	/// <summary>
	/// Converts the Lua number in slot 2 to Int32 before assigning LoopCount.
	/// </summary>
	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static public int set_LoopCount(IntPtr l) {
		try {
			MovieTextureCtrl self=(MovieTextureCtrl)checkSelf(l);
			System.Int32 v;
			checkType(l,2,out v);
			self.LoopCount=v;
			return 0;
		}
		catch(Exception e) {
			LuaDLL.luaL_error(l, e.ToString());
		}
		return 0;
	}
	static public void reg(IntPtr l) {
		getTypeTable(l,"MovieTextureCtrl");
		addMember(l,Destroy);
		addMember(l,Get_s);
		addMember(l,SetViewport_s);
		addMember(l,Play_s);
		addMember(l,Stop_s);
		addMember(l,SetFinishCallback_s);
		addMember(l,"LoopCount",get_LoopCount,set_LoopCount,true);
		createTypeMetatable(l,null, typeof(MovieTextureCtrl),typeof(UnityEngine.MonoBehaviour));
	}
}
