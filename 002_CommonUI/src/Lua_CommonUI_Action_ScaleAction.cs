/*
 * Makes ScaleAction usable from Lua scripts through SLua. Each static callback takes the Lua state
 * and reads the target object and its arguments from the Lua stack. It then calls the matching
 * ScaleAction member and pushes any result back. reg first opens the type table, then adds every
 * callback to it, and finally builds the metatable with ActionBase as the parent type. Every
 * callback catches C# exceptions and reports them as Lua errors, so they do not cross into the
 * native Lua runtime.
 */
using CommonUI.Action;
using LuaInterface;
using SLua;
using System;
using UnityEngine;
using UnityEngine.UI;
public class Lua_CommonUI_Action_ScaleAction : LuaObject {
	public Lua_CommonUI_Action_ScaleAction() {
	}

	/// <summary>
	/// Lua calls this when it uses the type as a constructor. It pushes one new ScaleAction and
	/// returns 1, so Lua receives exactly that value.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int constructor(IntPtr l) {
		try {
			ScaleAction o=new ScaleAction();
			pushValue(l,o);
			return 1;
		}
		catch(Exception e) {
			// e.ToString() carries the exception type, message and stack trace, so the Lua error
			// shows where the C# side failed.
			LuaDLL.luaL_error(l,e.ToString());
			return 0;
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int onUpdate(IntPtr l) {
		try {
			// In a method-style call such as action:onUpdate(comp, dt), stack slot 1 holds the
			// receiver, so the real arguments start at slot 2.
			ScaleAction self=(ScaleAction)checkSelf(l);
			IActionCompment a1;
			// For action:onUpdate(comp, 0.5), comp is read from slot 2 as an IActionCompment and
			// 0.5 from slot 3 as a float. A value that cannot be converted fails the call with a
			// Lua error.
			checkType<IActionCompment>(l,2,out a1);
			System.Single a2;
			checkType(l,3,out a2);
			self.onUpdate(a1,a2);
			// Returning 0 tells Lua that the call yields no values.
			return 0;
		}
		catch(Exception e) {
			LuaDLL.luaL_error(l,e.ToString());
			return 0;
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int onStart(IntPtr l) {
		try {
			ScaleAction self=(ScaleAction)checkSelf(l);
			IActionCompment a1;
			checkType<IActionCompment>(l,2,out a1);
			self.onStart(a1);
			return 0;
		}
		catch(Exception e) {
			LuaDLL.luaL_error(l,e.ToString());
			return 0;
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int IsEnd(IntPtr l) {
		try {
			ScaleAction self=(ScaleAction)checkSelf(l);
			System.Boolean v=self.IsEnd();
			pushValue(l,v);
			// One boolean is pushed, so the Lua caller gets a single true or false.
			return 1;
		}
		catch(Exception e) {
			LuaDLL.luaL_error(l,e.ToString());
			return 0;
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int GetActionType(IntPtr l) {
		try {
			ScaleAction self=(ScaleAction)checkSelf(l);
			System.String v=self.GetActionType();
			pushValue(l,v);
			return 1;
		}
		catch(Exception e) {
			LuaDLL.luaL_error(l,e.ToString());
			return 0;
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int get_ACTIONTYPE(IntPtr l) {
		try {
			// ACTIONTYPE belongs to the type, not an instance, so no receiver is read from the
			// stack.
			pushValue(l,ScaleAction.ACTIONTYPE);
			return 1;
		}
		catch(Exception e) {
			LuaDLL.luaL_error(l,e.ToString());
			return 0;
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int get_TransitionsType(IntPtr l) {
		try {
			ScaleAction self=(ScaleAction)checkSelf(l);
			pushValue(l,self.TransitionsType);
			return 1;
		}
		catch(Exception e) {
			LuaDLL.luaL_error(l,e.ToString());
			return 0;
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int set_TransitionsType(IntPtr l) {
		try {
			ScaleAction self=(ScaleAction)checkSelf(l);
			System.Int32 v;
			// TransitionsType is an Int32 on the C# side, so the Lua number is read as an int and
			// not as a float.
			checkType(l,2,out v);
			self.TransitionsType=v;
			return 0;
		}
		catch(Exception e) {
			LuaDLL.luaL_error(l,e.ToString());
			return 0;
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int get_ScaleX(IntPtr l) {
		try {
			ScaleAction self=(ScaleAction)checkSelf(l);
			pushValue(l,self.ScaleX);
			return 1;
		}
		catch(Exception e) {
			LuaDLL.luaL_error(l,e.ToString());
			return 0;
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int set_ScaleX(IntPtr l) {
		try {
			ScaleAction self=(ScaleAction)checkSelf(l);
			System.Single v;
			// In a property assignment slot 1 is the object and slot 2 is the new value. ScaleY
			// and Duration read their values the same way.
			checkType(l,2,out v);
			self.ScaleX=v;
			return 0;
		}
		catch(Exception e) {
			LuaDLL.luaL_error(l,e.ToString());
			return 0;
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int get_ScaleY(IntPtr l) {
		try {
			ScaleAction self=(ScaleAction)checkSelf(l);
			pushValue(l,self.ScaleY);
			return 1;
		}
		catch(Exception e) {
			LuaDLL.luaL_error(l,e.ToString());
			return 0;
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int set_ScaleY(IntPtr l) {
		try {
			ScaleAction self=(ScaleAction)checkSelf(l);
			System.Single v;
			checkType(l,2,out v);
			self.ScaleY=v;
			return 0;
		}
		catch(Exception e) {
			LuaDLL.luaL_error(l,e.ToString());
			return 0;
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int get_Duration(IntPtr l) {
		try {
			ScaleAction self=(ScaleAction)checkSelf(l);
			pushValue(l,self.Duration);
			return 1;
		}
		catch(Exception e) {
			LuaDLL.luaL_error(l,e.ToString());
			return 0;
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int set_Duration(IntPtr l) {
		try {
			ScaleAction self=(ScaleAction)checkSelf(l);
			System.Single v;
			checkType(l,2,out v);
			self.Duration=v;
			return 0;
		}
		catch(Exception e) {
			LuaDLL.luaL_error(l,e.ToString());
			return 0;
		}
	}

	static public void reg(IntPtr l) {
		// This must come first: the addMember calls fill the table it opens, and
		// createTypeMetatable completes it. Any new member has to be added between them.
		getTypeTable(l,"CommonUI.Action.ScaleAction");
		addMember(l,onUpdate);
		addMember(l,onStart);
		addMember(l,IsEnd);
		addMember(l,GetActionType);
		// A false flag registers a static member, and the null setter makes ACTIONTYPE read-only
		// from Lua.
		addMember(l,"ACTIONTYPE",get_ACTIONTYPE,null,false);
		// A true flag marks an instance property. Because both a getter and a setter are given,
		// Lua can read and assign it on an object.
		addMember(l,"TransitionsType",get_TransitionsType,set_TransitionsType,true);
		addMember(l,"ScaleX",get_ScaleX,set_ScaleX,true);
		addMember(l,"ScaleY",get_ScaleY,set_ScaleY,true);
		addMember(l,"Duration",get_Duration,set_Duration,true);
		// Sets constructor as the way Lua creates instances and names ActionBase as the parent
		// type, so base-class members bound for ActionBase are reachable from a ScaleAction in
		// Lua.
		createTypeMetatable(l,constructor, typeof(ScaleAction),typeof(ActionBase));
	}
}
