/*
 * Exposes ScreenView objects to Lua. Each function takes the ScreenView from Lua stack slot 1,
 * converts any further arguments, calls the matching ScreenView member and pushes any result back.
 * The int each function returns is the number of values it left on the Lua stack: 0 for void calls
 * and setters, 1 for getters and needLoad. A C# exception is caught and raised in Lua as an error
 * holding the exception text. reg must run once per Lua state to fill the ScreenView type table
 * and build its metatable.
 */
using System;
using LuaInterface;
using SLua;
using System.Collections.Generic;
using UnityEngine;


public class Lua_ScreenView : LuaObject
{
	/// <summary>
	/// Slot 2 must hold a Lua function, which LuaDelegation wraps as a DelegateLoadProgress before
	/// doLoading receives it.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
static public int doLoading(IntPtr l) {
try
{
ScreenView self=(ScreenView)checkSelf(l);
ScreenView.DelegateLoadProgress a1; LuaDelegation.checkDelegate(l,2,out a1);
self.doLoading(a1);
return 0;
}
catch(System.Exception e)
{
// Sending the failure through luaL_error lets Lua callers catch it with pcall rather than letting
// a C# exception cross the native boundary; the following return only completes the method
// signature.
LuaDLL.luaL_error(l, e.ToString());
return 0;
}
}
[MonoPInvokeCallback(typeof(LuaCSFunction))]
static public int OnEnter(IntPtr l) {
try
{
ScreenView self=(ScreenView)checkSelf(l);
self.OnEnter();
return 0;
}
catch(System.Exception e)
{
LuaDLL.luaL_error(l, e.ToString());
return 0;
}
}
[MonoPInvokeCallback(typeof(LuaCSFunction))]
static public int OnExit(IntPtr l) {
try
{
ScreenView self=(ScreenView)checkSelf(l);
self.OnExit();
return 0;
}
catch(System.Exception e)
{
LuaDLL.luaL_error(l, e.ToString());
return 0;
}
}
/// <summary>
/// Slot 2 is checked as a boolean, so passing anything else surfaces as a Lua error.
/// </summary>
[MonoPInvokeCallback(typeof(LuaCSFunction))]
static public int OnAppPause(IntPtr l) {
try
{
ScreenView self=(ScreenView)checkSelf(l);
System.Boolean a1;
checkType(l,2,out a1);
self.OnAppPause(a1);
return 0;
}
catch(System.Exception e)
{
LuaDLL.luaL_error(l, e.ToString());
return 0;
}
}
[MonoPInvokeCallback(typeof(LuaCSFunction))]
static public int OnDispose(IntPtr l) {
try
{
ScreenView self=(ScreenView)checkSelf(l);
self.OnDispose();
return 0;
}
catch(System.Exception e)
{
LuaDLL.luaL_error(l, e.ToString());
return 0;
}
}
[MonoPInvokeCallback(typeof(LuaCSFunction))]
static public int needLoad(IntPtr l) {
try
{
ScreenView self=(ScreenView)checkSelf(l);
// needLoad is the only bound method here that yields a value, so it pushes the result and returns
// 1.
var ret=self.needLoad();
pushValue(l,ret);
return 1;
}
catch(System.Exception e)
{
LuaDLL.luaL_error(l, e.ToString());
return 0;
}
}
[MonoPInvokeCallback(typeof(LuaCSFunction))]
static public int Enter(IntPtr l) {
try
{
ScreenView self=(ScreenView)checkSelf(l);
self.Enter();
return 0;
}
catch(System.Exception e)
{
LuaDLL.luaL_error(l, e.ToString());
return 0;
}
}
[MonoPInvokeCallback(typeof(LuaCSFunction))]
static public int Exit(IntPtr l) {
try
{
ScreenView self=(ScreenView)checkSelf(l);
self.Exit();
return 0;
}
catch(System.Exception e)
{
LuaDLL.luaL_error(l, e.ToString());
return 0;
}
}
[MonoPInvokeCallback(typeof(LuaCSFunction))]
static public int End(IntPtr l) {
try
{
ScreenView self=(ScreenView)checkSelf(l);
self.End();
return 0;
}
catch(System.Exception e)
{
LuaDLL.luaL_error(l, e.ToString());
return 0;
}
}

	
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int get_mHUDStack(IntPtr l) {
		try {
			ScreenView self=(ScreenView)checkSelf(l);
			pushValue(l,self.mHUDStack);
			return 1;
		}
		catch(Exception e) {
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int set_mHUDStack(IntPtr l) {
		try {
			ScreenView self=(ScreenView)checkSelf(l);
			// The assignment swaps in the whole list from slot 2; this setter gives Lua no way to
			// change single entries.
			System.Collections.Generic.List<MFUIFormBase> v;
			checkType(l,2,out v);
			self.mHUDStack=v;
			return 0;
		}
		catch(Exception e) {
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int get_args(IntPtr l) {
		try {
			ScreenView self=(ScreenView)checkSelf(l);
			pushValue(l,self.args);
			return 1;
		}
		catch(Exception e) {
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int set_args(IntPtr l) {
		try {
			ScreenView self=(ScreenView)checkSelf(l);
			System.Object[] v;
			checkType(l,2,out v);
			self.args=v;
			return 0;
		}
		catch(Exception e) {
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int get_state(IntPtr l) {
		try {
			ScreenView self=(ScreenView)checkSelf(l);
			// The enum reaches Lua as its integer value, so a member whose underlying value is 2
			// reads as 2; set_state uses checkEnum to turn such an integer back into
			// ScreenView.State.
			pushEnum(l,(int)self.state);
			return 1;
		}
		catch(Exception e) {
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int set_state(IntPtr l) {
		try {
			ScreenView self=(ScreenView)checkSelf(l);
			ScreenView.State v;
			checkEnum(l,2,out v);
			self.state=v;
			return 0;
		}
		catch(Exception e) {
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int get_name(IntPtr l) {
		try {
			ScreenView self=(ScreenView)checkSelf(l);
			pushValue(l,self.name);
			return 1;
		}
		catch(Exception e) {
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int get_isRunning(IntPtr l) {
		try {
			ScreenView self=(ScreenView)checkSelf(l);
			pushValue(l,self.isRunning);
			return 1;
		}
		catch(Exception e) {
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	/// <summary>
	/// The true flag registers each property as an instance member; a null setter, as for name and
	/// isRunning, leaves that property with a getter only.
	/// </summary>
	static public void reg(IntPtr l) {
		getTypeTable(l,"ScreenView");
		addMember(l,doLoading);
		addMember(l,OnEnter);
		addMember(l,OnExit);
		addMember(l,OnAppPause);
		addMember(l,OnDispose);
		addMember(l,needLoad);
		addMember(l,Enter);
		addMember(l,Exit);
		addMember(l,End);
		addMember(l,"mHUDStack",get_mHUDStack,set_mHUDStack,true);
		addMember(l,"args",get_args,set_args,true);
		addMember(l,"state",get_state,set_state,true);
		addMember(l,"name",get_name,null,true);
		addMember(l,"isRunning",get_isRunning,null,true);
		// With no constructor passed, Lua cannot create a ScreenView itself; naming MonoBehaviour
		// as the parent lets lookups fall through to members bound for that base type.
		createTypeMetatable(l,null, typeof(ScreenView),typeof(MonoBehaviour));
	}
}
