/*
 * Binds HeroViewUI, a form built on MFUIFormBase, to Lua via SLua. Each instance wrapper reads its
 * typed arguments from the Lua stack, calls the same-named member of the HeroViewUI instance found
 * in slot 1, and returns the count of values it pushed back: 0 for void calls and setters, 1 for
 * getters and queries. Callbacks coming from Lua are turned into C# delegates or kept as a
 * LuaFunction before the call. Exceptions become Lua errors with the exception text, and reg
 * builds the HeroViewUI type table and links it to MFUIFormBase.
 */
using UnityEngine;
using SLua;
using LuaInterface;
using System;
public class Lua_HeroViewUI : LuaObject {
[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static public int constructor(IntPtr l) {
		try {
			HeroViewUI o;
			o=new HeroViewUI();
			pushValue(l,o);
			return 1;
		} catch (Exception e) {
			LuaDLL.luaL_error(l, e.ToString());
		}
		return 0;
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static public int ShowSelect(IntPtr l) {
		try {
			HeroViewUI self=(HeroViewUI)checkSelf(l);
			System.Int32 a1;
			// Arguments from Lua come as instance, an integer, then the select callback and the
			// filter callback at slots 3 and 4; checkDelegate turns each Lua function into the
			// named C# delegate type.
			checkType(l,2,out a1);
			HeroViewUI.DelegateHeroSelect a2;
			LuaDelegation.checkDelegate(l,3,out a2);
			HeroViewUI.DelegateHeroFilter a3;
			LuaDelegation.checkDelegate(l,4,out a3);
			self.ShowSelect(a1,a2,a3);
			return 0;
		} catch (Exception e) {
			LuaDLL.luaL_error(l, e.ToString());
		}
		return 0;
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static public int ShowSelectWithJudge(IntPtr l) {
		try {
			HeroViewUI self=(HeroViewUI)checkSelf(l);
			System.Int32 a1;
			checkType(l,2,out a1);
			HeroViewUI.DelegateHeroSelectWithJudge a2;
			LuaDelegation.checkDelegate(l,3,out a2);
			HeroViewUI.DelegateHeroFilter a3;
			// Same stack layout as ShowSelect; only the select callback's delegate type differs.
			LuaDelegation.checkDelegate(l,4,out a3);
			self.ShowSelectWithJudge(a1,a2,a3);
			return 0;
		} catch (Exception e) {
			LuaDLL.luaL_error(l, e.ToString());
		}
		return 0;
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static public int ShowTabInLua(IntPtr l) {
		try {
			HeroViewUI self=(HeroViewUI)checkSelf(l);
			System.Byte a1;
			// The tab id arrives from Lua as a number and is read as a Byte, the same type ShowTab
			// and the state field use.
			checkType(l,2,out a1);
			SLua.LuaFunction a2;
			// Unlike ShowSelect, the callback is kept as a raw LuaFunction instead of being
			// wrapped in a delegate.
			checkType(l,3,out a2);
			self.ShowTabInLua(a1,a2);
			return 0;
		} catch (Exception e) {
			LuaDLL.luaL_error(l, e.ToString());
		}
		return 0;
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static public int ShowTab(IntPtr l) {
		try {
			HeroViewUI self=(HeroViewUI)checkSelf(l);
			System.Byte a1;
			checkType(l,2,out a1);
			self.ShowTab(a1);
			return 0;
		} catch (Exception e) {
			LuaDLL.luaL_error(l, e.ToString());
		}
		return 0;
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static public int Init(IntPtr l) {
		try {
			HeroViewUI self=(HeroViewUI)checkSelf(l);
			self.Init();
			return 0;
		} catch (Exception e) {
			LuaDLL.luaL_error(l, e.ToString());
		}
		return 0;
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static public int isHasAttendant(IntPtr l) {
		try {
			HeroViewUI self=(HeroViewUI)checkSelf(l);
			HeroData a1;
			checkType<HeroData>(l,2,out a1);
			// The query's result is pushed as the single return value, so Lua receives it directly
			// from the call.
			var ret=self.isHasAttendant(a1);
			pushValue(l,ret);
			return 1;
		} catch (Exception e) {
			LuaDLL.luaL_error(l, e.ToString());
		}
		return 0;
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static public int getRecallMoney(IntPtr l) {
		try {
			HeroViewUI self=(HeroViewUI)checkSelf(l);
			HeroData a1;
			checkType<HeroData>(l,2,out a1);
			var ret=self.getRecallMoney(a1);
			pushValue(l,ret);
			return 1;
		} catch (Exception e) {
			LuaDLL.luaL_error(l, e.ToString());
		}
		return 0;
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static public int logUI(IntPtr l) {
		try {
			HeroViewUI self=(HeroViewUI)checkSelf(l);
			MFUIFormBase a1;
			checkType<MFUIFormBase>(l,2,out a1);
			self.logUI(a1);
			return 0;
		} catch (Exception e) {
			LuaDLL.luaL_error(l, e.ToString());
		}
		return 0;
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static public int get_state(IntPtr l) {
		try {
			HeroViewUI self=(HeroViewUI)checkSelf(l);
			pushValue(l,self.state);
			return 1;
		} catch (Exception e) {
			LuaDLL.luaL_error(l, e.ToString());
		}
		return 0;
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static public int set_state(IntPtr l) {
		try {
			HeroViewUI self=(HeroViewUI)checkSelf(l);
			System.Byte v;
			// state is stored as a Byte, so the Lua number is converted to that type before
			// assignment.
			checkType(l,2,out v);
			self.state=v;
			return 0;
		} catch (Exception e) {
			LuaDLL.luaL_error(l, e.ToString());
		}
		return 0;
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static public int get_STATE_HEROVIEW(IntPtr l) {
		try {
			// Static member: there is no checkSelf, so it can be read from the type table itself
			// without an instance.
			pushValue(l,HeroViewUI.STATE_HEROVIEW);
			return 1;
		} catch (Exception e) {
			LuaDLL.luaL_error(l, e.ToString());
		}
		return 0;
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static public int get_STATE_HEROINFO(IntPtr l) {
		try {
			pushValue(l,HeroViewUI.STATE_HEROINFO);
			return 1;
		} catch (Exception e) {
			LuaDLL.luaL_error(l, e.ToString());
		}
		return 0;
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static public int get_hero_equip_more_guided(IntPtr l) {
		try {
			HeroViewUI self=(HeroViewUI)checkSelf(l);
			pushValue(l,self.hero_equip_more_guided);
			return 1;
		} catch (Exception e) {
			LuaDLL.luaL_error(l, e.ToString());
		}
		return 0;
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static public int set_hero_equip_more_guided(IntPtr l) {
		try {
			HeroViewUI self=(HeroViewUI)checkSelf(l);
			System.Boolean v;
			checkType(l,2,out v);
			self.hero_equip_more_guided=v;
			return 0;
		} catch (Exception e) {
			LuaDLL.luaL_error(l, e.ToString());
		}
		return 0;
	}
	static public void reg(IntPtr l) {
		getTypeTable(l,"HeroViewUI");
		addMember(l,ShowSelect);
		addMember(l,ShowSelectWithJudge);
		addMember(l,ShowTabInLua);
		addMember(l,ShowTab);
		addMember(l,Init);
		addMember(l,isHasAttendant);
		addMember(l,getRecallMoney);
		addMember(l,logUI);
		addMember(l,"state",get_state,set_state,true);
		// false registers these as static members, and the null setter leaves them read-only from
		// Lua.
		addMember(l,"STATE_HEROVIEW",get_STATE_HEROVIEW,null,false);
		addMember(l,"STATE_HEROINFO",get_STATE_HEROINFO,null,false);
		addMember(l,"hero_equip_more_guided",get_hero_equip_more_guided,set_hero_equip_more_guided,true);
		// Runs after every addMember call so the finished table gets the constructor above and
		// MFUIFormBase as its base type.
		createTypeMetatable(l,constructor, typeof(HeroViewUI),typeof(MFUIFormBase));
	}
}
