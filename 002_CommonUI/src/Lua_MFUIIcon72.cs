/*
 * Exposes MFUIIcon72 to Lua scripts through SLua. Each static function is a native callback that
 * reads its arguments from the Lua stack, calls the matching instance member, and pushes any
 * result back. reg must run on a Lua state to fill the type table, bind those callbacks under
 * their Lua names and attach the metatable; only then can scripts construct icons or use the
 * members. Each callback takes the receiver from stack slot 1 via checkSelf, reads further
 * arguments from slot 2 upward, and returns the number of values it pushed. Any exception inside a
 * callback is turned into a Lua error instead of leaving the callback.
 */
using System;
using CommonUI.Editor.UI;
using Engine.Utility;
using UnityEngine;
using KKSG;

/// <summary>
/// Apart from the empty constructor, every member is static and no fields are declared, so calls
/// keep no state between them.
/// </summary>
public class Lua_MFUIIcon72 : SLua.LuaObject {

	public Lua_MFUIIcon72() {}

	/// <summary>
	/// MonoPInvokeCallback lets ahead-of-time runtimes hand this static method to native Lua as a
	/// callback; every bound function below carries it for the same reason.
	/// </summary>
	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	public static int constructor(IntPtr l) {
		try {
			MFUIIcon72 o;
			o=new MFUIIcon72();
			pushValue(l,o);
			return 1;
		}
		catch(Exception e) {
			// Sends the full exception text from ToString, stack trace included, to Lua as an
			// error; the 0 that follows means no return values.
			LuaInterface.LuaDLL.luaL_error(l,e.ToString());
			return 0;
		}
	}

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	public static int SetHeadQualityImg(IntPtr l) {
		try {
			MFUIIcon72 self=(MFUIIcon72)checkSelf(l);
			System.Int32 a1;
			checkType(l,2,out a1);
			System.Int32 a2;
			checkType(l,3,out a2);
			System.Int32 a3;
			checkType(l,4,out a3);
			self.SetHeadQualityImg(a1,a2,a3);
			// Nothing is pushed, so the Lua caller receives no values from this call.
			return 0;
		}
		catch(Exception e) {
			LuaInterface.LuaDLL.luaL_error(l,e.ToString());
			return 0;
		}
	}

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	public static int setYizhuangbeiShow(IntPtr l) {
		try {
			MFUIIcon72 self=(MFUIIcon72)checkSelf(l);
			System.Boolean a1;
			checkType(l,2,out a1);
			self.setYizhuangbeiShow(a1);
			return 0;
		}
		catch(Exception e) {
			LuaInterface.LuaDLL.luaL_error(l,e.ToString());
			return 0;
		}
	}

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	public static int SetItem(IntPtr l) {
		try {
			MFUIIcon72 self=(MFUIIcon72)checkSelf(l);
			KKSG.Item a1;
			checkType(l,2,out a1);
			self.SetItem(a1);
			return 0;
		}
		catch(Exception e) {
			LuaInterface.LuaDLL.luaL_error(l,e.ToString());
			return 0;
		}
	}

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	public static int SetAllExpectedSize(IntPtr l) {
		try {
			MFUIIcon72 self=(MFUIIcon72)checkSelf(l);
			System.Single a1;
			checkType(l,2,out a1);
			System.Single a2;
			checkType(l,3,out a2);
			self.SetAllExpectedSize(a1,a2);
			return 0;
		}
		catch(Exception e) {
			LuaInterface.LuaDLL.luaL_error(l,e.ToString());
			return 0;
		}
	}

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	public static int GetStars(IntPtr l) {
		try {
			MFUIIcon72 self=(MFUIIcon72)checkSelf(l);
			CommonUI.Editor.UI.UEImageBox[] ret=self.GetStars();
			pushValue(l,ret);
			return 1;
		}
		catch(Exception e) {
			LuaInterface.LuaDLL.luaL_error(l,e.ToString());
			return 0;
		}
	}

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static public int get_mLblNum(IntPtr l) {
		try {
			MFUIIcon72 self=(MFUIIcon72)checkSelf(l);
			pushValue(l,self.mLblNum);
			return 1;
		}
		catch(Exception e) {
			LuaInterface.LuaDLL.luaL_error(l,e.ToString());
			return 0;
		}
	}

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static public int set_mLblNum(IntPtr l) {
		try {
			MFUIIcon72 self=(MFUIIcon72)checkSelf(l);
			CommonUI.Editor.UI.UELabel v;
			checkType(l,2,out v);
			self.mLblNum=v;
			return 0;
		}
		catch(Exception e) {
			LuaInterface.LuaDLL.luaL_error(l,e.ToString());
			return 0;
		}
	}

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static public int get_img_yizhuangbei(IntPtr l) {
		try {
			MFUIIcon72 self=(MFUIIcon72)checkSelf(l);
			pushValue(l,self.img_yizhuangbei);
			return 1;
		}
		catch(Exception e) {
			LuaInterface.LuaDLL.luaL_error(l,e.ToString());
			return 0;
		}
	}

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static public int set_img_yizhuangbei(IntPtr l) {
		try {
			MFUIIcon72 self=(MFUIIcon72)checkSelf(l);
			CommonUI.Editor.UI.UEImageBox v;
			checkType(l,2,out v);
			self.img_yizhuangbei=v;
			return 0;
		}
		catch(Exception e) {
			LuaInterface.LuaDLL.luaL_error(l,e.ToString());
			return 0;
		}
	}

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static public int get_img_gou(IntPtr l) {
		try {
			MFUIIcon72 self=(MFUIIcon72)checkSelf(l);
			pushValue(l,self.img_gou);
			return 1;
		}
		catch(Exception e) {
			LuaInterface.LuaDLL.luaL_error(l,e.ToString());
			return 0;
		}
	}

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static public int set_img_gou(IntPtr l) {
		try {
			MFUIIcon72 self=(MFUIIcon72)checkSelf(l);
			CommonUI.Editor.UI.UEImageBox v;
			checkType(l,2,out v);
			self.img_gou=v;
			return 0;
		}
		catch(Exception e) {
			LuaInterface.LuaDLL.luaL_error(l,e.ToString());
			return 0;
		}
	}

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static public int get_cav_tb7272xing(IntPtr l) {
		try {
			MFUIIcon72 self=(MFUIIcon72)checkSelf(l);
			pushValue(l,self.cav_tb7272xing);
			return 1;
		}
		catch(Exception e) {
			LuaInterface.LuaDLL.luaL_error(l,e.ToString());
			return 0;
		}
	}

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static public int set_cav_tb7272xing(IntPtr l) {
		try {
			MFUIIcon72 self=(MFUIIcon72)checkSelf(l);
			CommonUI.Editor.UI.UECanvas v;
			checkType(l,2,out v);
			self.cav_tb7272xing=v;
			return 0;
		}
		catch(Exception e) {
			LuaInterface.LuaDLL.luaL_error(l,e.ToString());
			return 0;
		}
	}

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static public int get_img_tixing(IntPtr l) {
		try {
			MFUIIcon72 self=(MFUIIcon72)checkSelf(l);
			pushValue(l,self.img_tixing);
			return 1;
		}
		catch(Exception e) {
			LuaInterface.LuaDLL.luaL_error(l,e.ToString());
			return 0;
		}
	}

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static public int set_img_tixing(IntPtr l) {
		try {
			MFUIIcon72 self=(MFUIIcon72)checkSelf(l);
			CommonUI.Editor.UI.UEImageBox v;
			checkType(l,2,out v);
			self.img_tixing=v;
			return 0;
		}
		catch(Exception e) {
			LuaInterface.LuaDLL.luaL_error(l,e.ToString());
			return 0;
		}
	}

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static public int get_cavLevel(IntPtr l) {
		try {
			MFUIIcon72 self=(MFUIIcon72)checkSelf(l);
			pushValue(l,self.cavLevel);
			return 1;
		}
		catch(Exception e) {
			LuaInterface.LuaDLL.luaL_error(l,e.ToString());
			return 0;
		}
	}

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static public int set_cavLevel(IntPtr l) {
		try {
			MFUIIcon72 self=(MFUIIcon72)checkSelf(l);
			CommonUI.Editor.UI.UECanvas v;
			checkType(l,2,out v);
			self.cavLevel=v;
			return 0;
		}
		catch(Exception e) {
			LuaInterface.LuaDLL.luaL_error(l,e.ToString());
			return 0;
		}
	}

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static public int get_Hero(IntPtr l) {
		try {
			MFUIIcon72 self=(MFUIIcon72)checkSelf(l);
			pushValue(l,self.Hero);
			return 1;
		}
		catch(Exception e) {
			LuaInterface.LuaDLL.luaL_error(l,e.ToString());
			return 0;
		}
	}

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static public int set_Hero(IntPtr l) {
		try {
			MFUIIcon72 self=(MFUIIcon72)checkSelf(l);

			// HeroConfig is not namespace-qualified here, so it resolves through the using
			// directives at the top of the file.
			HeroConfig v;
			checkType(l,2,out v);
			self.Hero=v;
			return 0;
		}
		catch(Exception e) {
			LuaInterface.LuaDLL.luaL_error(l,e.ToString());
			return 0;
		}
	}

