/*
 * Exposes LoginUI's OnServerSelected to Lua, reading the LoginUI from argument 1 and the
 * ServerInfo from argument 2, and turns any exception into a Lua error.
 */
using System;
using LuaInterface;
using SLua;

/// <summary>
/// Lua binding for LoginUI: the server picker's callback.
/// </summary>
public class Lua_LoginUI : LuaObject {
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int OnServerSelected(IntPtr l) {
		try {
			LoginUI self=(LoginUI)checkSelf(l);
			ServerInfo a1;
			checkType(l,2,out a1);
			self.OnServerSelected(a1);
			return 0;
		}
		catch(Exception e) {
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	static public void reg(IntPtr l) {
		getTypeTable(l,"LoginUI");
		addMember(l,OnServerSelected);
		// LoginUI's metatable takes MFUIFormBase as its parent, and no constructor is passed.
		createTypeMetatable(l,null, typeof(LoginUI),typeof(MFUIFormBase));
	}
}
