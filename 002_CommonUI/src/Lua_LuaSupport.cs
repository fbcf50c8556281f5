/*
 * Exposes the static LuaSupport.RunCoroutine to Lua, taking an enumerator and a Lua function from
 * the first two stack slots.
 */
using System;
using System.Collections.Generic;
using LuaInterface;
using SLua;

public class Lua_LuaSupport : LuaObject {
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int RunCoroutine_s(IntPtr l) {
		try {
			System.Collections.IEnumerator a1;
			checkType(l,1,out a1);
			SLua.LuaFunction a2;
			checkType(l,2,out a2);
			LuaSupport.RunCoroutine(a1,a2);
			return 0;
		}
		catch(Exception e) {
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}

	static public void reg(IntPtr l) {
		getTypeTable(l,"LuaSupport");
		addMember(l,RunCoroutine_s);
		// Passing null for the constructor means Lua can only call the static member and cannot
		// create instances.
		createTypeMetatable(l,null, typeof(LuaSupport));
	}
}