	/// <summary>
	/// The value is read as an Int32, so the Lua number given must fit that type.
	/// </summary>
	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static public int set_Num(IntPtr l) {
		try {
			MFUIIcon72 self=(MFUIIcon72)checkSelf(l);
			System.Int32 v;
			checkType(l,2,out v);
			self.Num=v;
			return 0;
		}
		catch(Exception e) {
			LuaInterface.LuaDLL.luaL_error(l,e.ToString());
			return 0;
		}
	}

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static public int set_Level(IntPtr l) {
		try {
			MFUIIcon72 self=(MFUIIcon72)checkSelf(l);
			System.Int32 v;
			checkType(l,2,out v);
			self.Level=v;
			return 0;
		}
		catch(Exception e) {
			LuaInterface.LuaDLL.luaL_error(l,e.ToString());
			return 0;
		}
	}

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static public int get_XuanzhongGouShow(IntPtr l) {
		try {
			MFUIIcon72 self=(MFUIIcon72)checkSelf(l);
			pushValue(l,self.XuanzhongGouShow);
			return 1;
		}
		catch(Exception e) {
			LuaInterface.LuaDLL.luaL_error(l,e.ToString());
			return 0;
		}
	}

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static public int set_XuanzhongGouShow(IntPtr l) {
		try {
			MFUIIcon72 self=(MFUIIcon72)checkSelf(l);
			System.Boolean v;
			checkType(l,2,out v);
			self.XuanzhongGouShow=v;
			return 0;
		}
		catch(Exception e) {
			LuaInterface.LuaDLL.luaL_error(l,e.ToString());
			return 0;
		}
	}

