/*
 * Exposes HeroInfoUI to Lua scripts through SLua. Each static method here is a Lua-callable C
 * function that reads its arguments from the Lua stack, calls the matching HeroInfoUI member and
 * pushes any result back. reg must run on a Lua state before scripts can use HeroInfoUI: it builds
 * the type table, attaches every wrapper under its Lua name and installs a metatable whose
 * constructor is the method below and whose parent type is MFUIFormBase. Instance wrappers take
 * the object from stack slot 1 through checkSelf, so their arguments begin at slot 2. Every
 * Lua-callable wrapper turns a thrown exception into a Lua error carrying the exception text, and
 * the integer it returns tells Lua how many values it pushed.
 */
using System;
using SLua;
using LuaInterface;
using System.Collections.Generic;
/// <summary>
/// Inherits the LuaObject helpers (checkSelf, checkType, pushValue, addMember, getTypeTable,
/// createTypeMetatable) that every method below calls without qualification.
/// </summary>
public class Lua_HeroInfoUI : LuaObject {
	/// <summary>
	/// The attribute lets this static method be handed to native Lua as a callback, which
	/// ahead-of-time compiled runtimes require. Every wrapper in the class carries it for the same
	/// reason.
	/// </summary>
	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static public int constructor(System.IntPtr l) {
		try {
			// lua_gettop counts everything on the stack, including slot 1, which is not an
			// argument and is never read here. A Lua call with no arguments therefore gives argc
			// 1, and the first real argument sits in slot 2.
			int argc = LuaDLL.lua_gettop(l);
			// HeroInfoUI() with no arguments from Lua lands here and uses the parameterless
			// constructor.
			if(argc == 1){
			HeroInfoUI o;
			o=new HeroInfoUI();
			pushValue(l,o);
			return 1;
			}
			else if(argc == 4){
			HeroData a1;
			checkType<HeroData>(l,2,out a1);
			HeroInfoUI.BaseClose a2;
			LuaDelegation.checkDelegate(l,3,out a2);
			System.Boolean a3;
			checkType(l,4,out a3);
			HeroInfoUI o;
			o=new HeroInfoUI(a1,a2,a3);
			pushValue(l,o);
			return 1;
			}
			else if(argc == 3){
			HeroData a1;
			checkType<HeroData>(l,2,out a1);
			System.Byte a2;
			checkType(l,3,out a2);
			HeroInfoUI o;
			o=new HeroInfoUI(a1,a2);
			pushValue(l,o);
			return 1;
			}
			else if(argc == 6){
			MFUIFormBase a1;
			checkType<MFUIFormBase>(l,2,out a1);
			HeroData a2;
			checkType<HeroData>(l,3,out a2);
			System.Byte a3;
			checkType(l,4,out a3);
			System.Boolean a4;
			checkType(l,5,out a4);
			System.Boolean a5;
			checkType(l,6,out a5);
			HeroInfoUI o;
			o=new HeroInfoUI(a1,a2,a3,a4,a5);
			pushValue(l,o);
			return 1;
			}
			// Reached for any count without a branch, such as argc 2 or 5 (one or four arguments).
			// Those calls raise this Lua error and create no object.
			LuaDLL.luaL_error(l, "New object failed.");
		}
		catch(Exception e) {
			LuaDLL.luaL_error(l, e.ToString());
		}
		// Only the error paths above get this far, and 0 reports that no value was pushed.
		return 0;
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static public int RefreshBtnWakeUp(IntPtr l) {
		try {
			// The cast throws if slot 1 holds some other object type, and the catch below reports
			// that as a Lua error.
			HeroInfoUI self=(HeroInfoUI)checkSelf(l);
			self.RefreshBtnWakeUp();
			return 0;
		}
		catch(Exception e) {
			LuaDLL.luaL_error(l, e.ToString());
		}

		return 0;
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static public int ShowWithEvent(IntPtr l) {
		try {
			HeroInfoUI self=(HeroInfoUI)checkSelf(l);
			HeroInfoUI.DelegateClose a1;
			// The value in slot 2 is converted to HeroInfoUI.DelegateClose and passed straight to
			// ShowWithEvent, with nothing else read from the stack.
			LuaDelegation.checkDelegate(l,2,out a1);
			self.ShowWithEvent(a1);
			return 0;
		}
		catch(Exception e) {
			LuaDLL.luaL_error(l, e.ToString());
		}

		return 0;
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static public int ShowWithHeroCallBack(IntPtr l) {
		try {
			HeroInfoUI self=(HeroInfoUI)checkSelf(l);
			HeroInfoUI.DelegateHeroCallback a1;
			// Same pattern as ShowWithEvent, except that slot 2 must convert to
			// DelegateHeroCallback.
			LuaDelegation.checkDelegate(l,2,out a1);
			self.ShowWithHeroCallBack(a1);
			return 0;
		}
		catch(Exception e) {
			LuaDLL.luaL_error(l, e.ToString());
		}

		return 0;
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static public int Show(IntPtr l) {
		try {
			// The overload is chosen by argc alone, counting self. self:Show() gives 1,
			// self:Show(hero, n) gives 3 and self:Show(hero, n, fn) gives 4. A call with a single
			// argument gives argc 2 and matches nothing.
			int argc = LuaDLL.lua_gettop(l);
			if(argc==1){
				HeroInfoUI self=(HeroInfoUI)checkSelf(l);
				self.Show();
				return 0;
			}
			else if(argc==3){
				HeroInfoUI self=(HeroInfoUI)checkSelf(l);
				HeroData a1;
				checkType<HeroData>(l,2,out a1);
				System.Int32 a2;
				checkType(l,3,out a2);
				self.Show(a1,a2);
				return 0;
			}
			else if(argc==4){
				HeroInfoUI self=(HeroInfoUI)checkSelf(l);
				HeroData a1;
				checkType<HeroData>(l,2,out a1);
				System.Int32 a2;
				checkType(l,3,out a2);
				// Slot 4 is taken as a LuaFunction object rather than being turned into a
				// delegate, so Show receives the Lua function reference itself.
				LuaFunction a3;
				checkType(l,4,out a3);
				self.Show(a1,a2,a3);
				return 0;
			}
			// Any other count raises this error, and the return 0 at the end of the method follows
			// it.
			LuaDLL.luaL_error(l,"No matched override function to call");
		}
		catch(Exception e) {
			LuaDLL.luaL_error(l, e.ToString());
		}

		return 0;
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static public int Init(IntPtr l) {
		try {
			HeroInfoUI self=(HeroInfoUI)checkSelf(l);
			self.Init();
			return 0;
		}
		catch(Exception e) {
			LuaDLL.luaL_error(l, e.ToString());
		}

		return 0;
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static public int ChangeBigTab(IntPtr l) {
		try {
			HeroInfoUI self=(HeroInfoUI)checkSelf(l);
			System.Int32 a1;
			checkType(l,2,out a1);
			self.ChangeBigTab(a1);
			return 0;
		}
		catch(Exception e) {
			LuaDLL.luaL_error(l, e.ToString());
		}

		return 0;
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static public int ShowHelpTab(IntPtr l) {
		try {
			HeroInfoUI self=(HeroInfoUI)checkSelf(l);
			self.ShowHelpTab();
			return 0;
		}
		catch(Exception e) {
			LuaDLL.luaL_error(l, e.ToString());
		}

		return 0;
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static public int ShowBigTab(IntPtr l) {
		try {
			HeroInfoUI self=(HeroInfoUI)checkSelf(l);
			System.Int32 a1;
			checkType(l,2,out a1);
			self.ShowBigTab(a1);
			return 0;
		}
		catch(Exception e) {
			LuaDLL.luaL_error(l, e.ToString());
		}

		return 0;
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static public int InitBigTab(IntPtr l) {
		try {
			HeroInfoUI self=(HeroInfoUI)checkSelf(l);
			self.InitBigTab();
			return 0;
		}
		catch(Exception e) {
			LuaDLL.luaL_error(l, e.ToString());
		}

		return 0;
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static public int InitUI(IntPtr l) {
		try {
			HeroInfoUI self=(HeroInfoUI)checkSelf(l);
			self.InitUI();
			return 0;
		}
		catch(Exception e) {
			LuaDLL.luaL_error(l, e.ToString());
		}

		return 0;
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static public int ShowTab(IntPtr l) {
		try {
			HeroInfoUI self=(HeroInfoUI)checkSelf(l);
			System.Int32 a1;
			checkType(l,2,out a1);
			self.ShowTab(a1);
			return 0;
		}
		catch(Exception e) {
			LuaDLL.luaL_error(l, e.ToString());
		}

		return 0;
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static public int CheckAttendantRedDot(IntPtr l) {
		try {
			HeroInfoUI self=(HeroInfoUI)checkSelf(l);
			HeroData a1;
			checkType<HeroData>(l,2,out a1);
			self.CheckAttendantRedDot(a1);
			return 0;
		}
		catch(Exception e) {
			LuaDLL.luaL_error(l, e.ToString());
		}

		return 0;
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static public int updateYuanfenRedDot(IntPtr l) {
		try {
			HeroInfoUI self=(HeroInfoUI)checkSelf(l);
			self.updateYuanfenRedDot();
			return 0;
		}
		catch(Exception e) {
			LuaDLL.luaL_error(l, e.ToString());
		}

		return 0;
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static public int isAvailableAttendant(IntPtr l) {
		try {
			HeroInfoUI self=(HeroInfoUI)checkSelf(l);
			System.Boolean v=self.isAvailableAttendant();
			pushValue(l,v);
			return 1;
		}
		catch(Exception e) {
			LuaDLL.luaL_error(l, e.ToString());
		}

		return 0;
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static public int CloseUICreated(IntPtr l) {
		try {
			HeroInfoUI self=(HeroInfoUI)checkSelf(l);
			self.CloseUICreated();
			return 0;
		}
		catch(Exception e) {
			LuaDLL.luaL_error(l, e.ToString());
		}

		return 0;
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static public int logUI(IntPtr l) {
		try {
			HeroInfoUI self=(HeroInfoUI)checkSelf(l);
			MFUIFormBase a1;
			checkType<MFUIFormBase>(l,2,out a1);
			self.logUI(a1);
			return 0;
		}
		catch(Exception e) {
			LuaDLL.luaL_error(l, e.ToString());
		}

		return 0;
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static public int CloseWithHeroViewUI(IntPtr l) {
		try {
			HeroInfoUI self=(HeroInfoUI)checkSelf(l);
			self.CloseWithHeroViewUI();
			return 0;
		}
		catch(Exception e) {
			LuaDLL.luaL_error(l, e.ToString());
		}

		return 0;
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static public int Close(IntPtr l) {
		try {
			HeroInfoUI self=(HeroInfoUI)checkSelf(l);
			self.Close();
			return 0;
		}
		catch(Exception e) {
			LuaDLL.luaL_error(l, e.ToString());
		}

		return 0;
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static public int get_TAB_BIG_HERO(IntPtr l) {
		try {
			pushValue(l,HeroInfoUI.TAB_BIG_HERO);
			return 1;
		}
		catch(Exception e) {
			LuaDLL.luaL_error(l, e.ToString());
		}
		return 0;
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static public int get_TAB_BIG_PRACTICE(IntPtr l) {
		try {
			pushValue(l,HeroInfoUI.TAB_BIG_PRACTICE);
			return 1;
		}
		catch(Exception e) {
			LuaDLL.luaL_error(l, e.ToString());
		}
		return 0;
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static public int get_TAB_BIG_PRACTICE_DETAIL(IntPtr l) {
		try {
			pushValue(l,HeroInfoUI.TAB_BIG_PRACTICE_DETAIL);
			return 1;
		}
		catch(Exception e) {
			LuaDLL.luaL_error(l, e.ToString());
		}
		return 0;
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static public int get_TAB_WAKE_UP(IntPtr l) {
		try {
			pushValue(l,HeroInfoUI.TAB_WAKE_UP);
			return 1;
		}
		catch(Exception e) {
			LuaDLL.luaL_error(l, e.ToString());
		}
		return 0;
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static public int get_TAB_HEROVALUE(IntPtr l) {
		try {
			pushValue(l,HeroInfoUI.TAB_HEROVALUE);
			return 1;
		}
		catch(Exception e) {
			LuaDLL.luaL_error(l, e.ToString());
		}
		return 0;
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static public int get_TAB_SKILL(IntPtr l) {
		try {
			pushValue(l,HeroInfoUI.TAB_SKILL);
			return 1;
		}
		catch(Exception e) {
			LuaDLL.luaL_error(l, e.ToString());
		}
		return 0;
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static public int get_TAB_DESTINY_MAIN(IntPtr l) {
		try {
			pushValue(l,HeroInfoUI.TAB_DESTINY_MAIN);
			return 1;
		}
		catch(Exception e) {
			LuaDLL.luaL_error(l, e.ToString());
		}
		return 0;
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static public int get_TAB_ACCOMPANY_MAIN(IntPtr l) {
		try {
			pushValue(l,HeroInfoUI.TAB_ACCOMPANY_MAIN);
			return 1;
		}
		catch(Exception e) {
			LuaDLL.luaL_error(l, e.ToString());
		}
		return 0;
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static public int get_TAB_DESTINY(IntPtr l) {
		try {
			pushValue(l,HeroInfoUI.TAB_DESTINY);
			return 1;
		}
		catch(Exception e) {
			LuaDLL.luaL_error(l, e.ToString());
		}
		return 0;
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static public int get_TAB_ACCOMPANY(IntPtr l) {
		try {
			pushValue(l,HeroInfoUI.TAB_ACCOMPANY);
			return 1;
		}
		catch(Exception e) {
			LuaDLL.luaL_error(l, e.ToString());
		}
		return 0;
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static public int get_mTabContainer(IntPtr l) {
		try {
			HeroInfoUI self=(HeroInfoUI)checkSelf(l);
			// Pushes the field's current value, which is a UECanvas. Instance getters differ from
			// static ones only in first fetching self from slot 1.
			pushValue(l,self.mTabContainer);
			return 1;
		}
		catch(Exception e) {
			LuaDLL.luaL_error(l, e.ToString());
		}
		return 0;
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static public int set_mTabContainer(IntPtr l) {
		try {
			HeroInfoUI self=(HeroInfoUI)checkSelf(l);
			CommonUI.Editor.UI.UECanvas v;
			checkType(l,2,out v);
			// checkType already yields a UECanvas, so this cast adds no conversion of its own.
			self.mTabContainer=(CommonUI.Editor.UI.UECanvas)v;
			return 0;
		}
		catch(Exception e) {
			LuaDLL.luaL_error(l, e.ToString());
		}
		return 0;
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static public int get_cav_nr(IntPtr l) {
		try {
			HeroInfoUI self=(HeroInfoUI)checkSelf(l);
			pushValue(l,self.cav_nr);
			return 1;
		}
		catch(Exception e) {
			LuaDLL.luaL_error(l, e.ToString());
		}
		return 0;
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static public int set_cav_nr(IntPtr l) {
		try {
			HeroInfoUI self=(HeroInfoUI)checkSelf(l);
			CommonUI.Editor.UI.UECanvas v;
			checkType(l,2,out v);
			self.cav_nr=(CommonUI.Editor.UI.UECanvas)v;
			return 0;
		}
		catch(Exception e) {
			LuaDLL.luaL_error(l, e.ToString());
		}
		return 0;
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static public int get_cav_WakeUp(IntPtr l) {
		try {
			HeroInfoUI self=(HeroInfoUI)checkSelf(l);
			pushValue(l,self.cav_WakeUp);
			return 1;
		}
		catch(Exception e) {
			LuaDLL.luaL_error(l, e.ToString());
		}
		return 0;
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static public int set_cav_WakeUp(IntPtr l) {
		try {
			HeroInfoUI self=(HeroInfoUI)checkSelf(l);
			CommonUI.Editor.UI.UECanvas v;
			checkType(l,2,out v);
			self.cav_WakeUp=(CommonUI.Editor.UI.UECanvas)v;
			return 0;
		}
		catch(Exception e) {
			LuaDLL.luaL_error(l, e.ToString());
		}
		return 0;
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static public int get_isNeedRefreash(IntPtr l) {
		try {
			HeroInfoUI self=(HeroInfoUI)checkSelf(l);
			pushValue(l,self.isNeedRefreash);
			return 1;
		}
		catch(Exception e) {
			LuaDLL.luaL_error(l, e.ToString());
		}
		return 0;
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static public int set_isNeedRefreash(IntPtr l) {
		try {
			HeroInfoUI self=(HeroInfoUI)checkSelf(l);
			System.Boolean v;
			checkType(l,2,out v);
			self.isNeedRefreash=v;
			return 0;
		}
		catch(Exception e) {
			LuaDLL.luaL_error(l, e.ToString());
		}
		return 0;
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static public int get_heroList(IntPtr l) {
		try {
			HeroInfoUI self=(HeroInfoUI)checkSelf(l);
			pushValue(l,self.heroList);
			return 1;
		}
		catch(Exception e) {
			LuaDLL.luaL_error(l, e.ToString());
		}
		return 0;
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static public int set_heroList(IntPtr l) {
		try {
			HeroInfoUI self=(HeroInfoUI)checkSelf(l);
			System.Collections.Generic.List<HeroData> v;
			// The field is replaced by whatever List<HeroData> checkType yields from slot 2, so
			// any earlier list is no longer referenced by this object.
			checkType(l,2,out v);
			self.heroList=v;
			return 0;
		}
		catch(Exception e) {
			LuaDLL.luaL_error(l, e.ToString());
		}
		return 0;
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static public int get_heroIndex(IntPtr l) {
		try {
			HeroInfoUI self=(HeroInfoUI)checkSelf(l);
			pushValue(l,self.heroIndex);
			return 1;
		}
		catch(Exception e) {
			LuaDLL.luaL_error(l, e.ToString());
		}
		return 0;
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static public int set_heroIndex(IntPtr l) {
		try {
			HeroInfoUI self=(HeroInfoUI)checkSelf(l);
			System.Int32 v;
			// Any Int32 is stored as-is, with no bounds check against heroList here.
			checkType(l,2,out v);
			self.heroIndex=v;
			return 0;
		}
		catch(Exception e) {
			LuaDLL.luaL_error(l, e.ToString());
		}
		return 0;
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static public int get_opacity(IntPtr l) {
		try {
			HeroInfoUI self=(HeroInfoUI)checkSelf(l);
			pushValue(l,self.opacity);
			return 1;
		}
		catch(Exception e) {
			LuaDLL.luaL_error(l, e.ToString());
		}
		return 0;
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static public int set_opacity(IntPtr l) {
		try {
			HeroInfoUI self=(HeroInfoUI)checkSelf(l);
			System.Boolean v;
			// Stored as a bool, whatever the field's name suggests.
			checkType(l,2,out v);
			self.opacity=v;
			return 0;
		}
		catch(Exception e) {
			LuaDLL.luaL_error(l, e.ToString());
		}
		return 0;
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static public int get_parentUI(IntPtr l) {
		try {
			HeroInfoUI self=(HeroInfoUI)checkSelf(l);
			pushValue(l,self.parentUI);
			return 1;
		}
		catch(Exception e) {
			LuaDLL.luaL_error(l, e.ToString());
		}
		return 0;
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static public int set_parentUI(IntPtr l) {
		try {
			HeroInfoUI self=(HeroInfoUI)checkSelf(l);
			HeroViewUI v;
			// parentUI is typed HeroViewUI, while parentForm below is typed MFUIFormBase. Each
			// setter checks for its own type only.
			checkType(l,2,out v);
			self.parentUI=(HeroViewUI)v;
			return 0;
		}
		catch(Exception e) {
			LuaDLL.luaL_error(l, e.ToString());
		}
		return 0;
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static public int get_parentForm(IntPtr l) {
		try {
			HeroInfoUI self=(HeroInfoUI)checkSelf(l);
			pushValue(l,self.parentForm);
			return 1;
		}
		catch(Exception e) {
			LuaDLL.luaL_error(l, e.ToString());
		}
		return 0;
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static public int set_parentForm(IntPtr l) {
		try {
			HeroInfoUI self=(HeroInfoUI)checkSelf(l);
			MFUIFormBase v;
			checkType(l,2,out v);
			self.parentForm=(MFUIFormBase)v;
			return 0;
		}
		catch(Exception e) {
			LuaDLL.luaL_error(l, e.ToString());
		}
		return 0;
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static public int get_uiFromMedAcquire(IntPtr l) {
		try {
			// uiFromMedAcquire is a static field, so this getter uses no self. The value is shared
			// by all HeroInfoUI objects and persists across them.
			pushValue(l,HeroInfoUI.uiFromMedAcquire);
			return 1;
		}
		catch(Exception e) {
			LuaDLL.luaL_error(l, e.ToString());
		}
		return 0;
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static public int set_uiFromMedAcquire(IntPtr l) {
		try {
			System.Boolean v;
			// Even for a static field, the value is taken from slot 2, and slot 1 is left unread.
			checkType(l,2,out v);
			HeroInfoUI.uiFromMedAcquire=v;
			return 0;
		}
		catch(Exception e) {
			LuaDLL.luaL_error(l, e.ToString());
		}
		return 0;
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static public int get_herodataRecord(IntPtr l) {
		try {
			pushValue(l,HeroInfoUI.herodataRecord);
			return 1;
		}
		catch(Exception e) {
			LuaDLL.luaL_error(l, e.ToString());
		}
		return 0;
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static public int set_herodataRecord(IntPtr l) {
		try {
			HeroData v;
			// herodataRecord is static, so a HeroData assigned here is seen by every HeroInfoUI
			// until it is replaced.
			checkType(l,2,out v);
			HeroInfoUI.herodataRecord=v;
			return 0;
		}
		catch(Exception e) {
			LuaDLL.luaL_error(l, e.ToString());
		}
		return 0;
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static public int get_uiFromTupoDanAcquire(IntPtr l) {
		try {
			pushValue(l,HeroInfoUI.uiFromTupoDanAcquire);
			return 1;
		}
		catch(Exception e) {
			LuaDLL.luaL_error(l, e.ToString());
		}
		return 0;
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static public int set_uiFromTupoDanAcquire(IntPtr l) {
		try {
			System.Boolean v;
			checkType(l,2,out v);
			// Same static pattern as uiFromMedAcquire, with one value for the whole program.
			HeroInfoUI.uiFromTupoDanAcquire=v;
			return 0;
		}
		catch(Exception e) {
			LuaDLL.luaL_error(l, e.ToString());
		}
		return 0;
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static public int get_startX(IntPtr l) {
		try {
			HeroInfoUI self=(HeroInfoUI)checkSelf(l);
			pushValue(l,self.startX);
			return 1;
		}
		catch(Exception e) {
			LuaDLL.luaL_error(l, e.ToString());
		}
		return 0;
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static public int set_startX(IntPtr l) {
		try {
			HeroInfoUI self=(HeroInfoUI)checkSelf(l);
			System.Single v;
			// Lua numbers are narrowed to System.Single here, so a value such as 0.1 is stored as
			// the nearest float. startY, startXCanvas and startYCanvas behave the same way.
			checkType(l,2,out v);
			self.startX=v;
			return 0;
		}
		catch(Exception e) {
			LuaDLL.luaL_error(l, e.ToString());
		}
		return 0;
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static public int get_startY(IntPtr l) {
		try {
			HeroInfoUI self=(HeroInfoUI)checkSelf(l);
			pushValue(l,self.startY);
			return 1;
		}
		catch(Exception e) {
			LuaDLL.luaL_error(l, e.ToString());
		}
		return 0;
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static public int set_startY(IntPtr l) {
		try {
			HeroInfoUI self=(HeroInfoUI)checkSelf(l);
			System.Single v;
			checkType(l,2,out v);
			self.startY=v;
			return 0;
		}
		catch(Exception e) {
			LuaDLL.luaL_error(l, e.ToString());
		}
		return 0;
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static public int get_startXCanvas(IntPtr l) {
		try {
			HeroInfoUI self=(HeroInfoUI)checkSelf(l);
			pushValue(l,self.startXCanvas);
			return 1;
		}
		catch(Exception e) {
			LuaDLL.luaL_error(l, e.ToString());
		}
		return 0;
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static public int set_startXCanvas(IntPtr l) {
		try {
			HeroInfoUI self=(HeroInfoUI)checkSelf(l);
			System.Single v;
			checkType(l,2,out v);
			self.startXCanvas=v;
			return 0;
		}
		catch(Exception e) {
			LuaDLL.luaL_error(l, e.ToString());
		}
		return 0;
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static public int get_startYCanvas(IntPtr l) {
		try {
			HeroInfoUI self=(HeroInfoUI)checkSelf(l);
			pushValue(l,self.startYCanvas);
			return 1;
		}
		catch(Exception e) {
			LuaDLL.luaL_error(l, e.ToString());
		}
		return 0;
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static public int set_startYCanvas(IntPtr l) {
		try {
			HeroInfoUI self=(HeroInfoUI)checkSelf(l);
			System.Single v;
			checkType(l,2,out v);
			self.startYCanvas=v;
			return 0;
		}
		catch(Exception e) {
			LuaDLL.luaL_error(l, e.ToString());
		}
		return 0;
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static public int get_btn_WakeUp_Warn(IntPtr l) {
		try {
			HeroInfoUI self=(HeroInfoUI)checkSelf(l);
			pushValue(l,self.btn_WakeUp_Warn);
			return 1;
		}
		catch(Exception e) {
			LuaDLL.luaL_error(l, e.ToString());
		}
		return 0;
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static public int set_btn_WakeUp_Warn(IntPtr l) {
		try {
			HeroInfoUI self=(HeroInfoUI)checkSelf(l);
			CommonUI.Editor.UI.UEImageBox v;
			// Expects a UEImageBox in slot 2. A UECanvas or another type is rejected by checkType.
			checkType(l,2,out v);
			self.btn_WakeUp_Warn=(CommonUI.Editor.UI.UEImageBox)v;
			return 0;
		}
		catch(Exception e) {
			LuaDLL.luaL_error(l, e.ToString());
		}
		return 0;
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static public int get_mCurrTab(IntPtr l) {
		try {
			// mCurrTab is static, so there is one current-tab value for the whole program. Setting
			// it from Lua changes what every HeroInfoUI reads.
			pushValue(l,HeroInfoUI.mCurrTab);
			return 1;
		}
		catch(Exception e) {
			LuaDLL.luaL_error(l, e.ToString());
		}
		return 0;
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static public int set_mCurrTab(IntPtr l) {
		try {
			System.Int32 v;
			// The tab number is stored without any range check.
			checkType(l,2,out v);
			HeroInfoUI.mCurrTab=v;
			return 0;
		}
		catch(Exception e) {
			LuaDLL.luaL_error(l, e.ToString());
		}
		return 0;
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static public int get_hero(IntPtr l) {
		try {
			HeroInfoUI self=(HeroInfoUI)checkSelf(l);
			pushValue(l,self.hero);
			return 1;
		}
		catch(Exception e) {
			LuaDLL.luaL_error(l, e.ToString());
		}
		return 0;
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static public int set_hero(IntPtr l) {
		try {
			HeroInfoUI self=(HeroInfoUI)checkSelf(l);
			HeroData v;
			// Replaces only this instance's hero. The static herodataRecord is left untouched.
			checkType(l,2,out v);
			self.hero=v;
			return 0;
		}
		catch(Exception e) {
			LuaDLL.luaL_error(l, e.ToString());
		}
		return 0;
	}
	
	/// <summary>
	/// Must be called with a Lua state before scripts use HeroInfoUI. getTypeTable opens the table
	/// for the name HeroInfoUI, the addMember calls attach the wrappers, and createTypeMetatable
	/// finishes it.
	/// </summary>
	static public void reg(IntPtr l) {
		getTypeTable(l,"HeroInfoUI");
		// Methods are registered from the delegate alone, so each Lua name is the wrapper's method
		// name. For example, ui:Show(...) reaches the Show wrapper above.
		addMember(l,RefreshBtnWakeUp);
		addMember(l,ShowWithEvent);
		addMember(l,ShowWithHeroCallBack);
		addMember(l,Show);
		addMember(l,Init);
		addMember(l,ChangeBigTab);
		addMember(l,ShowHelpTab);
		addMember(l,ShowBigTab);
		addMember(l,InitBigTab);
		addMember(l,InitUI);
		addMember(l,ShowTab);
		addMember(l,CheckAttendantRedDot);
		addMember(l,updateYuanfenRedDot);
		addMember(l,isAvailableAttendant);
		addMember(l,CloseUICreated);
		addMember(l,logUI);
		addMember(l,CloseWithHeroViewUI);
		addMember(l,Close);
		// The final flag separates instance access (true) from static access (false). Constants
		// pass null as the setter, which makes them read-only from Lua.
		addMember(l,"TAB_BIG_HERO",get_TAB_BIG_HERO,null,false);
		addMember(l,"TAB_BIG_PRACTICE",get_TAB_BIG_PRACTICE,null,false);
		addMember(l,"TAB_BIG_PRACTICE_DETAIL",get_TAB_BIG_PRACTICE_DETAIL,null,false);
		addMember(l,"TAB_WAKE_UP",get_TAB_WAKE_UP,null,false);
		addMember(l,"TAB_HEROVALUE",get_TAB_HEROVALUE,null,false);
		addMember(l,"TAB_SKILL",get_TAB_SKILL,null,false);
		addMember(l,"TAB_DESTINY_MAIN",get_TAB_DESTINY_MAIN,null,false);
		addMember(l,"TAB_ACCOMPANY_MAIN",get_TAB_ACCOMPANY_MAIN,null,false);
		addMember(l,"TAB_DESTINY",get_TAB_DESTINY,null,false);
		addMember(l,"TAB_ACCOMPANY",get_TAB_ACCOMPANY,null,false);
		// Instance fields get both a getter and a setter and are marked true, so Lua reads and
		// writes them on an object, as in ui.heroIndex.
		addMember(l,"mTabContainer",get_mTabContainer,set_mTabContainer,true);
		addMember(l,"cav_nr",get_cav_nr,set_cav_nr,true);
		addMember(l,"cav_WakeUp",get_cav_WakeUp,set_cav_WakeUp,true);
		addMember(l,"isNeedRefreash",get_isNeedRefreash,set_isNeedRefreash,true);
		addMember(l,"heroList",get_heroList,set_heroList,true);
		addMember(l,"heroIndex",get_heroIndex,set_heroIndex,true);
		addMember(l,"opacity",get_opacity,set_opacity,true);
		addMember(l,"parentUI",get_parentUI,set_parentUI,true);
		addMember(l,"parentForm",get_parentForm,set_parentForm,true);
		// Static fields are registered with false, so Lua reaches them through the type rather
		// than through an object.
		addMember(l,"uiFromMedAcquire",get_uiFromMedAcquire,set_uiFromMedAcquire,false);
		addMember(l,"herodataRecord",get_herodataRecord,set_herodataRecord,false);
		addMember(l,"uiFromTupoDanAcquire",get_uiFromTupoDanAcquire,set_uiFromTupoDanAcquire,false);
		addMember(l,"startX",get_startX,set_startX,true);
		addMember(l,"startY",get_startY,set_startY,true);
		addMember(l,"startXCanvas",get_startXCanvas,set_startXCanvas,true);
		addMember(l,"startYCanvas",get_startYCanvas,set_startYCanvas,true);
		addMember(l,"btn_WakeUp_Warn",get_btn_WakeUp_Warn,set_btn_WakeUp_Warn,true);
		addMember(l,"mCurrTab",get_mCurrTab,set_mCurrTab,false);
		addMember(l,"hero",get_hero,set_hero,true);
		// This must come after every addMember call, because it completes the table opened by
		// getTypeTable. It installs the constructor above and names MFUIFormBase as the parent
		// type, so members not listed here can resolve through the MFUIFormBase binding.
		createTypeMetatable(l,constructor, typeof(HeroInfoUI),typeof(MFUIFormBase));
	}
}
