/*
 * Exposes HelperConfig to Lua through SLua. reg builds the type table with three static lookups,
 * four read-only constants, three read-write instance properties and a constructor. Each callback
 * reads its arguments from the Lua stack, calls into HelperConfig, pushes any result and returns
 * how many values it pushed. Any exception is turned into a Lua error. reg must run against a live
 * Lua state before Lua code can reach HelperConfig.
 */
using System;
using SLua;
using LuaInterface;
public class Lua_HelperConfig : LuaObject {
	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static public int constructor(IntPtr l) {
		// Takes no Lua arguments and pushes exactly one new HelperConfig instance.
		try {
			HelperConfig o;
			o=new HelperConfig();
			pushValue(l,o);
			return 1;
		}
		catch(Exception e) {
			// The exception's full text becomes the Lua error message; the trailing return 0
			// reports that no values were pushed.
			LuaDLL.luaL_error(l, e.ToString());
		}
		return 0;
	}
	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static public int GetHelperContent_s(IntPtr l) {
		try {
			System.Int32 a1;
			// Static call, so there is no self and the integer ID is read from stack index 1.
			checkType(l,1,out a1);
			var ret=HelperConfig.GetHelperContent(a1);
			pushValue(l,ret);
			return 1;
		}
		catch(Exception e) {
			LuaDLL.luaL_error(l, e.ToString());
		}
		return 0;
	}
	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static public int GetHelperAttributedString_s(IntPtr l) {
		try {
			System.Int32 a1;
			checkType(l,1,out a1);
			var ret=HelperConfig.GetHelperAttributedString(a1);
			pushValue(l,ret);
			return 1;
		}
		catch(Exception e) {
			LuaDLL.luaL_error(l, e.ToString());
		}
		return 0;
	}
	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static public int GetHelperConfig_s(IntPtr l) {
		try {
			System.Int32 a1;
			checkType(l,1,out a1);
			var ret=HelperConfig.GetHelperConfig(a1);
			pushValue(l,ret);
			return 1;
		}
		catch(Exception e) {
			LuaDLL.luaL_error(l, e.ToString());
		}
		return 0;
	}
	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static public int get_ID_PVP_OVO(System.IntPtr l) {
		try {
			// The constant is pushed as a literal written in this binding: ID_PVP_OVO gives 1,
			// ID_PVP_MVM 2, ID_MASTER_SKILL 3 and ID_PVP_SNEER 4.
			pushValue(l,1);
			return 1;
		}
		catch(Exception e) {
			LuaDLL.luaL_error(l, e.ToString());
		}
		return 0;
	}
	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static public int get_ID_PVP_MVM(System.IntPtr l) {
		try {
			pushValue(l,2);
			return 1;
		}
		catch(Exception e) {
			LuaDLL.luaL_error(l, e.ToString());
		}
		return 0;
	}
	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static public int get_ID_MASTER_SKILL(System.IntPtr l) {
		try {
			pushValue(l,3);
			return 1;
		}
		catch(Exception e) {
			LuaDLL.luaL_error(l, e.ToString());
		}
		return 0;
	}
	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static public int get_ID_PVP_SNEER(System.IntPtr l) {
		try {
			pushValue(l,4);
			return 1;
		}
		catch(Exception e) {
			LuaDLL.luaL_error(l, e.ToString());
		}
		return 0;
	}
	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static public int get_ID(System.IntPtr l) {
		try {
			// For instance members the object sits at index 1, so setters read their new value
			// from index 2.
			HelperConfig self=(HelperConfig)checkSelf(l);
			pushValue(l,self.ID);
			return 1;
		}
		catch(Exception e) {
			LuaDLL.luaL_error(l, e.ToString());
		}
		return 0;
	}
	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static public int set_ID(System.IntPtr l) {
		try {
			HelperConfig self=(HelperConfig)checkSelf(l);
			System.Int32 v;
			checkType(l,2,out v);
			self.ID=v;
			// An assignment gives Lua nothing back, hence 0 results.
			return 0;
		}
		catch(Exception e) {
			LuaDLL.luaL_error(l, e.ToString());
		}
		return 0;
	}
	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static public int get_Content(System.IntPtr l) {
		try {
			HelperConfig self=(HelperConfig)checkSelf(l);
			pushValue(l,self.Content);
			return 1;
		}
		catch(Exception e) {
			LuaDLL.luaL_error(l, e.ToString());
		}
		return 0;
	}
	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static public int set_Content(System.IntPtr l) {
		try {
			HelperConfig self=(HelperConfig)checkSelf(l);
			System.String v;
			checkType(l,2,out v);
			self.Content=v;
			return 0;
		}
		catch(Exception e) {
			LuaDLL.luaL_error(l, e.ToString());
		}
		return 0;
	}
	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static public int get_IsEffect(System.IntPtr l) {
		try {
			HelperConfig self=(HelperConfig)checkSelf(l);
			pushValue(l,self.IsEffect);
			return 1;
		}
		catch(Exception e) {
			LuaDLL.luaL_error(l, e.ToString());
		}
		return 0;
	}
	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static public int set_IsEffect(System.IntPtr l) {
		try {
			HelperConfig self=(HelperConfig)checkSelf(l);
			System.Int32 v;
			checkType(l,2,out v);
			// IsEffect is an Int32, so Lua must pass a number here rather than a boolean.
			self.IsEffect=v;
			return 0;
		}
		catch(Exception e) {
			LuaDLL.luaL_error(l, e.ToString());
		}
		return 0;
	}
	static public void reg(IntPtr l) {
		// Members are attached to the table opened here, and createTypeMetatable finishes it, so
		// every addMember call has to stay between these two steps.
		getTypeTable(l,"HelperConfig");
		addMember(l,GetHelperContent_s);
		addMember(l,GetHelperAttributedString_s);
		addMember(l,GetHelperConfig_s);
		// The false flag registers a class-level member, and the null setter leaves it read-only
		// from Lua.
		addMember(l,"ID_PVP_OVO",get_ID_PVP_OVO,null,false);
		addMember(l,"ID_PVP_MVM",get_ID_PVP_MVM,null,false);
		addMember(l,"ID_MASTER_SKILL",get_ID_MASTER_SKILL,null,false);
		addMember(l,"ID_PVP_SNEER",get_ID_PVP_SNEER,null,false);
		// The true flag registers an instance property, reached on objects made by the
		// constructor.
		addMember(l,"ID",get_ID,set_ID,true);
		addMember(l,"Content",get_Content,set_Content,true);
		addMember(l,"IsEffect",get_IsEffect,set_IsEffect,true);
		// Passing constructor lets Lua create instances by calling HelperConfig as a function.
		createTypeMetatable(l,constructor, typeof(HelperConfig));
	}
}