	/// <summary>
	/// Must run once per Lua state before scripts use MFUIIcon72; its steps must keep this order:
	/// open the type table, add members, then create the metatable.
	/// </summary>
	static public void reg(IntPtr l) {
		// Opens the table named "MFUIIcon72"; every addMember call below writes into it, so they
		// must come before createTypeMetatable.
		getTypeTable(l,"MFUIIcon72");
		// The five methods are bound by function reference alone, with no separate Lua name given
		// here.
		addMember(l,SetHeadQualityImg);
		addMember(l,setYizhuangbeiShow);
		addMember(l,SetItem);
		addMember(l,SetAllExpectedSize);
		addMember(l,GetStars);
		// Property bindings give the Lua name, getter and setter explicitly, so each name string
		// is what scripts must use.
		addMember(l,"mLblNum",get_mLblNum,set_mLblNum,true);
		addMember(l,"img_yizhuangbei",get_img_yizhuangbei,set_img_yizhuangbei,true);
		addMember(l,"img_gou",get_img_gou,set_img_gou,true);
		addMember(l,"cav_tb7272xing",get_cav_tb7272xing,set_cav_tb7272xing,true);
		addMember(l,"img_tixing",get_img_tixing,set_img_tixing,true);
		addMember(l,"cavLevel",get_cavLevel,set_cavLevel,true);
		addMember(l,"Hero",get_Hero,set_Hero,true);
		// A null getter makes Num, and Level on the next line, write-only from Lua: scripts can
		// assign them but cannot read them through this binding.
		addMember(l,"Num",null,set_Num,true);
		addMember(l,"Level",null,set_Level,true);
		addMember(l,"XuanzhongGouShow",get_XuanzhongGouShow,set_XuanzhongGouShow,true);
		// Registers the constructor and names MFUIQualityBox as the parent type, so members bound
		// for that type can be reached from MFUIIcon72 objects without being listed here.
		createTypeMetatable(l,constructor, typeof(MFUIIcon72),typeof(MFUIQualityBox));
	}
}
