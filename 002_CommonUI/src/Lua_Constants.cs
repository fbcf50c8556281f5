/*
 * Exposes the static members of Constants to Lua scripts through SLua. Each get_ and set_ method
 * is a native-callable function that reads or writes one static field and moves the value across
 * the Lua stack identified by the pointer l, while constructor lets Lua create a Constants
 * instance. reg ties them together: it opens the type table named "Constants", attaches every
 * accessor under the field's own name, and then builds the metatable, so reg must run against a
 * Lua state before any script touches Constants. The setters change the shared static fields, so a
 * write from Lua is seen by every later C# and Lua reader.
 */
using UnityEngine;
using LuaInterface;
using SLua;
using System;
/// <summary>
/// Every method here follows the Lua C-function contract: take the state pointer, push any results
/// onto the Lua stack, and return how many were pushed, so 1 means one value goes back to Lua and 0
/// means none.
/// </summary>
public class Lua_Constants : LuaObject {

	/// <summary>
	/// The callback attribute lets ahead-of-time compiled runtimes hand these static methods to
	/// native Lua as function pointers; without it those platforms cannot call them back. This
	/// method runs when Lua invokes the Constants type as a constructor, as wired up by
	/// createTypeMetatable at the end of reg.
	/// </summary>
	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]

	public static int constructor(System.IntPtr l) {
		// Any exception is caught here so it does not unwind through native Lua frames; it is
		// turned into a Lua error instead.
		try {
			Constants o;
			// Each call makes a new instance, but every member registered in reg reads a static
			// field, so all instances see the same values.
			o=new Constants();
			// pushValue places the object on top of the stack, and returning 1 tells Lua to take
			// exactly that one value as the result.
			pushValue(l,o);
			return 1;
		}
		catch(System.Exception e) {
			// The full exception text from ToString, stack trace included, becomes the Lua error
			// message, so a script author can see where the C# side failed.
			LuaDLL.luaL_error(l,e.ToString());
			// Reports zero results if control comes back from the error call.
			return 0;
		}
	}
	/// <summary>
	/// Read-only getter: it pushes the current value of one static field and returns 1. reg passes
	/// null as its setter, so this class gives Lua no write path for the field. The get_ methods
	/// that follow repeat this shape, one field each.
	/// </summary>
	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	public static int get_CONST_AWAKESTATE_NO(System.IntPtr l) {
		try {
			// The field is read at call time rather than captured at registration, so Lua always
			// sees the value as it is at that moment.
			pushValue(l,Constants.CONST_AWAKESTATE_NO);
			return 1;
		}
		catch(Exception e) {
			// Same error path as the constructor: the exception text goes to Lua as an error.
			LuaDLL.luaL_error(l,e.ToString());
			return 0;
		}
	}
	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	public static int get_CONST_AWAKESTATE_YES(System.IntPtr l) {
		try {
			pushValue(l,Constants.CONST_AWAKESTATE_YES);
			return 1;
		}
		catch(Exception e) {
			LuaDLL.luaL_error(l,e.ToString());
			return 0;
		}
	}
	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	public static int get_CONST_AWAKESTATE_ING(System.IntPtr l) {
		try {
			pushValue(l,Constants.CONST_AWAKESTATE_ING);
			return 1;
		}
		catch(Exception e) {
			LuaDLL.luaL_error(l,e.ToString());
			return 0;
		}
	}
	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	public static int get_CONST_AWAKESTATE_ED(System.IntPtr l) {
		try {
			pushValue(l,Constants.CONST_AWAKESTATE_ED);
			return 1;
		}
		catch(Exception e) {
			LuaDLL.luaL_error(l,e.ToString());
			return 0;
		}
	}
	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	public static int get_CONST_AWAKE_CONFIG_OPEN(System.IntPtr l) {
		try {
			pushValue(l,Constants.CONST_AWAKE_CONFIG_OPEN);
			return 1;
		}
		catch(Exception e) {
			LuaDLL.luaL_error(l,e.ToString());
			return 0;
		}
	}
	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	public static int get_EQUIP_STAR_MAX_LEVEL(System.IntPtr l) {
		try {
			pushValue(l,Constants.EQUIP_STAR_MAX_LEVEL);
			return 1;
		}
		catch(Exception e) {
			LuaDLL.luaL_error(l,e.ToString());
			return 0;
		}
	}
	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	public static int get_TIPS_MASK_COLOR(System.IntPtr l) {
		try {
			pushValue(l,Constants.TIPS_MASK_COLOR);
			return 1;
		}
		catch(Exception e) {
			LuaDLL.luaL_error(l,e.ToString());
			return 0;
		}
	}
	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	public static int get_WINDOW_MASK_COLOR(System.IntPtr l) {
		try {
			pushValue(l,Constants.WINDOW_MASK_COLOR);
			return 1;
		}
		catch(Exception e) {
			LuaDLL.luaL_error(l,e.ToString());
			return 0;
		}
	}
	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	public static int get_COLOR_GREEN(System.IntPtr l) {
		try {
			pushValue(l,Constants.COLOR_GREEN);
			return 1;
		}
		catch(Exception e) {
			LuaDLL.luaL_error(l,e.ToString());
			return 0;
		}
	}
	/// <summary>
	/// Setter for COLOR_GREEN, one of the five fields that reg pairs with a setter. It returns 0
	/// because an assignment gives no values back to Lua.
	/// </summary>
	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	public static int set_COLOR_GREEN(System.IntPtr l) {
		try {
			// Receives the value that Lua assigned, typed as uint to match the field.
			uint v;
			// checkType reads stack slot 2, where this setter expects the assigned value, into v;
			// if checkType throws, the assignment below is skipped and the error reaches Lua
			// through the catch block.
			checkType(l,2,out v);
			// Writes the shared static field directly; for example, after a script assigns 0 here,
			// C# code reading Constants.COLOR_GREEN also gets 0.
			Constants.COLOR_GREEN=v;
			// No results are pushed, so 0 is returned.
			return 0;
		}
		catch(Exception e) {
			LuaDLL.luaL_error(l,e.ToString());
			return 0;
		}
	}
	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	public static int get_COLOR_RED(System.IntPtr l) {
		try {
			pushValue(l,Constants.COLOR_RED);
			return 1;
		}
		catch(Exception e) {
			LuaDLL.luaL_error(l,e.ToString());
			return 0;
		}
	}
	/// <summary>
	/// Same pattern as set_COLOR_GREEN, reading a uint from slot 2 and writing COLOR_RED.
	/// </summary>
	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	public static int set_COLOR_RED(System.IntPtr l) {
		try {
			uint v;
			checkType(l,2,out v);
			Constants.COLOR_RED=v;
			return 0;
		}
		catch(Exception e) {
			LuaDLL.luaL_error(l,e.ToString());
			return 0;
		}
	}
	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	public static int get_COLOR_GRAY(System.IntPtr l) {
		try {
			pushValue(l,Constants.COLOR_GRAY);
			return 1;
		}
		catch(Exception e) {
			LuaDLL.luaL_error(l,e.ToString());
			return 0;
		}
	}
	/// <summary>
	/// Same pattern as set_COLOR_GREEN, writing COLOR_GRAY.
	/// </summary>
	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	public static int set_COLOR_GRAY(System.IntPtr l) {
		try {
			uint v;
			checkType(l,2,out v);
			Constants.COLOR_GRAY=v;
			return 0;
		}
		catch(Exception e) {
			LuaDLL.luaL_error(l,e.ToString());
			return 0;
		}
	}
	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	public static int get_COLOR_BROWN(System.IntPtr l) {
		try {
			pushValue(l,Constants.COLOR_BROWN);
			return 1;
		}
		catch(Exception e) {
			LuaDLL.luaL_error(l,e.ToString());
			return 0;
		}
	}
	/// <summary>
	/// Same pattern as set_COLOR_GREEN, writing COLOR_BROWN.
	/// </summary>
	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	public static int set_COLOR_BROWN(System.IntPtr l) {
		try {
			uint v;
			checkType(l,2,out v);
			Constants.COLOR_BROWN=v;
			return 0;
		}
		catch(Exception e) {
			LuaDLL.luaL_error(l,e.ToString());
			return 0;
		}
	}
	/// <summary>
	/// Getter paired with set_V_HERO_lV below; unlike the color fields, this field is handled as a
	/// string.
	/// </summary>
	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	public static int get_V_HERO_lV(System.IntPtr l) {
		try {
			pushValue(l,Constants.V_HERO_lV);
			return 1;
		}
		catch(Exception e) {
			LuaDLL.luaL_error(l,e.ToString());
			return 0;
		}
	}
	/// <summary>
	/// The only setter that takes a string: slot 2 is read as a string rather than a uint, so the
	/// Lua side must supply a value that checkType accepts as one.
	/// </summary>
	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	public static int set_V_HERO_lV(System.IntPtr l) {
		try {
			string v;
			checkType(l,2,out v);
			// Replaces the static string for every reader, C# and Lua alike.
			Constants.V_HERO_lV=v;
			return 0;
		}
		catch(Exception e) {
			LuaDLL.luaL_error(l,e.ToString());
			return 0;
		}
	}
	/// <summary>
	/// The PATH_ getters from here on are read-only like the earlier ones, and each pushes its
	/// field's current value.
	/// </summary>
	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	public static int get_PATH_LOGIN(System.IntPtr l) {
		try {
			pushValue(l,Constants.PATH_LOGIN);
			return 1;
		}
		catch(Exception e) {
			LuaDLL.luaL_error(l,e.ToString());
			return 0;
		}
	}
	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	public static int get_PATH_COMMON(System.IntPtr l) {
		try {
			pushValue(l,Constants.PATH_COMMON);
			return 1;
		}
		catch(Exception e) {
			LuaDLL.luaL_error(l,e.ToString());
			return 0;
		}
	}
	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	public static int get_PATH_PVE(System.IntPtr l) {
		try {
			pushValue(l,Constants.PATH_PVE);
			return 1;
		}
		catch(Exception e) {
			LuaDLL.luaL_error(l,e.ToString());
			return 0;
		}
	}
	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	public static int get_PATH_PVE_STAGE(System.IntPtr l) {
		try {
			pushValue(l,Constants.PATH_PVE_STAGE);
			return 1;
		}
		catch(Exception e) {
			LuaDLL.luaL_error(l,e.ToString());
			return 0;
		}
	}
	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	public static int get_PATH_PVE_NAME(System.IntPtr l) {
		try {
			pushValue(l,Constants.PATH_PVE_NAME);
			return 1;
		}
		catch(Exception e) {
			LuaDLL.luaL_error(l,e.ToString());
			return 0;
		}
	}
	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	public static int get_PATH_PVE_MAP(System.IntPtr l) {
		try {
			pushValue(l,Constants.PATH_PVE_MAP);
			return 1;
		}
		catch(Exception e) {
			LuaDLL.luaL_error(l,e.ToString());
			return 0;
		}
	}
	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	public static int get_PATH_PVE_FORT(System.IntPtr l) {
		try {
			pushValue(l,Constants.PATH_PVE_FORT);
			return 1;
		}
		catch(Exception e) {
			LuaDLL.luaL_error(l,e.ToString());
			return 0;
		}
	}
	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	public static int get_PATH_HERO_PRO(System.IntPtr l) {
		try {
			pushValue(l,Constants.PATH_HERO_PRO);
			return 1;
		}
		catch(Exception e) {
			LuaDLL.luaL_error(l,e.ToString());
			return 0;
		}
	}
	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	public static int get_PATH_YUANFEN(System.IntPtr l) {
		try {
			pushValue(l,Constants.PATH_YUANFEN);
			return 1;
		}
		catch(Exception e) {
			LuaDLL.luaL_error(l,e.ToString());
			return 0;
		}
	}
	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	public static int get_PATH_HERO_IMAGE(System.IntPtr l) {
		try {
			pushValue(l,Constants.PATH_HERO_IMAGE);
			return 1;
		}
		catch(Exception e) {
			LuaDLL.luaL_error(l,e.ToString());
			return 0;
		}
	}
	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	public static int get_PATH_HERO_NAME(System.IntPtr l) {
		try {
			pushValue(l,Constants.PATH_HERO_NAME);
			return 1;
		}
		catch(Exception e) {
			LuaDLL.luaL_error(l,e.ToString());
			return 0;
		}
	}
	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	public static int get_PATH_ICON_ITEM(System.IntPtr l) {
		try {
			pushValue(l,Constants.PATH_ICON_ITEM);
			return 1;
		}
		catch(Exception e) {
			LuaDLL.luaL_error(l,e.ToString());
			return 0;
		}
	}
	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	public static int get_PATH_ICON_SKILL(System.IntPtr l) {
		try {
			pushValue(l,Constants.PATH_ICON_SKILL);
			return 1;
		}
		catch(Exception e) {
			LuaDLL.luaL_error(l,e.ToString());
			return 0;
		}
	}
	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	public static int get_PATH_ICON_MASTER_SKILL(System.IntPtr l) {
		try {
			pushValue(l,Constants.PATH_ICON_MASTER_SKILL);
			return 1;
		}
		catch(Exception e) {
			LuaDLL.luaL_error(l,e.ToString());
			return 0;
		}
	}
	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	public static int get_PATH_ICON_SOLO_SKILL(System.IntPtr l) {
		try {
			pushValue(l,Constants.PATH_ICON_SOLO_SKILL);
			return 1;
		}
		catch(Exception e) {
			LuaDLL.luaL_error(l,e.ToString());
			return 0;
		}
	}
	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	public static int get_PATH_CHAT(System.IntPtr l) {
		try {
			pushValue(l,Constants.PATH_CHAT);
			return 1;
		}
		catch(Exception e) {
			LuaDLL.luaL_error(l,e.ToString());
			return 0;
		}
	}
	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	public static int get_PATH_MAIL(System.IntPtr l) {
		try {
			pushValue(l,Constants.PATH_MAIL);
			return 1;
		}
		catch(Exception e) {
			LuaDLL.luaL_error(l,e.ToString());
			return 0;
		}
	}
	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	public static int get_PATH_SYS_HEAD(System.IntPtr l) {
		try {
			pushValue(l,Constants.PATH_SYS_HEAD);
			return 1;
		}
		catch(Exception e) {
			LuaDLL.luaL_error(l,e.ToString());
			return 0;
		}
	}
	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	public static int get_PATH_ROLE_RELEASE(System.IntPtr l) {
		try {
			pushValue(l,Constants.PATH_ROLE_RELEASE);
			return 1;
		}
		catch(Exception e) {
			LuaDLL.luaL_error(l,e.ToString());
			return 0;
		}
	}
	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	public static int get_PATH_ROLE_SKILL(System.IntPtr l) {
		try {
			pushValue(l,Constants.PATH_ROLE_SKILL);
			return 1;
		}
		catch(Exception e) {
			LuaDLL.luaL_error(l,e.ToString());
			return 0;
		}
	}
	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	public static int get_PATH_ROLE_RANK(System.IntPtr l) {
		try {
			pushValue(l,Constants.PATH_ROLE_RANK);
			return 1;
		}
		catch(Exception e) {
			LuaDLL.luaL_error(l,e.ToString());
			return 0;
		}
	}
	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	public static int get_PATH_MALL(System.IntPtr l) {
		try {
			pushValue(l,Constants.PATH_MALL);
			return 1;
		}
		catch(Exception e) {
			LuaDLL.luaL_error(l,e.ToString());
			return 0;
		}
	}
	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	public static int get_PATH_BATTLE_RESULT(System.IntPtr l) {
		try {
			pushValue(l,Constants.PATH_BATTLE_RESULT);
			return 1;
		}
		catch(Exception e) {
			LuaDLL.luaL_error(l,e.ToString());
			return 0;
		}
	}
	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	public static int get_PATH_HUNPO(System.IntPtr l) {
		try {
			pushValue(l,Constants.PATH_HUNPO);
			return 1;
		}
		catch(Exception e) {
			LuaDLL.luaL_error(l,e.ToString());
			return 0;
		}
	}
	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	public static int get_PATH_FRAGMENT(System.IntPtr l) {
		try {
			pushValue(l,Constants.PATH_FRAGMENT);
			return 1;
		}
		catch(Exception e) {
			LuaDLL.luaL_error(l,e.ToString());
			return 0;
		}
	}
	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	public static int get_PATH_SOUL(System.IntPtr l) {
		try {
			pushValue(l,Constants.PATH_SOUL);
			return 1;
		}
		catch(Exception e) {
			LuaDLL.luaL_error(l,e.ToString());
			return 0;
		}
	}
	/// <summary>
	/// Last accessor in the class; like the other read-only getters, it has no setter in reg.
	/// </summary>
	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	public static int get_DEFAULT_TIME_SCALE(System.IntPtr l) {
		try {
			pushValue(l,Constants.DEFAULT_TIME_SCALE);
			return 1;
		}
		catch(Exception e) {
			LuaDLL.luaL_error(l,e.ToString());
			return 0;
		}
	}
	/// <summary>
	/// Registers the Constants bindings on the given Lua state. Order matters: getTypeTable opens
	/// the table that the addMember calls fill, and createTypeMetatable must come after all of them
	/// to finish the type.
	/// </summary>
	public static void reg(IntPtr l) {
		// "Constants" is the name that Lua scripts use to reach this type.
		getTypeTable(l,"Constants");
		// Each addMember call pairs a Lua-visible name with a getter and an optional setter; the
		// trailing false registers it as a non-instance member, matching the static fields that
		// the accessors read.
		addMember(l,"CONST_AWAKESTATE_NO",get_CONST_AWAKESTATE_NO,null,false);
		addMember(l,"CONST_AWAKESTATE_YES",get_CONST_AWAKESTATE_YES,null,false);
		addMember(l,"CONST_AWAKESTATE_ING",get_CONST_AWAKESTATE_ING,null,false);
		addMember(l,"CONST_AWAKESTATE_ED",get_CONST_AWAKESTATE_ED,null,false);
		addMember(l,"CONST_AWAKE_CONFIG_OPEN",get_CONST_AWAKE_CONFIG_OPEN,null,false);
		addMember(l,"EQUIP_STAR_MAX_LEVEL",get_EQUIP_STAR_MAX_LEVEL,null,false);
		addMember(l,"TIPS_MASK_COLOR",get_TIPS_MASK_COLOR,null,false);
		addMember(l,"WINDOW_MASK_COLOR",get_WINDOW_MASK_COLOR,null,false);
		// From here on, five members get a setter: the four COLOR_ fields and V_HERO_lV. The other
		// 35 of the 40 registered members pass null and have no setter registered.
		addMember(l,"COLOR_GREEN",get_COLOR_GREEN,set_COLOR_GREEN,false);
		addMember(l,"COLOR_RED",get_COLOR_RED,set_COLOR_RED,false);
		addMember(l,"COLOR_GRAY",get_COLOR_GRAY,set_COLOR_GRAY,false);
		addMember(l,"COLOR_BROWN",get_COLOR_BROWN,set_COLOR_BROWN,false);
		// Registered with its getter and setter under the same spelling as the C# field, so Lua
		// scripts must use that exact name.
		addMember(l,"V_HERO_lV",get_V_HERO_lV,set_V_HERO_lV,false);
		// All PATH_ entries are registered getter-only.
		addMember(l,"PATH_LOGIN",get_PATH_LOGIN,null,false);
		addMember(l,"PATH_COMMON",get_PATH_COMMON,null,false);
		addMember(l,"PATH_PVE",get_PATH_PVE,null,false);
		addMember(l,"PATH_PVE_STAGE",get_PATH_PVE_STAGE,null,false);
		addMember(l,"PATH_PVE_NAME",get_PATH_PVE_NAME,null,false);
		addMember(l,"PATH_PVE_MAP",get_PATH_PVE_MAP,null,false);
		addMember(l,"PATH_PVE_FORT",get_PATH_PVE_FORT,null,false);
		addMember(l,"PATH_HERO_PRO",get_PATH_HERO_PRO,null,false);
		addMember(l,"PATH_YUANFEN",get_PATH_YUANFEN,null,false);
		addMember(l,"PATH_HERO_IMAGE",get_PATH_HERO_IMAGE,null,false);
		addMember(l,"PATH_HERO_NAME",get_PATH_HERO_NAME,null,false);
		addMember(l,"PATH_ICON_ITEM",get_PATH_ICON_ITEM,null,false);
		addMember(l,"PATH_ICON_SKILL",get_PATH_ICON_SKILL,null,false);
		addMember(l,"PATH_ICON_MASTER_SKILL",get_PATH_ICON_MASTER_SKILL,null,false);
		addMember(l,"PATH_ICON_SOLO_SKILL",get_PATH_ICON_SOLO_SKILL,null,false);
		addMember(l,"PATH_CHAT",get_PATH_CHAT,null,false);
		addMember(l,"PATH_MAIL",get_PATH_MAIL,null,false);
		addMember(l,"PATH_SYS_HEAD",get_PATH_SYS_HEAD,null,false);
		addMember(l,"PATH_ROLE_RELEASE",get_PATH_ROLE_RELEASE,null,false);
		addMember(l,"PATH_ROLE_SKILL",get_PATH_ROLE_SKILL,null,false);
		addMember(l,"PATH_ROLE_RANK",get_PATH_ROLE_RANK,null,false);
		addMember(l,"PATH_MALL",get_PATH_MALL,null,false);
		addMember(l,"PATH_BATTLE_RESULT",get_PATH_BATTLE_RESULT,null,false);
		addMember(l,"PATH_HUNPO",get_PATH_HUNPO,null,false);
		addMember(l,"PATH_FRAGMENT",get_PATH_FRAGMENT,null,false);
		addMember(l,"PATH_SOUL",get_PATH_SOUL,null,false);
		addMember(l,"DEFAULT_TIME_SCALE",get_DEFAULT_TIME_SCALE,null,false);
		// Completes the type, using constructor as its creation function and typeof(Constants) as
		// the C# type it binds to; the members added above become part of the finished type.
		createTypeMetatable(l,constructor, typeof(Constants));
	}
}
