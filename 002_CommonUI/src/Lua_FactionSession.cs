/*
 * Exposes static FactionSession calls to Lua through SLua. Each _s wrapper reads its positional
 * arguments starting at stack index 1, since no self is passed. It calls the static method and
 * returns 0, so results come back through the Lua function or typed delegates it receives rather
 * than as return values.
 */
using System;
using SLua;
using LuaInterface;

public class Lua_FactionSession : LuaObject {

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	public static int constructor(IntPtr l) {
		try {
			FactionSession o;
			o=new FactionSession();
			pushValue(l,o);
			return 1;
		}
		catch(Exception e) {
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int GetRivalFormation_s(IntPtr l) {
		try {
			System.String a1;
			// Index 1 is read as a string and index 2 as a Lua function, and both are forwarded
			// unchanged to GetRivalFormation.
			checkType(l,1,out a1);
			LuaFunction a2;
			checkType(l,2,out a2);
			FactionSession.GetRivalFormation(a1,a2);
			return 0;
		}
		catch(Exception e) {
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int StartChallenge_s(IntPtr l) {
		try {
			com.GardeVan.Protocol.Callback_Faction_beginChallenge a1;
			// checkDelegate wraps the Lua value at index 1 as a Callback_Faction_beginChallenge,
			// and index 2 becomes an Ice.ExceptionCallback.
			LuaDelegation.checkDelegate(l,1,out a1);
			Ice.ExceptionCallback a2;
			LuaDelegation.checkDelegate(l,2,out a2);
			FactionSession.StartChallenge(a1,a2);
			return 0;
		}
		catch(Exception e) {
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int EndChallenge_s(IntPtr l) {
		try {
			com.GardeVan.Protocol.MonsterView[] a1;
			checkType(l,1,out a1);
			System.Boolean a2;
			checkType(l,2,out a2);
			System.Boolean a3;
			checkType(l,3,out a3);
			System.Int32 a4;
			checkType(l,4,out a4);
			com.GardeVan.Protocol.Callback_Faction_endChallenge a5;
			LuaDelegation.checkDelegate(l,5,out a5);
			Ice.ExceptionCallback a6;
			LuaDelegation.checkDelegate(l,6,out a6);
			// The six arguments map in order to stack indices 1 to 6, so Lua must pass the monster
			// array, two booleans, an integer and then both callbacks.
			FactionSession.EndChallenge(a1,a2,a3,a4,a5,a6);
			return 0;
		}
		catch(Exception e) {
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int getBattleMovie_s(IntPtr l) {
		try {
			System.Int32 a1;
			checkType(l,1,out a1);
			System.Int32 a2;
			checkType(l,2,out a2);
			System.Boolean a3;
			checkType(l,3,out a3);
			System.Boolean a4;
			checkType(l,4,out a4);
			LuaFunction a5;
			checkType(l,5,out a5);
			FactionSession.getBattleMovie(a1,a2,a3,a4,a5);
			return 0;
		}
		catch(Exception e) {
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	static public void reg(IntPtr l) {
		// The four static wrappers are registered by their method names, and the metatable is
		// created with no parent type.
		getTypeTable(l,"FactionSession");
		addMember(l,GetRivalFormation_s);
		addMember(l,StartChallenge_s);
		addMember(l,EndChallenge_s);
		addMember(l,getBattleMovie_s);
		createTypeMetatable(l,constructor, typeof(FactionSession));
	}
}
