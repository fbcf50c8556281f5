/*
 * Exposes PropsConfigManager to Lua. Each static method is a Lua callback that takes the instance
 * from stack slot 1, reads any string argument from slot 2, calls the matching C# method and
 * pushes the result. reg must run against a Lua state before scripts can reach these callbacks
 * through the type table it builds.
 */
using GardeVan.Protocol;
using System;
using SLua;
using LuaInterface;
using UnityEngine;
using com.GardeVan;
using com.GardeVan.Protocol;
using com;

public class Lua_PropsConfigManager : LuaObject {
	public Lua_PropsConfigManager() {}

	/// <summary>
	/// Runs when Lua constructs a PropsConfigManager: it takes no arguments and returns the new
	/// instance as its single result.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int constructor(IntPtr l) {
		try {
			PropsConfigManager self=new PropsConfigManager();
			pushValue(l,self);
			return 1;
		}
		catch(Exception e) {
			// Turns a managed exception into a Lua error that carries the full exception text,
			// rather than letting it escape the callback.
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int LoadPorpsConfig(IntPtr l) {
		try {
			PropsConfigManager self=(PropsConfigManager)checkSelf(l);
			self.LoadPorpsConfig();
			// Returns zero results because LoadPorpsConfig gives Lua nothing back.
			return 0;
		}
		catch(Exception e) {
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int QueryPropsById(IntPtr l) {
		try {
			PropsConfigManager self=(PropsConfigManager)checkSelf(l);
			System.String a1;
			checkType(l,2,out a1);
			var ret=self.QueryPropsById(a1);
			pushValue(l,ret);
			// The return count tells Lua that one value, the query result, was pushed.
			return 1;
		}
		catch(Exception e) {
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int GetPropsTemplateByTemplateId(IntPtr l) {
		try {
			PropsConfigManager self=(PropsConfigManager)checkSelf(l);
			System.String a1;
			checkType(l,2,out a1);
			var ret=self.GetPropsTemplateByTemplateId(a1);
			pushValue(l,ret);
			return 1;
		}
		catch(Exception e) {
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int GetPropsTemplateByPropValue(IntPtr l) {
		try {
			PropsConfigManager self=(PropsConfigManager)checkSelf(l);
			System.String a1;
			checkType(l,2,out a1);
			var ret=self.GetPropsTemplateByPropValue(a1);
			pushValue(l,ret);
			return 1;
		}
		catch(Exception e) {
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}

	static public void reg(IntPtr l) {
		getTypeTable(l,"PropsConfigManager");
		addMember(l,LoadPorpsConfig);
		addMember(l,QueryPropsById);
		addMember(l,GetPropsTemplateByTemplateId);
		addMember(l,GetPropsTemplateByPropValue);
		// Closes the type table and makes constructor the Lua-side constructor bound to
		// PropsConfigManager.
		createTypeMetatable(l,constructor, typeof(PropsConfigManager));
	}
}
