/*
 * Binds ScreenViewLayer to Lua, adding a constructor and stack-style navigation on top of the
 * ScreenView bindings. Instance functions take the layer from slot 1 and their arguments from slot
 * 2 onward. RegViews, UnRegView and GetView are static and have no self, so their first argument
 * sits in slot 1. Calls that accept extra arguments gather every Lua value from slot 3 to the top
 * of the stack into an object array. reg must run once per Lua state, after which Lua treats
 * ScreenViewLayer as a subtype of ScreenView.
 */
using System;
using LuaInterface;
using SLua;
using UnityEngine;


public class Lua_ScreenViewLayer : LuaObject
{
	/// <summary>
	/// Creates a layer with new and pushes it as the single result; reg passes this function so Lua
	/// code can create layers.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int constructor(IntPtr l) {
		try {
			var o=new ScreenViewLayer();
			pushValue(l,o);
			return 1;
		}
		catch(Exception e) {
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
static public int OnAppPause(IntPtr l) {
try
{
ScreenViewLayer self=(ScreenViewLayer)checkSelf(l);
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
static public int NavBack(IntPtr l) {
try
{
ScreenViewLayer self=(ScreenViewLayer)checkSelf(l);
self.NavBack();
return 0;
}
catch(System.Exception e)
{
LuaDLL.luaL_error(l, e.ToString());
return 0;
}
}
[MonoPInvokeCallback(typeof(LuaCSFunction))]
static public int NavTo(IntPtr l) {
try
{
ScreenViewLayer self=(ScreenViewLayer)checkSelf(l);
// The string in slot 2 is the only argument; NavToWithArgs is the variant that also forwards extra
// values.
System.String a1; checkType(l,2,out a1);
self.NavTo(a1);
return 0;
}
catch(System.Exception e)
{
LuaDLL.luaL_error(l, e.ToString());
return 0;
}
}
[MonoPInvokeCallback(typeof(LuaCSFunction))]
static public int NavToWithArgs(IntPtr l) {
try
{
ScreenViewLayer self=(ScreenViewLayer)checkSelf(l);
System.String a1; checkType(l,2,out a1);
// checkParams gathers slots 3 through the top into a2, so layer:NavToWithArgs("home", 1, true)
// from Lua gives a2 two items, 1 and true.
object[] a2; checkParams(l,3,out a2);
self.NavToWithArgs(a1,a2);
return 0;
}
catch(System.Exception e)
{
LuaDLL.luaL_error(l, e.ToString());
return 0;
}
}
[MonoPInvokeCallback(typeof(LuaCSFunction))]
static public int Push(IntPtr l) {
try
{
ScreenViewLayer self=(ScreenViewLayer)checkSelf(l);
System.String a1; checkType(l,2,out a1);
object[] a2; checkParams(l,3,out a2);
self.Push(a1,a2);
return 0;
}
catch(System.Exception e)
{
LuaDLL.luaL_error(l, e.ToString());
return 0;
}
}
[MonoPInvokeCallback(typeof(LuaCSFunction))]
static public int Replace(IntPtr l) {
try
{
ScreenViewLayer self=(ScreenViewLayer)checkSelf(l);
System.String a1; checkType(l,2,out a1);
object[] a2; checkParams(l,3,out a2);
self.Replace(a1,a2);
return 0;
}
catch(System.Exception e)
{
LuaDLL.luaL_error(l, e.ToString());
return 0;
}
}
[MonoPInvokeCallback(typeof(LuaCSFunction))]
static public int ReplaceTop(IntPtr l) {
try
{
ScreenViewLayer self=(ScreenViewLayer)checkSelf(l);
System.String a1; checkType(l,2,out a1);
object[] a2; checkParams(l,3,out a2);
self.ReplaceTop(a1,a2);
return 0;
}
catch(System.Exception e)
{
LuaDLL.luaL_error(l, e.ToString());
return 0;
}
}
[MonoPInvokeCallback(typeof(LuaCSFunction))]
static public int PopSafe(IntPtr l) {
try
{
ScreenViewLayer self=(ScreenViewLayer)checkSelf(l);
// Slot 2 must hold a ScreenView, which is passed on to PopSafe; Pop and PopToRoot below take
// nothing beyond the layer.
ScreenView a1; checkType(l,2,out a1);
self.PopSafe(a1);
return 0;
}
catch(System.Exception e)
{
LuaDLL.luaL_error(l, e.ToString());
return 0;
}
}
[MonoPInvokeCallback(typeof(LuaCSFunction))]
static public int Pop(IntPtr l) {
try
{
ScreenViewLayer self=(ScreenViewLayer)checkSelf(l);
self.Pop();
return 0;
}
catch(System.Exception e)
{
LuaDLL.luaL_error(l, e.ToString());
return 0;
}
}
[MonoPInvokeCallback(typeof(LuaCSFunction))]
static public int PopToRoot(IntPtr l) {
try
{
ScreenViewLayer self=(ScreenViewLayer)checkSelf(l);
self.PopToRoot();
return 0;
}
catch(System.Exception e)
{
LuaDLL.luaL_error(l, e.ToString());
return 0;
}
}
[MonoPInvokeCallback(typeof(LuaCSFunction))]
static public int PopTo(IntPtr l) {
try
{
ScreenViewLayer self=(ScreenViewLayer)checkSelf(l);
// The integer comes from slot 2, and any values from slot 3 onward are forwarded to PopTo, as with
// Push.
System.Int32 a1;
checkType(l,2,out a1);
object[] a2; checkParams(l,3,out a2);
self.PopTo(a1,a2);
return 0;
}
catch(System.Exception e)
{
LuaDLL.luaL_error(l, e.ToString());
return 0;
}
}
[MonoPInvokeCallback(typeof(LuaCSFunction))]
static public int RegViews_s(IntPtr l) {
// There is no checkSelf in this function, so the proxy is read from slot 1 and the result of
// RegViews is pushed back as one value.
try {
	IScreenViewProxy a1;
	checkType(l,1,out a1);
	var ret=ScreenViewLayer.RegViews(a1);
	pushValue(l,ret);
	return 1;
}
catch(Exception e) {
LuaDLL.luaL_error(l, e.ToString());
return 0;
}
}
[MonoPInvokeCallback(typeof(LuaCSFunction))]
static public int UnRegView_s(IntPtr l) {
try {
	System.String a1;
	checkType(l,1,out a1);
	ScreenViewLayer.UnRegView(a1);
	return 0;
}
catch(Exception e) {
LuaDLL.luaL_error(l, e.ToString());
return 0;
}
}
[MonoPInvokeCallback(typeof(LuaCSFunction))]
static public int GetView_s(IntPtr l) {
// The name is read from slot 1 because GetView is static; its result, whatever it is, comes back
// to Lua as a single value.
try {
	System.String a1;
	checkType(l,1,out a1);
	var ret=ScreenViewLayer.GetView(a1);
	pushValue(l,ret);
	return 1;
}
catch(Exception e) {
LuaDLL.luaL_error(l, e.ToString());
return 0;
}
}

	
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int get_fadeSpeed(IntPtr l) {
		try {
			ScreenViewLayer self=(ScreenViewLayer)checkSelf(l);
			pushValue(l,self.fadeSpeed);
			return 1;
		}
		catch(Exception e) {
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int set_fadeSpeed(IntPtr l) {
		try {
			ScreenViewLayer self=(ScreenViewLayer)checkSelf(l);
			System.Single v;
			checkType(l,2,out v);
			self.fadeSpeed=v;
			return 0;
		}
		catch(Exception e) {
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int get_currentState(IntPtr l) {
		try {
			ScreenViewLayer self=(ScreenViewLayer)checkSelf(l);
			// currentState and currentView have only getters bound, so Lua can read them but reg
			// gives them no setter.
			pushValue(l,self.currentState);
			return 1;
		}
		catch(Exception e) {
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int get_currentView(IntPtr l) {
		try {
			ScreenViewLayer self=(ScreenViewLayer)checkSelf(l);
			pushValue(l,self.currentView);
			return 1;
		}
		catch(Exception e) {
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	/// <summary>
	/// Static functions are added with the same addMember call as instance ones; the _s suffix
	/// stays on their function names as written.
	/// </summary>
	static public void reg(IntPtr l) {
		getTypeTable(l,"ScreenViewLayer");
		addMember(l,OnAppPause);
		addMember(l,NavBack);
		addMember(l,NavTo);
		addMember(l,NavToWithArgs);
		addMember(l,Push);
		addMember(l,Replace);
		addMember(l,ReplaceTop);
		addMember(l,PopSafe);
		addMember(l,Pop);
		addMember(l,PopToRoot);
		addMember(l,PopTo);
		addMember(l,RegViews_s);
		addMember(l,UnRegView_s);
		addMember(l,GetView_s);
		addMember(l,"fadeSpeed",get_fadeSpeed,set_fadeSpeed,true);
		addMember(l,"currentState",get_currentState,null,true);
		addMember(l,"currentView",get_currentView,null,true);
		// Passing constructor lets Lua create ScreenViewLayer instances, and naming ScreenView as
		// the parent lets members bound in Lua_ScreenView resolve on layers too.
		createTypeMetatable(l,constructor, typeof(ScreenViewLayer),typeof(ScreenView));
	}
}
