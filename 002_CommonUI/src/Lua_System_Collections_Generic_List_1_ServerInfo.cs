using System;
using System.Collections.Generic;
using LuaInterface;
using SLua;

/// <summary>
/// Lua binding for List&lt;ServerInfo&gt;: its count and items, as the server lists come to Lua.
/// </summary>
public class Lua_System_Collections_Generic_List_1_ServerInfo : LuaObject {
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int get_Item(IntPtr l) {
		try {
			List<ServerInfo> self=(List<ServerInfo>)checkSelf(l);
			int a1;
			checkType(l,2,out a1);
			pushValue(l,self[a1]);
			return 1;
		}
		catch(Exception e) {
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int get_Count(IntPtr l) {
		try {
			List<ServerInfo> self=(List<ServerInfo>)checkSelf(l);
			pushValue(l,self.Count);
			return 1;
		}
		catch(Exception e) {
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	static public void reg(IntPtr l) {
		getTypeTable(l,"System.Collections.Generic.List_ServerInfo");
		addMember(l,get_Item);
		addMember(l,"Count",get_Count,null,true);
		createTypeMetatable(l,null, typeof(List<ServerInfo>));
	}
}
