/*
 * Exposes the C# TabUIHeroValue class to Lua scripts through SLua. Each constructor, method and
 * field gets a static callback that reads arguments off the Lua stack, calls the real member and
 * pushes any result back. Instance members fetch the target object with checkSelf from stack slot
 * 1 and read arguments from slot 2 onward. Static members, whose wrappers end in _s, read from
 * slot 1. Every callback returns how many values it left on the stack and turns a thrown exception
 * into a Lua error carrying the exception text. None of this is reachable until reg runs against a
 * Lua state to build the type table, attach the callbacks and link the type to DisplayNode.
 */
using System;
using LuaInterface;
using SLua;

/// <summary>
/// Binding class for TabUIHeroValue. It inherits its stack helpers (checkSelf, checkType,
/// checkEnum, pushValue, addMember) and the metatable builders from LuaObject. It keeps no state of
/// its own, so all data lives in the wrapped TabUIHeroValue objects and in that class's static
/// fields.
/// </summary>
public class Lua_TabUIHeroValue : LuaObject {

	public Lua_TabUIHeroValue() {
	}

	/// <summary>
	/// The attribute marks the static method as a callback that native Lua code may invoke, which
	/// ahead-of-time compiled platforms need because they cannot generate such delegates at run
	/// time. Every wrapper in this class carries it for the same reason.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int constructor(IntPtr l) {
		try {
			TabUIHeroValue o;
			HeroInfoUI a1;
			// Constructor arguments start at slot 2 because a call made on the type table passes
			// that table first, in slot 1.
			checkType<HeroInfoUI>(l, 2, out a1);
			HeroData a2;
			checkType<HeroData>(l, 3, out a2);
			System.Boolean a3;
			checkType(l, 4, out a3);
			// The three values go to the TabUIHeroValue constructor in stack order: the HeroInfoUI
			// from slot 2, the HeroData from slot 3, then the Boolean from slot 4.
			o=new TabUIHeroValue(a1,a2,a3);
			// pushValue hands the new object to Lua, and the return value of 1 tells Lua that one
			// result sits on the stack.
			pushValue(l,o);
			return 1;
		}
		catch (Exception e) {
			// ToString includes the exception type, message and stack trace, so the calling script
			// sees the full C# failure as a Lua error. The 0 that follows reports that no results
			// were pushed.
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int equipChangeUpdate(IntPtr l) {
		try {
			// checkSelf reads the receiver from slot 1, where Lua puts it for a colon call such as
			// obj:equipChangeUpdate(view). If slot 1 holds an object of another type, the cast
			// throws and the catch block reports it to Lua.
			TabUIHeroValue self=(TabUIHeroValue)checkSelf(l);
			com.GardeVan.Protocol.HeroView a1;
			checkType<com.GardeVan.Protocol.HeroView>(l, 2, out a1);
			// The wrapped method is void, so nothing is pushed and the wrapper returns 0.
			self.equipChangeUpdate(a1);
			return 0;
		}
		catch (Exception e) {
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int showJinjieEffect(IntPtr l) {
		try {
			TabUIHeroValue self=(TabUIHeroValue)checkSelf(l);
			com.GardeVan.Protocol.HeroView a1;
			checkType<com.GardeVan.Protocol.HeroView>(l, 2, out a1);
			// Same shape as equipChangeUpdate: one HeroView from slot 2, forwarded unchanged, and
			// no result.
			self.showJinjieEffect(a1);
			return 0;
		}
		catch (Exception e) {
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int showStatUpEffect(IntPtr l) {
		try {
			TabUIHeroValue self=(TabUIHeroValue)checkSelf(l);
			System.Int32 a1;
			checkType(l, 2, out a1);
			// showStatUpEffect takes a plain Int32 from slot 2, which checkType reads from the Lua
			// value.
			self.showStatUpEffect(a1);
			return 0;
		}
		catch (Exception e) {
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int StarImgFly(IntPtr l) {
		try {
			TabUIHeroValue self=(TabUIHeroValue)checkSelf(l);
			System.Collections.IEnumerator o;
			// StarImgFly returns an IEnumerator, which is pushed to Lua as one result. This
			// wrapper does not step through it; whatever receives it decides how it is run.
			o=self.StarImgFly();
			pushValue(l,o);
			return 1;
		}
		catch (Exception e) {
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int FinishTipShow(IntPtr l) {
		try {
			TabUIHeroValue self=(TabUIHeroValue)checkSelf(l);
			// FinishTipShow, updateTx and update take no arguments beyond the receiver and push
			// nothing, so Lua calls them only for their effect on the object.
			self.FinishTipShow();
			return 0;
		}
		catch (Exception e) {
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int ShowFlyTxt(IntPtr l) {
		try {
			TabUIHeroValue self=(TabUIHeroValue)checkSelf(l);
			System.Collections.Generic.List<System.String> a1;
			// ShowFlyTxt needs its three arguments in this order: a list of strings in slot 2, a
			// Point2D in slot 3 and an Int32 in slot 4.
			checkType<System.Collections.Generic.List<System.String>>(l, 2, out a1);
			CommonUI.Gemo.Point2D a2;
			checkType<CommonUI.Gemo.Point2D>(l, 3, out a2);
			System.Int32 a3;
			checkType(l, 4, out a3);
			self.ShowFlyTxt(a1,a2,a3);
			return 0;
		}
		catch (Exception e) {
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int updateTx(IntPtr l) {
		try {
			TabUIHeroValue self=(TabUIHeroValue)checkSelf(l);
			self.updateTx();
			return 0;
		}
		catch (Exception e) {
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int GetSuitableEquipNum(IntPtr l) {
		try {
			TabUIHeroValue self=(TabUIHeroValue)checkSelf(l);
			System.Int32 a1;
			checkType(l, 2, out a1);
			// The Int32 argument is forwarded as is, and whatever GetSuitableEquipNum returns
			// becomes the single value the Lua call returns.
			var ret=self.GetSuitableEquipNum(a1);
			pushValue(l,ret);
			return 1;
		}
		catch (Exception e) {
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int update(IntPtr l) {
		try {
			TabUIHeroValue self=(TabUIHeroValue)checkSelf(l);
			self.update();
			return 0;
		}
		catch (Exception e) {
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int canNotDoBreakTip(IntPtr l) {
		try {
			TabUIHeroValue self=(TabUIHeroValue)checkSelf(l);
			// canNotDoBreakTip, canBreak, canJinjie and canShengxing share one pattern: call the
			// wrapped check on the receiver and push its return value as the single result.
			var ret=self.canNotDoBreakTip();
			pushValue(l,ret);
			return 1;
		}
		catch (Exception e) {
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int canBreak(IntPtr l) {
		try {
			TabUIHeroValue self=(TabUIHeroValue)checkSelf(l);
			var ret=self.canBreak();
			pushValue(l,ret);
			return 1;
		}
		catch (Exception e) {
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int canJinjie(IntPtr l) {
		try {
			TabUIHeroValue self=(TabUIHeroValue)checkSelf(l);
			var ret=self.canJinjie();
			pushValue(l,ret);
			return 1;
		}
		catch (Exception e) {
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int canShengxing(IntPtr l) {
		try {
			TabUIHeroValue self=(TabUIHeroValue)checkSelf(l);
			var ret=self.canShengxing();
			pushValue(l,ret);
			return 1;
		}
		catch (Exception e) {
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int Init(IntPtr l) {
		try {
			TabUIHeroValue self=(TabUIHeroValue)checkSelf(l);
			HeroData a1;
			checkType<HeroData>(l, 2, out a1);
			// Init forwards the HeroData in slot 2 to an object that already exists; it is a
			// separate call from the constructor, which received its own HeroData.
			self.Init(a1);
			return 0;
		}
		catch (Exception e) {
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int OnTabButtonClick(IntPtr l) {
		try {
			TabUIHeroValue self=(TabUIHeroValue)checkSelf(l);
			CommonUI.Node.DisplayNode a1;
			checkType<CommonUI.Node.DisplayNode>(l, 2, out a1);
			// OnTabButtonClick, ShowEquipInfo, OnEquipCavansClick and showEquipList each take one
			// DisplayNode from slot 2 and forward it unchanged.
			self.OnTabButtonClick(a1);
			return 0;
		}
		catch (Exception e) {
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int getCurrentProp(IntPtr l) {
		try {
			TabUIHeroValue self=(TabUIHeroValue)checkSelf(l);
			System.Int32[] o;
			// The Int32 array from getCurrentProp is pushed as one value. It has the same type as
			// previousPropValues and currentPropValues, which Lua can read and replace through
			// their own accessors.
			o=self.getCurrentProp();
			pushValue(l,o);
			return 1;
		}
		catch (Exception e) {
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int ShowEquipInfo(IntPtr l) {
		try {
			TabUIHeroValue self=(TabUIHeroValue)checkSelf(l);
			CommonUI.Node.DisplayNode a1;
			checkType<CommonUI.Node.DisplayNode>(l, 2, out a1);
			self.ShowEquipInfo(a1);
			return 0;
		}
		catch (Exception e) {
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int equip_closeHandler(IntPtr l) {
		try {
			TabUIHeroValue self=(TabUIHeroValue)checkSelf(l);
			System.Int32 a1;
			checkType(l, 2, out a1);
			// The three equip_ handlers each take a single Int32 from slot 2 and pass it straight
			// to the method of the same name.
			self.equip_closeHandler(a1);
			return 0;
		}
		catch (Exception e) {
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int equip_heroEquipRefreshHandler(IntPtr l) {
		try {
			TabUIHeroValue self=(TabUIHeroValue)checkSelf(l);
			System.Int32 a1;
			checkType(l, 2, out a1);
			self.equip_heroEquipRefreshHandler(a1);
			return 0;
		}
		catch (Exception e) {
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int equip_heroEquipGenghuanHandler(IntPtr l) {
		try {
			TabUIHeroValue self=(TabUIHeroValue)checkSelf(l);
			System.Int32 a1;
			checkType(l, 2, out a1);
			self.equip_heroEquipGenghuanHandler(a1);
			return 0;
		}
		catch (Exception e) {
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int OnEquipCavansClick(IntPtr l) {
		try {
			TabUIHeroValue self=(TabUIHeroValue)checkSelf(l);
			CommonUI.Node.DisplayNode a1;
			checkType<CommonUI.Node.DisplayNode>(l, 2, out a1);
			self.OnEquipCavansClick(a1);
			return 0;
		}
		catch (Exception e) {
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int showEquipList(IntPtr l) {
		try {
			TabUIHeroValue self=(TabUIHeroValue)checkSelf(l);
			CommonUI.Node.DisplayNode a1;
			checkType<CommonUI.Node.DisplayNode>(l, 2, out a1);
			self.showEquipList(a1);
			return 0;
		}
		catch (Exception e) {
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int Dispose(IntPtr l) {
		try {
			TabUIHeroValue self=(TabUIHeroValue)checkSelf(l);
			// Dispose is exposed like any other void instance method and runs only when a script
			// calls it.
			self.Dispose();
			return 0;
		}
		catch (Exception e) {
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int GetExtraStr_s(IntPtr l) {
		try {
			System.Int32 a1;
			// Static wrappers have no receiver, so their first argument is read from slot 1 rather
			// than slot 2.
			checkType(l, 1, out a1);
			var ret=TabUIHeroValue.GetExtraStr(a1);
			pushValue(l,ret);
			return 1;
		}
		catch (Exception e) {
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int CreOpacityCanvas_s(IntPtr l) {
		try {
			System.Int32 a1;
			checkType(l, 1, out a1);
			// CreOpacityCanvas is static and takes one Int32; its return value is pushed as the
			// only result.
			var ret=TabUIHeroValue.CreOpacityCanvas(a1);
			pushValue(l,ret);
			return 1;
		}
		catch (Exception e) {
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int GetColorByLevel_s(IntPtr l) {
		try {
			System.Int32 a1;
			checkType(l, 1, out a1);
			// GetColorByLevel, GetTipByLevel and GetColorStrByLevel each map one Int32 from slot 1
			// to the value the static method returns, and push that value.
			var ret=TabUIHeroValue.GetColorByLevel(a1);
			pushValue(l,ret);
			return 1;
		}
		catch (Exception e) {
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int GetTipByLevel_s(IntPtr l) {
		try {
			System.Int32 a1;
			checkType(l, 1, out a1);
			var ret=TabUIHeroValue.GetTipByLevel(a1);
			pushValue(l,ret);
			return 1;
		}
		catch (Exception e) {
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int GetColorByValue_s(IntPtr l) {
		try {
			com.GardeVan.Protocol.QualityColor a1;
			// QualityColor is an enum, so it is read with checkEnum rather than checkType before
			// being passed to GetColorByValue.
			checkEnum<com.GardeVan.Protocol.QualityColor>(l, 1, out a1);
			var ret=TabUIHeroValue.GetColorByValue(a1);
			pushValue(l,ret);
			return 1;
		}
		catch (Exception e) {
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int GetColorStrByLevel_s(IntPtr l) {
		try {
			System.Int32 a1;
			checkType(l, 1, out a1);
			var ret=TabUIHeroValue.GetColorStrByLevel(a1);
			pushValue(l,ret);
			return 1;
		}
		catch (Exception e) {
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int get_equips(IntPtr l) {
		try {
			TabUIHeroValue self=(TabUIHeroValue)checkSelf(l);
			// Field getters push the field's current value as one result and change nothing.
			pushValue(l,self.equips);
			return 1;
		}
		catch (Exception e) {
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int set_equips(IntPtr l) {
		try {
			TabUIHeroValue self=(TabUIHeroValue)checkSelf(l);
			CommonUI.Editor.UI.UECanvas[] v;
			// Instance setters read the new value from slot 2, with slot 1 holding the object
			// whose field is set. The value is assigned directly, with no check beyond the type
			// read by checkType.
			checkType<CommonUI.Editor.UI.UECanvas[]>(l,2,out v);
			self.equips=v;
			return 0;
		}
		catch (Exception e) {
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int get_equipIcons(IntPtr l) {
		try {
			TabUIHeroValue self=(TabUIHeroValue)checkSelf(l);
			pushValue(l,self.equipIcons);
			return 1;
		}
		catch (Exception e) {
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int set_equipIcons(IntPtr l) {
		try {
			TabUIHeroValue self=(TabUIHeroValue)checkSelf(l);
			MFUIIcon88[] v;
			checkType<MFUIIcon88[]>(l,2,out v);
			self.equipIcons=v;
			return 0;
		}
		catch (Exception e) {
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int get_xinxiUI(IntPtr l) {
		try {
			TabUIHeroValue self=(TabUIHeroValue)checkSelf(l);
			pushValue(l,self.xinxiUI);
			return 1;
		}
		catch (Exception e) {
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int set_xinxiUI(IntPtr l) {
		try {
			TabUIHeroValue self=(TabUIHeroValue)checkSelf(l);
			SLua.LuaTable v;
			// xinxiUI holds a LuaTable, so this setter uses the checkType overload that yields a
			// table reference from slot 2.
			checkType(l,2,out v);
			self.xinxiUI=v;
			return 0;
		}
		catch (Exception e) {
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int get_newFuncObj(IntPtr l) {
		try {
			TabUIHeroValue self=(TabUIHeroValue)checkSelf(l);
			pushValue(l,self.newFuncObj);
			return 1;
		}
		catch (Exception e) {
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int set_newFuncObj(IntPtr l) {
		try {
			TabUIHeroValue self=(TabUIHeroValue)checkSelf(l);
			System.Object v;
			// newFuncObj is typed as object, so any value Lua passes in slot 2 is read as
			// System.Object and stored.
			checkType<System.Object>(l,2,out v);
			self.newFuncObj=v;
			return 0;
		}
		catch (Exception e) {
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int get_heroInfoUI(IntPtr l) {
		try {
			TabUIHeroValue self=(TabUIHeroValue)checkSelf(l);
			pushValue(l,self.heroInfoUI);
			return 1;
		}
		catch (Exception e) {
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int set_heroInfoUI(IntPtr l) {
		try {
			TabUIHeroValue self=(TabUIHeroValue)checkSelf(l);
			HeroInfoUI v;
			checkType<HeroInfoUI>(l,2,out v);
			// Replacing heroInfoUI from Lua swaps the reference the constructor was given in its
			// first argument, for every later call on this object.
			self.heroInfoUI=v;
			return 0;
		}
		catch (Exception e) {
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int get_btn_jinjiezi(IntPtr l) {
		try {
			TabUIHeroValue self=(TabUIHeroValue)checkSelf(l);
			pushValue(l,self.btn_jinjiezi);
			return 1;
		}
		catch (Exception e) {
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int set_btn_jinjiezi(IntPtr l) {
		try {
			TabUIHeroValue self=(TabUIHeroValue)checkSelf(l);
			CommonUI.Editor.UI.UETextButton v;
			checkType<CommonUI.Editor.UI.UETextButton>(l,2,out v);
			self.btn_jinjiezi=v;
			return 0;
		}
		catch (Exception e) {
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int get_btn_shengxingzi(IntPtr l) {
		try {
			TabUIHeroValue self=(TabUIHeroValue)checkSelf(l);
			pushValue(l,self.btn_shengxingzi);
			return 1;
		}
		catch (Exception e) {
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int set_btn_shengxingzi(IntPtr l) {
		try {
			TabUIHeroValue self=(TabUIHeroValue)checkSelf(l);
			CommonUI.Editor.UI.UETextButton v;
			checkType<CommonUI.Editor.UI.UETextButton>(l,2,out v);
			self.btn_shengxingzi=v;
			return 0;
		}
		catch (Exception e) {
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int get_current_stat(IntPtr l) {
		try {
			// current_stat is static, so this getter skips checkSelf and pushes one value shared
			// by all TabUIHeroValue objects.
			pushValue(l,TabUIHeroValue.current_stat);
			return 1;
		}
		catch (Exception e) {
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int set_current_stat(IntPtr l) {
		try {
			System.Int32 v;
			// Static setters still read the new value from slot 2, as for instance fields. The
			// assignment replaces the class-wide value seen by every instance.
			checkType(l,2,out v);
			TabUIHeroValue.current_stat=v;
			return 0;
		}
		catch (Exception e) {
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int get_maxAttendant(IntPtr l) {
		try {
			// maxAttendant has a getter wrapper but no setter wrapper, and reg registers it with a
			// null setter, so Lua can read it but cannot assign it.
			pushValue(l,TabUIHeroValue.maxAttendant);
			return 1;
		}
		catch (Exception e) {
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int get_numJunling(IntPtr l) {
		try {
			pushValue(l,TabUIHeroValue.numJunling);
			return 1;
		}
		catch (Exception e) {
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int set_numJunling(IntPtr l) {
		try {
			System.Int32 v;
			checkType(l,2,out v);
			TabUIHeroValue.numJunling=v;
			return 0;
		}
		catch (Exception e) {
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int get_numJianghun(IntPtr l) {
		try {
			pushValue(l,TabUIHeroValue.numJianghun);
			return 1;
		}
		catch (Exception e) {
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int set_numJianghun(IntPtr l) {
		try {
			System.Int32 v;
			checkType(l,2,out v);
			TabUIHeroValue.numJianghun=v;
			return 0;
		}
		catch (Exception e) {
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int get_soldierBreak(IntPtr l) {
		try {
			TabUIHeroValue self=(TabUIHeroValue)checkSelf(l);
			// soldierBreak, jinjieContent and shengXingContent are plain instance fields; their
			// setters store whatever object of the declared type Lua supplies.
			pushValue(l,self.soldierBreak);
			return 1;
		}
		catch (Exception e) {
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int set_soldierBreak(IntPtr l) {
		try {
			TabUIHeroValue self=(TabUIHeroValue)checkSelf(l);
			MFUIFormBase v;
			checkType<MFUIFormBase>(l,2,out v);
			self.soldierBreak=v;
			return 0;
		}
		catch (Exception e) {
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int get_jinjieContent(IntPtr l) {
		try {
			TabUIHeroValue self=(TabUIHeroValue)checkSelf(l);
			pushValue(l,self.jinjieContent);
			return 1;
		}
		catch (Exception e) {
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int set_jinjieContent(IntPtr l) {
		try {
			TabUIHeroValue self=(TabUIHeroValue)checkSelf(l);
			JinJieContent v;
			checkType<JinJieContent>(l,2,out v);
			self.jinjieContent=v;
			return 0;
		}
		catch (Exception e) {
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int get_shengXingContent(IntPtr l) {
		try {
			TabUIHeroValue self=(TabUIHeroValue)checkSelf(l);
			pushValue(l,self.shengXingContent);
			return 1;
		}
		catch (Exception e) {
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int set_shengXingContent(IntPtr l) {
		try {
			TabUIHeroValue self=(TabUIHeroValue)checkSelf(l);
			ShengXingContent v;
			checkType<ShengXingContent>(l,2,out v);
			self.shengXingContent=v;
			return 0;
		}
		catch (Exception e) {
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int get_previousPropValues(IntPtr l) {
		try {
			TabUIHeroValue self=(TabUIHeroValue)checkSelf(l);
			pushValue(l,self.previousPropValues);
			return 1;
		}
		catch (Exception e) {
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int set_previousPropValues(IntPtr l) {
		try {
			TabUIHeroValue self=(TabUIHeroValue)checkSelf(l);
			System.Int32[] v;
			checkType<System.Int32[]>(l,2,out v);
			// The previous and current value arrays are stored as given, so Lua may set arrays of
			// any length.
			self.previousPropValues=v;
			return 0;
		}
		catch (Exception e) {
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int get_currentPropValues(IntPtr l) {
		try {
			TabUIHeroValue self=(TabUIHeroValue)checkSelf(l);
			pushValue(l,self.currentPropValues);
			return 1;
		}
		catch (Exception e) {
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int set_currentPropValues(IntPtr l) {
		try {
			TabUIHeroValue self=(TabUIHeroValue)checkSelf(l);
			System.Int32[] v;
			checkType<System.Int32[]>(l,2,out v);
			self.currentPropValues=v;
			return 0;
		}
		catch (Exception e) {
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}

	/// <summary>
	/// reg sets up the whole binding for one Lua state and must run before scripts use
	/// TabUIHeroValue. It opens the type table, adds each method and field callback, and finishes
	/// with createTypeMetatable, which needs the table filled first.
	/// </summary>
	static public void reg(IntPtr l) {
		getTypeTable(l,"TabUIHeroValue");
		// Methods are registered by delegate alone, without a separate name string.
		addMember(l,equipChangeUpdate);
		addMember(l,showJinjieEffect);
		addMember(l,showStatUpEffect);
		addMember(l,StarImgFly);
		addMember(l,FinishTipShow);
		addMember(l,ShowFlyTxt);
		addMember(l,updateTx);
		addMember(l,GetSuitableEquipNum);
		addMember(l,update);
		addMember(l,canNotDoBreakTip);
		addMember(l,canBreak);
		addMember(l,canJinjie);
		addMember(l,canShengxing);
		addMember(l,Init);
		addMember(l,OnTabButtonClick);
		addMember(l,getCurrentProp);
		addMember(l,ShowEquipInfo);
		addMember(l,equip_closeHandler);
		addMember(l,equip_heroEquipRefreshHandler);
		addMember(l,equip_heroEquipGenghuanHandler);
		addMember(l,OnEquipCavansClick);
		addMember(l,showEquipList);
		addMember(l,Dispose);
		// The static method wrappers, the ones ending in _s, are registered through the same call
		// as the instance ones.
		addMember(l,GetExtraStr_s);
		addMember(l,CreOpacityCanvas_s);
		addMember(l,GetColorByLevel_s);
		addMember(l,GetTipByLevel_s);
		addMember(l,GetColorByValue_s);
		addMember(l,GetColorStrByLevel_s);
		// Fields are registered by name with a getter, a setter and a flag. The flag is true for
		// the fields whose wrappers read an instance through checkSelf.
		addMember(l,"equips",get_equips,set_equips,true);
		addMember(l,"equipIcons",get_equipIcons,set_equipIcons,true);
		addMember(l,"xinxiUI",get_xinxiUI,set_xinxiUI,true);
		addMember(l,"newFuncObj",get_newFuncObj,set_newFuncObj,true);
		addMember(l,"heroInfoUI",get_heroInfoUI,set_heroInfoUI,true);
		addMember(l,"btn_jinjiezi",get_btn_jinjiezi,set_btn_jinjiezi,true);
		addMember(l,"btn_shengxingzi",get_btn_shengxingzi,set_btn_shengxingzi,true);
		// current_stat, maxAttendant, numJunling and numJianghun use false, matching wrappers that
		// read and write TabUIHeroValue's static fields directly.
		addMember(l,"current_stat",get_current_stat,set_current_stat,false);
		addMember(l,"maxAttendant",get_maxAttendant,null,false);
		addMember(l,"numJunling",get_numJunling,set_numJunling,false);
		addMember(l,"numJianghun",get_numJianghun,set_numJianghun,false);
		addMember(l,"soldierBreak",get_soldierBreak,set_soldierBreak,true);
		addMember(l,"jinjieContent",get_jinjieContent,set_jinjieContent,true);
		addMember(l,"shengXingContent",get_shengXingContent,set_shengXingContent,true);
		addMember(l,"previousPropValues",get_previousPropValues,set_previousPropValues,true);
		addMember(l,"currentPropValues",get_currentPropValues,set_currentPropValues,true);
		// The constructor wrapper becomes the type's constructor, and DisplayNode is passed as the
		// parent type, linking this metatable to DisplayNode's binding.
		createTypeMetatable(l,constructor, typeof(TabUIHeroValue),typeof(CommonUI.Node.DisplayNode));
	}
}
