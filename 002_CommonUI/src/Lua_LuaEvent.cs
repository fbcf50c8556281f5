/*
 * Lets Lua scripts create LuaEvent objects, fire them, attach and detach callbacks, and combine
 * them with the + and - operators. Each wrapper converts stack values with SLua helpers, calls
 * LuaEvent, and turns any exception into a Lua error.
 */
using System;
using System.Collections.Generic;
using LuaInterface;
using SLua;

public class Lua_LuaEvent : LuaObject {
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int constructor(IntPtr l) {
		try {
			LuaEvent o;
			o=new LuaEvent();
			pushValue(l,o);
			return 1;
		}
		catch(Exception e) {
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int Invoke(IntPtr l) {
		try {
			LuaEvent self=(LuaEvent)checkSelf(l);
			System.Object[] a1;
			// checkParams gathers every argument from index 2 to the top of the stack into one
			// array, so Invoke accepts any number of values.
			checkParams(l,2,out a1);
			self.Invoke(a1);
			return 0;
		}
		catch(Exception e) {
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int Add(IntPtr l) {
		try {
			LuaEvent self=(LuaEvent)checkSelf(l);
			SLua.LuaFunction a1;
			checkType(l,2,out a1);
			// The value Add returns is pushed back to Lua, so scripts can keep it.
			var ret=self.Add(a1);
			pushValue(l,ret);
			return 1;
		}
		catch(Exception e) {
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int Remove(IntPtr l) {
		try {
			LuaEvent self=(LuaEvent)checkSelf(l);
			LuaEvent.DelegateCallback a1;
			// Remove takes a callback converted to a delegate, not a LuaFunction as Add does. The
			// add/remove code from checkDelegate is ignored.
			LuaDelegation.checkDelegate(l,2,out a1);
			self.Remove(a1);
			return 0;
		}
		catch(Exception e) {
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int op_Addition(IntPtr l) {
		try {
			LuaEvent a1;
			// Operator wrappers take no self: both operands sit on the stack, the event at index 1
			// and the callback at index 2.
			checkType(l,1,out a1);
			LuaEvent.DelegateCallback a2;
			LuaDelegation.checkDelegate(l,2,out a2);
			var ret=a1 + a2;
			pushValue(l,ret);
			return 1;
		}
		catch(Exception e) {
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int op_Subtraction(IntPtr l) {
		try {
			LuaEvent a1;
			checkType(l,1,out a1);
			LuaEvent.DelegateCallback a2;
			LuaDelegation.checkDelegate(l,2,out a2);
			var ret=a1 - a2;
			pushValue(l,ret);
			return 1;
		}
		catch(Exception e) {
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}

	static public void reg(IntPtr l) {
		getTypeTable(l,"LuaEvent");
		addMember(l,Invoke);
		addMember(l,Add);
		addMember(l,Remove);
		addMember(l,op_Addition);
		addMember(l,op_Subtraction);
		createTypeMetatable(l,constructor, typeof(LuaEvent));
	}
}
