/*
 * Gives Lua read access to a ServerInfo's ID and Name through getter wrappers that each push one
 * value, or raise a Lua error when anything throws.
 */
using System;
using LuaInterface;
using SLua;

/// <summary>
/// Lua binding for ServerInfo: the fields the server picker reads.
/// </summary>
public class Lua_ServerInfo : LuaObject {
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int get_ID(IntPtr l) {
		try {
			ServerInfo self=(ServerInfo)checkSelf(l);
			pushValue(l,self.ID);
			return 1;
		}
		catch(Exception e) {
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int get_Name(IntPtr l) {
		try {
			ServerInfo self=(ServerInfo)checkSelf(l);
			pushValue(l,self.Name);
			return 1;
		}
		catch(Exception e) {
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	static public void reg(IntPtr l) {
		getTypeTable(l,"ServerInfo");
		// Passing null as the setter leaves both properties without a write path from Lua.
		addMember(l,"ID",get_ID,null,true);
		addMember(l,"Name",get_Name,null,true);
		createTypeMetatable(l,null, typeof(ServerInfo));
	}
}
