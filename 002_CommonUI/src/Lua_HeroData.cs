/*
 * Exposes HeroData to Lua scripts through SLua. Each static method is a native callback: it takes
 * the HeroData instance from the Lua stack, calls the matching HeroData method or reads or writes
 * the matching member, and pushes any result back. The reg method must run against a Lua state to
 * bind all of these under the type name HeroData, and scripts cannot reach any of them before it
 * runs. Every instance callback follows one stack contract: the instance is at index 1, and the
 * first argument or the assigned value is at index 2. The int each callback returns is the number
 * of values pushed for Lua to receive.
 */
using System;
using SLua;
using LuaInterface;
using System.Collections.Generic;
/// <summary>
/// Holds no state of its own; every member is static and works only on the Lua state passed in and
/// on the HeroData object found on that state's stack.
/// </summary>
public class Lua_HeroData : LuaObject {
	/// <summary>
	/// The attribute lets this static method be handed to native Lua as a function pointer on
	/// ahead-of-time compiled platforms, which is why each callback in the class carries it.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int constructor(IntPtr l) {
		try {
			// Reads no stack arguments, so a script calling HeroData() with extra values still
			// gets a default-constructed object, pushed as the single result.
			HeroData o=new HeroData();
			pushValue(l, o);
			return 1;
		}
		catch(Exception e) {
			// Turns any managed exception into a Lua error carrying the full exception text, so
			// the failure surfaces in the calling script rather than crossing the native boundary;
			// the return 0 after it only satisfies the int signature.
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int getNeedSoulNum(IntPtr l) {
		try {
			// checkSelf expects the HeroData userdata at index 1. A script that uses dot syntax
			// instead of colon syntax (hero.getNeedSoulNum() rather than hero:getNeedSoulNum())
			// leaves nothing there, and the resulting exception reaches the catch below.
			HeroData self=(HeroData)checkSelf(l);
			var ret=self.getNeedSoulNum();
			// Returning 1 tells Lua that exactly one value was pushed, so local n =
			// hero:getNeedSoulNum() receives that value.
			pushValue(l,ret);
			return 1;
		}
		catch(Exception e) {
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int getHeroProperty(IntPtr l) {
		try {
			HeroData self=(HeroData)checkSelf(l);
			System.String a1;
			// For hero:getHeroProperty("x") the stack holds hero at 1 and "x" at 2. A value at
			// index 2 that cannot convert to a string makes checkType fail, and the error goes
			// through the catch below.
			checkType(l,2,out a1);
			var ret=self.getHeroProperty(a1);
			pushValue(l,ret);
			return 1;
		}
		catch(Exception e) {
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int IsSkillOpen(IntPtr l) {
		try {
			HeroData self=(HeroData)checkSelf(l);
			System.Int32 a1;
			// Uses the same stack layout as the string case, but the value at index 2 must convert
			// to Int32.
			checkType(l,2,out a1);
			var ret=self.IsSkillOpen(a1);
			pushValue(l,ret);
			return 1;
		}
		catch(Exception e) {
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int GetRelationEquip(IntPtr l) {
		try {
			HeroData self=(HeroData)checkSelf(l);
			var ret=self.GetRelationEquip();
			pushValue(l,ret);
			return 1;
		}
		catch(Exception e) {
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int GetRelationHeros(IntPtr l) {
		try {
			HeroData self=(HeroData)checkSelf(l);
			var ret=self.GetRelationHeros();
			pushValue(l,ret);
			return 1;
		}
		catch(Exception e) {
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int isYuanfenEquip(IntPtr l) {
		try {
			HeroData self=(HeroData)checkSelf(l);
			EquipsItemData a1;
			// The argument at index 2 must convert to EquipsItemData before isYuanfenEquip is
			// called; conversion failures end in the catch below.
			checkType(l,2,out a1);
			var ret=self.isYuanfenEquip(a1);
			pushValue(l,ret);
			return 1;
		}
		catch(Exception e) {
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int GetHeroEquips(IntPtr l) {
		try {
			HeroData self=(HeroData)checkSelf(l);
			var ret=self.GetHeroEquips();
			pushValue(l,ret);
			return 1;
		}
		catch(Exception e) {
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int getSkillInfoList(IntPtr l) {
		try {
			HeroData self=(HeroData)checkSelf(l);
			var ret=self.getSkillInfoList();
			pushValue(l,ret);
			return 1;
		}
		catch(Exception e) {
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int getActiveSkill(IntPtr l) {
		try {
			HeroData self=(HeroData)checkSelf(l);
			var ret=self.getActiveSkill();
			pushValue(l,ret);
			return 1;
		}
		catch(Exception e) {
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int GetActiveSkillIDList(IntPtr l) {
		try {
			HeroData self=(HeroData)checkSelf(l);
			var ret=self.GetActiveSkillIDList();
			pushValue(l,ret);
			return 1;
		}
		catch(Exception e) {
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int getRebirthTimes(IntPtr l) {
		try {
			HeroData self=(HeroData)checkSelf(l);
			System.String a1;
			// Uses the same string-argument layout as getHeroProperty.
			checkType(l,2,out a1);
			var ret=self.getRebirthTimes(a1);
			pushValue(l,ret);
			return 1;
		}
		catch(Exception e) {
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int getGardeVanHeroProp(IntPtr l) {
		try {
			HeroData self=(HeroData)checkSelf(l);
			var ret=self.getGardeVanHeroProp();
			pushValue(l,ret);
			return 1;
		}
		catch(Exception e) {
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int getVIPQuality(IntPtr l) {
		try {
			HeroData self=(HeroData)checkSelf(l);
			var ret=self.getVIPQuality();
			pushValue(l,ret);
			return 1;
		}
		catch(Exception e) {
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int GetQualitySpriteName(IntPtr l) {
		try {
			HeroData self=(HeroData)checkSelf(l);
			var ret=self.GetQualitySpriteName();
			pushValue(l,ret);
			return 1;
		}
		catch(Exception e) {
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int GetQualityAdvanceSpriteName(IntPtr l) {
		try {
			HeroData self=(HeroData)checkSelf(l);
			var ret=self.GetQualityAdvanceSpriteName();
			pushValue(l,ret);
			return 1;
		}
		catch(Exception e) {
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int get_heroConfig(IntPtr l) {
		try {
			HeroData self=(HeroData)checkSelf(l);
			// Property getters take no arguments beyond the instance and push the member's current
			// value as the single result.
			pushValue(l,self.heroConfig);
			return 1;
		}
		catch(Exception e) {
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int set_heroConfig(IntPtr l) {
		try {
			HeroData self=(HeroData)checkSelf(l);
			HeroConfig v;
			// In an assignment such as hero.heroConfig = cfg, the assigned value arrives at index
			// 2, after the instance.
			checkType(l,2,out v);
			self.heroConfig=v;
			// Setters push nothing, so they return 0 and the assignment yields no values to Lua.
			return 0;
		}
		catch(Exception e) {
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int get_equips(IntPtr l) {
		try {
			HeroData self=(HeroData)checkSelf(l);
			pushValue(l,self.equips);
			return 1;
		}
		catch(Exception e) {
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int set_equips(IntPtr l) {
		try {
			HeroData self=(HeroData)checkSelf(l);
			EquipsItemData[] v;
			checkType(l,2,out v);
			// Replaces the whole array reference at once; no callback here sets a single element
			// of equips.
			self.equips=v;
			return 0;
		}
		catch(Exception e) {
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int get_heroView(IntPtr l) {
		try {
			HeroData self=(HeroData)checkSelf(l);
			pushValue(l,self.heroView);
			return 1;
		}
		catch(Exception e) {
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int set_heroView(IntPtr l) {
		try {
			HeroData self=(HeroData)checkSelf(l);
			com.GardeVan.Protocol.HeroView v;
			checkType(l,2,out v);
			self.heroView=v;
			return 0;
		}
		catch(Exception e) {
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int get_IsAwaken(IntPtr l) {
		try {
			HeroData self=(HeroData)checkSelf(l);
			pushValue(l,self.IsAwaken);
			return 1;
		}
		catch(Exception e) {
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int get_TemplateID(IntPtr l) {
		try {
			HeroData self=(HeroData)checkSelf(l);
			pushValue(l,self.TemplateID);
			return 1;
		}
		catch(Exception e) {
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int get_AwakenTemID(IntPtr l) {
		try {
			HeroData self=(HeroData)checkSelf(l);
			pushValue(l,self.AwakenTemID);
			return 1;
		}
		catch(Exception e) {
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int get_Color(IntPtr l) {
		try {
			HeroData self=(HeroData)checkSelf(l);
			// Color is pushed through pushEnum as its integer value, so scripts compare it against
			// numbers rather than enum names.
			pushEnum(l,(int)self.Color);
			return 1;
		}
		catch(Exception e) {
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int get_HeroColorInt(IntPtr l) {
		try {
			HeroData self=(HeroData)checkSelf(l);
			pushValue(l,self.HeroColorInt);
			return 1;
		}
		catch(Exception e) {
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int get_heroSkillLevels(IntPtr l) {
		try {
			HeroData self=(HeroData)checkSelf(l);
			pushValue(l,self.heroSkillLevels);
			return 1;
		}
		catch(Exception e) {
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int set_heroSkillLevels(IntPtr l) {
		try {
			HeroData self=(HeroData)checkSelf(l);
            // The Lua value at index 2 must convert to a dictionary from int to int, and it
            // replaces the whole heroSkillLevels field.
            Dictionary<int, int> v;
			checkType(l,2,out v);
			self.heroSkillLevels=v;
			return 0;
		}
		catch(Exception e) {
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int get_soul(IntPtr l) {
		try {
			HeroData self=(HeroData)checkSelf(l);
			pushValue(l,self.soul);
			return 1;
		}
		catch(Exception e) {
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int set_soul(IntPtr l) {
		try {
			HeroData self=(HeroData)checkSelf(l);
			PropsItemData v;
			checkType(l,2,out v);
			self.soul=v;
			return 0;
		}
		catch(Exception e) {
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int get_isEnoughSoul(IntPtr l) {
		try {
			HeroData self=(HeroData)checkSelf(l);
			pushValue(l,self.isEnoughSoul);
			return 1;
		}
		catch(Exception e) {
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int get_list_relation_equips(IntPtr l) {
		try {
			HeroData self=(HeroData)checkSelf(l);
			pushValue(l,self.list_relation_equips);
			return 1;
		}
		catch(Exception e) {
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int set_list_relation_equips(IntPtr l) {
		try {
			HeroData self=(HeroData)checkSelf(l);
            List<string> v;
			checkType(l,2,out v);
			// As with the other collection setters, the converted list replaces
			// list_relation_equips as a whole.
			self.list_relation_equips=v;
			return 0;
		}
		catch(Exception e) {
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int get_list_relation_heros(IntPtr l) {
		try {
			HeroData self=(HeroData)checkSelf(l);
			pushValue(l,self.list_relation_heros);
			return 1;
		}
		catch(Exception e) {
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int set_list_relation_heros(IntPtr l) {
		try {
			HeroData self=(HeroData)checkSelf(l);
            List<YuanfenBuffConfig> v;
			checkType(l,2,out v);
			self.list_relation_heros=v;
			return 0;
		}
		catch(Exception e) {
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}

	/// <summary>
	/// Call order matters here. getTypeTable opens the table for HeroData, the addMember calls fill
	/// it, and createTypeMetatable finishes it with the constructor and the CLR type, so any new
	/// member must be added between those two calls.
	/// </summary>
	static public void reg(IntPtr l) {
		getTypeTable(l,"HeroData");
		// Methods are registered under their C# method names, so Lua code must use exactly these
		// spellings, called with colon syntax so the instance lands at index 1.
		addMember(l, getNeedSoulNum);
		addMember(l, getHeroProperty);
		addMember(l, IsSkillOpen);
		addMember(l, GetRelationEquip);
		addMember(l, GetRelationHeros);
		addMember(l, isYuanfenEquip);
		addMember(l, GetHeroEquips);
		addMember(l, getSkillInfoList);
		addMember(l, getActiveSkill);
		addMember(l, GetActiveSkillIDList);
		addMember(l, getRebirthTimes);
		addMember(l, getGardeVanHeroProp);
		addMember(l, getVIPQuality);
		addMember(l, GetQualitySpriteName);
		addMember(l, GetQualityAdvanceSpriteName);
		// A property takes its Lua name, a getter, a setter and true, which marks it as an
		// instance member reached through an object. The writable ones are heroConfig, equips,
		// heroView, heroSkillLevels, soul and the two relation lists.
		addMember(l, "heroConfig", get_heroConfig, set_heroConfig, true);
		addMember(l, "equips", get_equips, set_equips, true);
		addMember(l, "heroView", get_heroView, set_heroView, true);
		// A null setter leaves no callback for assignment from Lua. IsAwaken, TemplateID,
		// AwakenTemID, Color, HeroColorInt and isEnoughSoul are registered this way, so scripts
		// can only read them.
		addMember(l, "IsAwaken", get_IsAwaken, null, true);
		addMember(l, "TemplateID", get_TemplateID, null, true);
		addMember(l, "AwakenTemID", get_AwakenTemID, null, true);
		addMember(l, "Color", get_Color, null, true);
		addMember(l, "HeroColorInt", get_HeroColorInt, null, true);
		addMember(l, "heroSkillLevels", get_heroSkillLevels, set_heroSkillLevels, true);
		addMember(l, "soul", get_soul, set_soul, true);
		addMember(l, "isEnoughSoul", get_isEnoughSoul, null, true);
		addMember(l, "list_relation_equips", get_list_relation_equips, set_list_relation_equips, true);
		addMember(l, "list_relation_heros", get_list_relation_heros, set_list_relation_heros, true);
		// Passing constructor here is what makes HeroData() callable from Lua to create a new
		// instance.
		createTypeMetatable(l, constructor, typeof(HeroData));
	}
}
