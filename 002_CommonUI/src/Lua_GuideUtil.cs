/*
 * Forwards the static helpers of GuideUtil to Lua. Each callback reads positional arguments from
 * the Lua stack in order and calls the matching GuideUtil method. When that method returns a
 * value, the callback pushes it as one result; otherwise it returns 0 results. Any exception
 * becomes a Lua error holding its text. HasEquip_s is the one callback that chooses between two
 * overloads by counting arguments. reg builds the GuideUtil type table with twelve static
 * functions and a constructor.
 */
using System;
using LuaInterface;
using SLua;
public class Lua_GuideUtil : LuaObject {
	/// <summary>
	/// Creates a GuideUtil with no arguments and returns it as the single result. The wrappers
	/// below all call static methods, so they do not use this instance.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int constructor(IntPtr l) {
		try {
            
            GuideUtil o =new GuideUtil();
            
			pushValue(l, o);
			return 1;
		}
		catch(Exception e) {
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	/// <summary>
	/// Reads six arguments in order: two UICompment objects, a Lua table, a boolean, a string, and
	/// a float array from slot 6 read into a Single[]. They are passed unchanged to drawByMainUI,
	/// and nothing is returned to Lua.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int drawByMainUI_s(IntPtr l) {
		try {
				CommonUI.UI.UICompment a1;
				checkType<CommonUI.UI.UICompment>(l,1,out a1);
				CommonUI.UI.UICompment a2;
				checkType<CommonUI.UI.UICompment>(l,2,out a2);
				LuaTable a3;
				checkType(l,3,out a3);
				System.Boolean a4;
				checkType(l,4,out a4);
				System.String a5;
				checkType(l,5,out a5);
				System.Single[] a6;
				checkType(l,6,out a6);
				GuideUtil.drawByMainUI(a1,a2,a3,a4,a5,a6);
			return 0;
		}
		catch(Exception e) {
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	/// <summary>
	/// Same layout as drawByMainUI_s without the string argument, so the float array moves from
	/// slot 6 to slot 5.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int drawMultipleUIGuide_s(IntPtr l) {
		try {
				CommonUI.UI.UICompment a1;
				checkType<CommonUI.UI.UICompment>(l,1,out a1);
				CommonUI.UI.UICompment a2;
				checkType<CommonUI.UI.UICompment>(l,2,out a2);
				LuaTable a3;
				checkType(l,3,out a3);
				System.Boolean a4;
				checkType(l,4,out a4);
				System.Single[] a5;
				checkType(l,5,out a5);
				GuideUtil.drawMultipleUIGuide(a1,a2,a3,a4,a5);
			return 0;
		}
		catch(Exception e) {
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	/// <summary>
	/// Matches drawMultipleUIGuide_s through slot 5, then reads a second boolean from slot 6. The
	/// two booleans are told apart only by their position.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int draw_s(IntPtr l) {
		try {
				CommonUI.UI.UICompment a1;
				checkType<CommonUI.UI.UICompment>(l,1,out a1);
				CommonUI.UI.UICompment a2;
				checkType<CommonUI.UI.UICompment>(l,2,out a2);
				LuaTable a3;
				checkType(l,3,out a3);
				System.Boolean a4;
				checkType(l,4,out a4);
				System.Single[] a5;
				checkType(l,5,out a5);
				System.Boolean a6;
				checkType(l,6,out a6);
				GuideUtil.draw(a1,a2,a3,a4,a5,a6);
			return 0;
		}
		catch(Exception e) {
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	/// <summary>
	/// need_guide takes a string key, while NeedGuide below takes an Int32. Each pushes its call's
	/// return value as one result.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int need_guide_s(IntPtr l) {
		try {
				System.String a1;
				checkType(l,1,out a1);
				var ret=GuideUtil.need_guide(a1);
				pushValue(l,ret);
				return 1;
		}
		catch(Exception e) {
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	/// <summary>
	/// Looks up a guide constant by its string key and pushes whatever GetGuideConstantsInt
	/// returns. GetGuideConstantsStr_s below does the same with GetGuideConstantsStr.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int GetGuideConstantsInt_s(IntPtr l) {
		try {
				System.String a1;
				checkType(l,1,out a1);
				var ret=GuideUtil.GetGuideConstantsInt(a1);
				pushValue(l,ret);
				return 1;
		}
		catch(Exception e) {
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int GetGuideConstantsStr_s(IntPtr l) {
		try {
				System.String a1;
				checkType(l,1,out a1);
				var ret=GuideUtil.GetGuideConstantsStr(a1);
				pushValue(l,ret);
				return 1;
		}
		catch(Exception e) {
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	/// <summary>
	/// Takes no arguments and pushes the value of IsRepeatStoryWhenPvEFailed as the only result.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int IsRepeatStoryWhenPvEFailed_s(IntPtr l) {
		try {
				var ret=GuideUtil.IsRepeatStoryWhenPvEFailed();
				pushValue(l,ret);
				return 1;
		}
		catch(Exception e) {
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int NeedGuide_s(IntPtr l) {
		try {
				System.Int32 a1;
				checkType(l,1,out a1);
				var ret=GuideUtil.NeedGuide(a1);
				pushValue(l,ret);
				return 1;
		}
		catch(Exception e) {
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	/// <summary>
	/// Reads one Int32 from slot 1, passes it to CompleteGuide4Obj and returns no values.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int CompleteGuide4Obj_s(IntPtr l) {
		try {
				System.Int32 a1;
				checkType(l,1,out a1);
				GuideUtil.CompleteGuide4Obj(a1);
			return 0;
		}
		catch(Exception e) {
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int drawBtnBackGuide_s(IntPtr l) {
		try {
				CommonUI.UI.UICompment a1;
				checkType<CommonUI.UI.UICompment>(l,1,out a1);
				GuideUtil.drawBtnBackGuide(a1);
			return 0;
		}
		catch(Exception e) {
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	/// <summary>
	/// Slot 1 is the component and slot 2 a boolean, both handed to drawBtnCloseGuide without
	/// change.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int drawBtnCloseGuide_s(IntPtr l) {
		try {
				CommonUI.UI.UICompment a1;
				checkType<CommonUI.UI.UICompment>(l,1,out a1);
				System.Boolean a2;
				checkType(l,2,out a2);
				GuideUtil.drawBtnCloseGuide(a1,a2);
			return 0;
		}
		catch(Exception e) {
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	/// <summary>
	/// Picks an overload by argument count, which lua_gettop reports. For example, HasEquip(hero)
	/// gives argc 1 and calls the one-argument overload. HasEquip(hero, t) gives argc 2 and reads t
	/// through checkEnum as an EquipType first. Zero, three or more arguments match neither branch
	/// and fall through to the error below.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int HasEquip_s(IntPtr l) {
		try {
			int argc = LuaDLL.lua_gettop(l);
			if(argc==1){
				HeroData a1;
				checkType<HeroData>(l,1,out a1);
				var ret=GuideUtil.HasEquip(a1);
				pushValue(l,ret);
				return 1;
			}
			else if(argc==2){
				HeroData a1;
				checkType<HeroData>(l,1,out a1);
				com.GardeVan.Protocol.EquipType a2;
				checkEnum<com.GardeVan.Protocol.EquipType>(l,2,out a2);
				var ret=GuideUtil.HasEquip(a1,a2);
				pushValue(l,ret);
				return 1;
			}
			LuaDLL.luaL_error(l,"No matched override function to call");
			return 0;
		}
		catch(Exception e) {
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	/// <summary>
	/// Adds the twelve static wrappers to the GuideUtil table, then closes it with
	/// createTypeMetatable, so the metatable call has to stay last. A wrapper left out of this list
	/// cannot be called from Lua.
	/// </summary>
	static public void reg(IntPtr l) {
		getTypeTable(l,"GuideUtil");
		addMember(l,drawByMainUI_s);
		addMember(l,drawMultipleUIGuide_s);
		addMember(l,draw_s);
		addMember(l,need_guide_s);
		addMember(l,GetGuideConstantsInt_s);
		addMember(l,GetGuideConstantsStr_s);
		addMember(l,IsRepeatStoryWhenPvEFailed_s);
		addMember(l,NeedGuide_s);
		addMember(l,CompleteGuide4Obj_s);
		addMember(l,drawBtnBackGuide_s);
		addMember(l,drawBtnCloseGuide_s);
		addMember(l,HasEquip_s);
		createTypeMetatable(l,constructor, typeof(GuideUtil));
	}
}
