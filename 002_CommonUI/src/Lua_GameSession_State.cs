/*
 * Registers GameSession.State in Lua as a table of names to integers, from Disconnected 0 to
 * Loaded 4.
 */
using System;
using LuaInterface;
using SLua;
public class Lua_GameSession_State : LuaObject {
	static public void reg(IntPtr l) {
		getEnumTable(l,"GameSession.State");
		addMember(l,0,"Disconnected");
		addMember(l,1,"Connecting");
		addMember(l,2,"Connected");
		addMember(l,3,"Loading");
		addMember(l,4,"Loaded");
		LuaDLL.lua_pop(l, 1);
	}
}
