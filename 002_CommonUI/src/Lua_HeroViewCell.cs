/*
 * Exposes HeroViewCell to Lua through SLua. Each static function reads its arguments from the Lua
 * stack, calls the matching constructor, method, field or property on the C# object, pushes any
 * result and returns how many values it pushed. Any exception is caught and raised in Lua as an
 * error carrying the exception text. reg builds the HeroViewCell type table for a Lua state, wires
 * these functions into it and ties the type to DisplayNode as its parent.
 */
using UnityEngine;
using SLua;
using LuaInterface;
using System;
public class Lua_HeroViewCell : LuaObject {
[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static public int constructor(IntPtr l) {
		try {
			// Slot 1 holds the value the constructor was called on, so a count of 2 means one real
			// argument (a UERoot at slot 2) and a count of 1 means none; any other count ends in
			// the "New object failed." error.
			int argc = LuaDLL.lua_gettop(l);
			if (argc == 2) {
				CommonUI.Editor.UI.UERoot a1;
				checkType<CommonUI.Editor.UI.UERoot>(l,2,out a1);
				HeroViewCell o;
				o=new HeroViewCell(a1);
				pushValue(l,o);
				return 1;
			}
			else if (argc == 1) {
				HeroViewCell o;
				o=new HeroViewCell();
				pushValue(l,o);
				return 1;
			}
			LuaDLL.luaL_error(l, "New object failed.");
		} catch (Exception e) {
			LuaDLL.luaL_error(l, e.ToString());
		}
		return 0;
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static public int SetData(IntPtr l) {
		try {
			// checkSelf takes the instance from slot 1, so the first real argument sits at slot 2.
			HeroViewCell self=(HeroViewCell)checkSelf(l);
			HeroData a1;
			checkType<HeroData>(l,2,out a1);
			self.SetData(a1);
			// Returns 0 because nothing is pushed back to Lua for this call.
			return 0;
		} catch (Exception e) {
			LuaDLL.luaL_error(l, e.ToString());
		}
		return 0;
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static public int getStrByProType_s(IntPtr l) {
		try {
			int a1;
			// This is a static call with no instance on the stack, so the int argument is read
			// from slot 1 rather than slot 2.
			checkType(l,1,out a1);
			var ret=HeroViewCell.getStrByProType(a1);
			pushValue(l,ret);
			return 1;
		} catch (Exception e) {
			LuaDLL.luaL_error(l, e.ToString());
		}
		return 0;
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static public int get_data(IntPtr l) {
		try {
			HeroViewCell self=(HeroViewCell)checkSelf(l);
			pushValue(l,self.data);
			return 1;
		} catch (Exception e) {
			LuaDLL.luaL_error(l, e.ToString());
		}
		return 0;
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static public int set_data(IntPtr l) {
		try {
			HeroViewCell self=(HeroViewCell)checkSelf(l);
			HeroData v;
			checkType<HeroData>(l,2,out v);
			self.data=v;
			return 0;
		} catch (Exception e) {
			LuaDLL.luaL_error(l, e.ToString());
		}
		return 0;
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static public int get_cav_wujiang001(IntPtr l) {
		try {
			HeroViewCell self=(HeroViewCell)checkSelf(l);
			pushValue(l,self.cav_wujiang001);
			return 1;
		} catch (Exception e) {
			LuaDLL.luaL_error(l, e.ToString());
		}
		return 0;
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static public int set_cav_wujiang001(IntPtr l) {
		try {
			HeroViewCell self=(HeroViewCell)checkSelf(l);
			CommonUI.Editor.UI.UECanvas v;
			checkType<CommonUI.Editor.UI.UECanvas>(l,2,out v);
			self.cav_wujiang001=v;
			return 0;
		} catch (Exception e) {
			LuaDLL.luaL_error(l, e.ToString());
		}
		return 0;
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static public int get_img_xuanzhong(IntPtr l) {
		try {
			HeroViewCell self=(HeroViewCell)checkSelf(l);
			pushValue(l,self.img_xuanzhong);
			return 1;
		} catch (Exception e) {
			LuaDLL.luaL_error(l, e.ToString());
		}
		return 0;
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static public int set_img_xuanzhong(IntPtr l) {
		try {
			HeroViewCell self=(HeroViewCell)checkSelf(l);
			CommonUI.Editor.UI.UEImageBox v;
			checkType<CommonUI.Editor.UI.UEImageBox>(l,2,out v);
			self.img_xuanzhong=v;
			return 0;
		} catch (Exception e) {
			LuaDLL.luaL_error(l, e.ToString());
		}
		return 0;
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static public int get_Height(IntPtr l) {
		try {
			HeroViewCell self=(HeroViewCell)checkSelf(l);
			pushValue(l,self.Height);
			return 1;
		} catch (Exception e) {
			LuaDLL.luaL_error(l, e.ToString());
		}
		return 0;
	}
	static public void reg(IntPtr l) {
		getTypeTable(l,"HeroViewCell");
		addMember(l,SetData);
		addMember(l,getStrByProType_s);
		// The true flag registers the member as per-instance, and passing both a getter and a
		// setter makes it readable and writable from Lua.
		addMember(l,"data",get_data,set_data,true);
		addMember(l,"cav_wujiang001",get_cav_wujiang001,set_cav_wujiang001,true);
		addMember(l,"img_xuanzhong",get_img_xuanzhong,set_img_xuanzhong,true);
		// Passing null as the setter leaves Height read-only from Lua.
		addMember(l,"Height",get_Height,null,true);
		// Comes after every addMember call so that it finishes the table started by getTypeTable,
		// attaches the constructor above and records DisplayNode as the base type.
		createTypeMetatable(l,constructor, typeof(HeroViewCell),typeof(CommonUI.Node.DisplayNode));
	}
}
