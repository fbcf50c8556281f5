/*
 * Makes ScaleActionEx usable from Lua in the same way as the ScaleAction binding, under its own
 * table name "CommonUI.Action.ScaleActionEx". Each callback reads the receiver from stack slot 1
 * and its arguments from slot 2 onward. It then calls ScaleActionEx and returns the count of
 * values it pushed. reg gives the metatable ActionBase as its parent, not ScaleAction, so every
 * ScaleAction-style member this type offers in Lua is bound here directly.
 */
using CommonUI.Action;
using LuaInterface;
using SLua;
using System;
using UnityEngine;
using UnityEngine.UI;
public class Lua_CommonUI_Action_ScaleActionEx : LuaObject {
	public Lua_CommonUI_Action_ScaleActionEx() {
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int constructor(IntPtr l) {
		try {
			// Lua gets a fresh ScaleActionEx as the single return value.
			ScaleActionEx o=new ScaleActionEx();
			pushValue(l,o);
			return 1;
		}
		catch(Exception e) {
			// The exception text, including its stack trace, becomes the message of the Lua error.
			LuaDLL.luaL_error(l,e.ToString());
			return 0;
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int onUpdate(IntPtr l) {
		try {
			ScaleActionEx self=(ScaleActionEx)checkSelf(l);
			IActionCompment a1;
			// In ex:onUpdate(comp, 0.25), comp comes from slot 2 and 0.25 from slot 3. Swapping
			// their order in Lua makes the conversion fail and raises a Lua error.
			checkType<IActionCompment>(l,2,out a1);
			System.Single a2;
			checkType(l,3,out a2);
			self.onUpdate(a1,a2);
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
			ScaleActionEx self=(ScaleActionEx)checkSelf(l);
			IActionCompment a1;
			checkType<IActionCompment>(l,2,out a1);
			// onStart takes only the component argument, so slot 3 is never read.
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
			ScaleActionEx self=(ScaleActionEx)checkSelf(l);
			// The result of IsEnd goes back to Lua as one boolean.
			System.Boolean v=self.IsEnd();
			pushValue(l,v);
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
			ScaleActionEx self=(ScaleActionEx)checkSelf(l);
			// The action type string is pushed as the single return value.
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
			// Static read, so no receiver is read from the stack.
			pushValue(l,ScaleActionEx.ACTIONTYPE);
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
			ScaleActionEx self=(ScaleActionEx)checkSelf(l);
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
			ScaleActionEx self=(ScaleActionEx)checkSelf(l);
			System.Int32 v;
			// The new value sits in slot 2 because slot 1 is the object being assigned to. It is
			// read as an Int32 to match the property's type.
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
			ScaleActionEx self=(ScaleActionEx)checkSelf(l);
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
			ScaleActionEx self=(ScaleActionEx)checkSelf(l);
			System.Single v;
			// ScaleX, ScaleY and Duration are floats, so their setters read slot 2 as Single.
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
			ScaleActionEx self=(ScaleActionEx)checkSelf(l);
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
			ScaleActionEx self=(ScaleActionEx)checkSelf(l);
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
			ScaleActionEx self=(ScaleActionEx)checkSelf(l);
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
			ScaleActionEx self=(ScaleActionEx)checkSelf(l);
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
		// Opens this type's table. Every member must be added before createTypeMetatable at the
		// end.
		getTypeTable(l,"CommonUI.Action.ScaleActionEx");
		addMember(l,onUpdate);
		addMember(l,onStart);
		addMember(l,IsEnd);
		addMember(l,GetActionType);
		// A static, read-only member, because the flag is false and there is no setter.
		addMember(l,"ACTIONTYPE",get_ACTIONTYPE,null,false);
		// Instance properties: the flag is true and both accessors are given.
		addMember(l,"TransitionsType",get_TransitionsType,set_TransitionsType,true);
		addMember(l,"ScaleX",get_ScaleX,set_ScaleX,true);
		addMember(l,"ScaleY",get_ScaleY,set_ScaleY,true);
		addMember(l,"Duration",get_Duration,set_Duration,true);
		// ActionBase, not ScaleAction, is the parent here. Members listed above are therefore not
		// inherited through the ScaleAction binding.
		createTypeMetatable(l,constructor, typeof(ScaleActionEx),typeof(ActionBase));
	}
}
