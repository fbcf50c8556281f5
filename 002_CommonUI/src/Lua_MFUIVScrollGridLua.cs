/*
 * Lets Lua create an MFUIVScrollGridLua and call its InitGrid and RemoveAll. Each wrapper checks
 * its arguments by stack position and reports exceptions as Lua errors.
 */
using System;
using LuaInterface;
using SLua;

/// <summary>
/// Lua binding for MFUIVScrollGridLua: its constructor, InitGrid and RemoveAll (the server picker's
/// lists).
/// </summary>
public class Lua_MFUIVScrollGridLua : LuaObject
{
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int constructor(IntPtr l) {
		try {
			MFUIVScrollGridLua o;
			o=new MFUIVScrollGridLua();
			pushValue(l,o);
			// Returns 1 because the new object is the one value pushed back to Lua.
			return 1;
		}
		catch(Exception e) {
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int InitGrid(IntPtr l) {
		try {
			MFUIVScrollGridLua self=(MFUIVScrollGridLua)checkSelf(l);
			LuaTable a1;
			// The arguments sit at stack slots 2 to 4 because slot 1 holds the grid itself, and
			// the second argument may be any value.
			checkType(l,2,out a1);
			object a2;
			checkType(l,3,out a2);
			CommonUI.Node.DisplayNode a3;
			checkType(l,4,out a3);
			self.InitGrid(a1,a2,a3);
			return 0;
		}
		catch(Exception e) {
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int RemoveAll(IntPtr l) {
		try {
			MFUIVScrollGridLua self=(MFUIVScrollGridLua)checkSelf(l);
			self.RemoveAll();
			return 0;
		}
		catch(Exception e) {
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}

	static public void reg(IntPtr l) {
		getTypeTable(l,"MFUIVScrollGridLua");
		addMember(l,InitGrid);
		addMember(l,RemoveAll);
		// Unlike LoginUI, a constructor is registered here and no parent type is given.
		createTypeMetatable(l,constructor, typeof(MFUIVScrollGridLua));
	}
}
