/*
 * Exposes FormationData to Lua scripts through SLua. Each static function is a native callback
 * that takes the FormationData instance from Lua stack slot 1, converts any further Lua arguments
 * to .NET types, calls the matching instance member and pushes back any result. The reg function
 * builds the "FormationData" type table, attaches every callback as a method, event setter or
 * property accessor, and closes it with a metatable whose constructor creates a new instance.
 * Every callback turns a .NET exception into a Lua error carrying the exception text, so script
 * code sees failures as ordinary Lua errors.
 */
using System;
using com.GardeVan.Protocol;
using SLua;
using System.Collections.Generic;
using LuaInterface;

/// <summary>
/// Builds on LuaObject's helpers (checkSelf, checkType, checkEnum, pushValue, addMember). Every
/// callback's int return value is the number of values it left on the Lua stack for the caller.
/// </summary>
public class Lua_FormationData : LuaObject
{
	/// <summary>
	/// The MonoPInvokeCallback attribute lets native Lua code call this managed method, which
	/// ahead-of-time compiled platforms such as IL2CPP require. The same pattern is used for every
	/// callback below.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	public static int constructor(IntPtr l)
	{
		try
		{
			// Any arguments passed from Lua are ignored, and the parameterless constructor is
			// always used.
			FormationData o = new FormationData();
			pushValue(l, o);
			return 1;
		}
		catch(Exception e)
		{
			// ToString gives the exception type, message and stack trace, so the Lua error text
			// includes the full .NET trace. The return 0 after it only satisfies C#'s rule that
			// every path returns a value.
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	public static int GetDefaultFormation(IntPtr l)
	{
		try
		{
			// checkSelf reads slot 1, which is the object when Lua uses colon syntax
			// (obj:GetDefaultFormation()). If slot 1 holds a different type, the cast throws, and
			// the catch turns that into a Lua error.
			FormationData self = (FormationData)checkSelf(l);

			// The result is passed to pushValue whatever it is, including null, so the Lua caller
			// always gets exactly one value.
			Formation ret = self.GetDefaultFormation();

			pushValue(l, ret);

			return 1;
		}
		catch (Exception e)
		{
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	public static int GetFormationByIndex(IntPtr l)
	{
		try
		{
			FormationData self = (FormationData)checkSelf(l);

			System.Int32 a1;
			// The index comes from slot 2. No range check is made here, so an out-of-range index
			// is handled entirely by FormationData.GetFormationByIndex, and anything it throws
			// surfaces as a Lua error.
			checkType(l, 2, out a1);
			Formation ret = self.GetFormationByIndex(a1);

			pushValue(l, ret);

			return 1;
		}
		catch (Exception e)
		{
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	public static int GetFormationByID(IntPtr l)
	{
		try
		{
			FormationData self = (FormationData)checkSelf(l);

			System.String a1;
			// A non-string value in slot 2 makes checkType fail, which reaches the catch rather
			// than calling GetFormationByID.
			checkType(l, 2, out a1);
			Formation ret = self.GetFormationByID(a1);

			pushValue(l, ret);

			return 1;
		}
		catch (Exception e)
		{
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	public static int LoadConfig(IntPtr l)
	{
		try
		{
			FormationData self = (FormationData)checkSelf(l);

			// This callback returns 0, so the Lua call yields no values, even though the
			// configuration is reloaded on the shared instance.
			self.LoadConfig();

			return 0;
		}
		catch (Exception e)
		{
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	public static int RemoveFormationPosByHero(IntPtr l)
	{
		try
		{
			FormationData self = (FormationData)checkSelf(l);

			System.String a1;
			checkType(l, 2, out a1);
			// The removed position is pushed back to Lua, so scripts can inspect what was taken
			// out.
			com.GardeVan.Protocol.FormationPosView ret = self.RemoveFormationPosByHero(a1);

			pushValue(l, ret);

			return 1;
		}
		catch (Exception e)
		{
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	public static int RemoveFormationPos(IntPtr l)
	{
		try
		{
			FormationData self = (FormationData)checkSelf(l);

			Constants.HeroPositionType a1;
			// checkEnum converts the Lua value in slot 2 to HeroPositionType. Scripts pass the
			// enum's numeric value or its bound representation, not a free-form string.
			checkEnum(l, 2, out a1);
			self.RemoveFormationPos(a1);

			return 0;
		}
		catch (Exception e)
		{
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	public static int UpdateHeroPos(IntPtr l)
	{
		try
		{
			FormationData self = (FormationData)checkSelf(l);

			// Stack layout for obj:UpdateHeroPos(f, s, p): slot 1 holds self, slot 2 the
			// Formation, slot 3 the string and slot 4 the position enum. Arguments must arrive in
			// that order.
			Formation a1;
			checkType(l, 2, out a1);
			System.String a2;
			checkType(l, 3, out a2);
			Constants.HeroPositionType a3;
			checkEnum(l, 4, out a3);
			self.UpdateHeroPos(a1,a2,a3);

			return 0;
		}
		catch (Exception e)
		{
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	public static int RemoveFormationBuffs(IntPtr l)
	{
		try
		{
			FormationData self = (FormationData)checkSelf(l);

			System.Collections.Generic.List<FormationBuffItem> a1;
			// The Lua value in slot 2 must convert to List<FormationBuffItem>. This is typically a
			// list obtained earlier from GetFormationBuffList or GetFormationBuffsByTemplateID.
			checkType(l, 2, out a1);
			self.RemoveFormationBuffs(a1);

			return 0;
		}
		catch (Exception e)
		{
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	public static int GetFormationPosByHero(IntPtr l)
	{
		try
		{
			FormationData self = (FormationData)checkSelf(l);

			System.String a1;
			checkType(l, 2, out a1);
			com.GardeVan.Protocol.FormationPosView ret = self.GetFormationPosByHero(a1);

			pushValue(l, ret);

			return 1;
		}
		catch (Exception e)
		{
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	public static int GetFormationByBuff(IntPtr l)
	{
		try
		{
			FormationData self = (FormationData)checkSelf(l);

			System.String a1;
			checkType(l, 2, out a1);
			Formation ret = self.GetFormationByBuff(a1);

			pushValue(l, ret);

			return 1;
		}
		catch (Exception e)
		{
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	public static int GetFormationBuffList(IntPtr l)
	{
		try
		{
			FormationData self = (FormationData)checkSelf(l);

			System.Collections.Generic.List<System.String> a1;
			// This callback expects a value convertible to List<string>, whereas
			// GetFormationBuffNotUsed below expects string[]. Scripts must supply whatever each
			// conversion accepts.
			checkType(l, 2, out a1);
			System.Collections.Generic.List<FormationBuffItem> ret = self.GetFormationBuffList(a1);

			pushValue(l, ret);

			return 1;
		}
		catch (Exception e)
		{
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	public static int GetFormationBuffNotUsed(IntPtr l)
	{
		try
		{
			FormationData self = (FormationData)checkSelf(l);

			System.String[] a1;
			// Unlike GetFormationBuffList, the argument here is read as an array of strings.
			checkType(l, 2, out a1);
			System.Collections.Generic.List<FormationBuffItem> ret = self.GetFormationBuffNotUsed(a1);

			pushValue(l, ret);

			return 1;
		}
		catch (Exception e)
		{
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	public static int GetFormationBuff(IntPtr l)
	{
		try
		{
			FormationData self = (FormationData)checkSelf(l);

			System.String a1;
			checkType(l, 2, out a1);
			FormationBuffItem ret = self.GetFormationBuff(a1);

			pushValue(l, ret);

			return 1;
		}
		catch (Exception e)
		{
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	public static int GetFormationBuffsByTemplateID(IntPtr l)
	{
		try
		{
			FormationData self = (FormationData)checkSelf(l);

			System.String a1;
			checkType(l, 2, out a1);
			System.Collections.Generic.List<FormationBuffItem> ret = self.GetFormationBuffsByTemplateID(a1);

			pushValue(l, ret);

			return 1;
		}
		catch (Exception e)
		{
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	public static int FormationChange(IntPtr l)
	{
		try
		{
			FormationData self = (FormationData)checkSelf(l);

			FormationBuffView a1;
			checkType(l, 2, out a1);
			// This callback returns nothing to Lua. Any listeners on the instance's change events
			// fire inside this call, on the same stack.
			self.FormationChange(a1);

			return 0;
		}
		catch (Exception e)
		{
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	public static int GetFormationBuffsInFragment(IntPtr l)
	{
		try
		{
			FormationData self = (FormationData)checkSelf(l);

			// Only self is read, and any extra Lua arguments are ignored.
			System.Collections.Generic.List<FormationBuffConfig> ret = self.GetFormationBuffsInFragment();

			pushValue(l, ret);

			return 1;
		}
		catch (Exception e)
		{
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	public static int GetMyFormationDetail(IntPtr l)
	{
		try
		{
			FormationData self = (FormationData)checkSelf(l);

			Formation a1;
			checkType(l, 2, out a1);
			// The Formation argument in slot 2 is passed through unchanged, so a null or nil value
			// reaches GetMyFormationDetail as is.
			FormationDetail ret = self.GetMyFormationDetail(a1);

			pushValue(l, ret);

			return 1;
		}
		catch (Exception e)
		{
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	public static int GetMaxFormationFightValue(IntPtr l)
	{
		try
		{
			FormationData self = (FormationData)checkSelf(l);

			// The Int32 result reaches Lua as a number.
			System.Int32 ret = self.GetMaxFormationFightValue();

			pushValue(l, ret);

			return 1;
		}
		catch (Exception e)
		{
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	public static int Dispose(IntPtr l)
	{
		try
		{
			FormationData self = (FormationData)checkSelf(l);

			// The Lua-side reference still exists after this call, so any later call from Lua goes
			// to the disposed instance.
			self.Dispose();

			return 0;
		}
		catch (Exception e)
		{
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	public static int set_OnFormationBuffChanged(IntPtr l)
	{
		try
		{
			FormationData self = (FormationData)checkSelf(l);
			FormationData.FormationBuffChangeHandler v;
			// checkDelegate wraps the Lua function in slot 2 as the handler type and reports how
			// it was assigned. Code 0 replaces the whole invocation list, code 1 adds the handler
			// and code 2 removes it. Any other code leaves the event unchanged and still returns
			// 0.
			int op=LuaDelegation.checkDelegate(l,2,out v);
			// With op 0, every handler already attached is dropped, including handlers added from
			// C#.
			if(op==0) self.OnFormationBuffChanged=v;
			else if(op==1) self.OnFormationBuffChanged+=v;
			else if(op==2) self.OnFormationBuffChanged-=v;
			return 0;
		}
		catch(Exception e)
		{
			LuaDLL.luaL_error(l,e.ToString());
			return 0;
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	public static int set_OnFormationBuffAdd(IntPtr l)
	{
		try
		{
			FormationData self = (FormationData)checkSelf(l);
			FormationData.FormationBuffAddHandler v;
			// This setter follows the same op-code scheme as set_OnFormationBuffChanged, here for
			// FormationBuffAddHandler.
			int op=LuaDelegation.checkDelegate(l,2,out v);
			if(op==0) self.OnFormationBuffAdd=v;
			else if(op==1) self.OnFormationBuffAdd+=v;
			else if(op==2) self.OnFormationBuffAdd-=v;
			return 0;
		}
		catch(Exception e)
		{
			LuaDLL.luaL_error(l,e.ToString());
			return 0;
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	public static int set_OnFormationBuffRemoved(IntPtr l)
	{
		try
		{
			FormationData self = (FormationData)checkSelf(l);
			FormationData.FormationBuffRemoveHandler v;
			// This setter uses the same op codes. A remove (op 2) only detaches a handler that
			// matches one already in the list.
			int op=LuaDelegation.checkDelegate(l,2,out v);
			if(op==0) self.OnFormationBuffRemoved=v;
			else if(op==1) self.OnFormationBuffRemoved+=v;
			else if(op==2) self.OnFormationBuffRemoved-=v;
			return 0;
		}
		catch(Exception e)
		{
			LuaDLL.luaL_error(l,e.ToString());
			return 0;
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	public static int set_OnFormationChange(IntPtr l)
	{
		try
		{
			FormationData self = (FormationData)checkSelf(l);
			FormationData.FormationChangeHandler v;
			// This is the delegate event OnFormationChange, which is separate from the LuaEvent
			// property LuaOnFormationChange further down. Scripts can subscribe to either one.
			int op=LuaDelegation.checkDelegate(l,2,out v);
			if(op==0) self.OnFormationChange=v;
			else if(op==1) self.OnFormationChange+=v;
			else if(op==2) self.OnFormationChange-=v;
			return 0;
		}
		catch(Exception e)
		{
			LuaDLL.luaL_error(l,e.ToString());
			return 0;
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	public static int get_LuaOnFormationGot(IntPtr l)
	{
		try
		{
			FormationData self = (FormationData)checkSelf(l);
			// The LuaOnFormationGot, LuaOnFormationChange and LuaOnRoleFormationChange members are
			// LuaEvent objects. Unlike the delegate events above, Lua can read them as well as
			// assign them.
			pushValue(l, self.LuaOnFormationGot);
			return 1;
		}
		catch (Exception e)
		{
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	public static int set_LuaOnFormationGot(IntPtr l)
	{
		try
		{
			FormationData self = (FormationData)checkSelf(l);
			LuaEvent v;
			// The setter replaces the LuaEvent outright. There are no add or remove codes here,
			// unlike the delegate setters.
			checkType(l,2,out v);
			self.LuaOnFormationGot=v;
			return 0;
		}
		catch(Exception e)
		{
			LuaDLL.luaL_error(l,e.ToString());
			return 0;
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	public static int get_LuaOnFormationChange(IntPtr l)
	{
		try
		{
			FormationData self = (FormationData)checkSelf(l);
			pushValue(l, self.LuaOnFormationChange);
			return 1;
		}
		catch (Exception e)
		{
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	public static int set_LuaOnFormationChange(IntPtr l)
	{
		try
		{
			FormationData self = (FormationData)checkSelf(l);
			LuaEvent v;
			checkType(l,2,out v);
			self.LuaOnFormationChange=v;
			return 0;
		}
		catch(Exception e)
		{
			LuaDLL.luaL_error(l,e.ToString());
			return 0;
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	public static int get_LuaOnRoleFormationChange(IntPtr l)
	{
		try
		{
			FormationData self = (FormationData)checkSelf(l);
			pushValue(l, self.LuaOnRoleFormationChange);
			return 1;
		}
		catch (Exception e)
		{
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	public static int set_LuaOnRoleFormationChange(IntPtr l)
	{
		try
		{
			FormationData self = (FormationData)checkSelf(l);
			LuaEvent v;
			checkType(l,2,out v);
			self.LuaOnRoleFormationChange=v;
			return 0;
		}
		catch(Exception e)
		{
			LuaDLL.luaL_error(l,e.ToString());
			return 0;
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	public static int get_LastFightUpdateTime(IntPtr l)
	{
		try
		{
			FormationData self = (FormationData)checkSelf(l);
			pushValue(l, self.LastFightUpdateTime);
			return 1;
		}
		catch (Exception e)
		{
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	public static int set_LastFightUpdateTime(IntPtr l)
	{
		try
		{
			FormationData self = (FormationData)checkSelf(l);
			System.Single v;
			// The Lua number is stored as a Single, so values with more precision than a float
			// holds are rounded.
			checkType(l,2,out v);
			self.LastFightUpdateTime=v;
			return 0;
		}
		catch(Exception e)
		{
			LuaDLL.luaL_error(l,e.ToString());
			return 0;
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	public static int get_FormationFight(IntPtr l)
	{
		try
		{
			FormationData self = (FormationData)checkSelf(l);
			pushValue(l, self.FormationFight);
			return 1;
		}
		catch (Exception e)
		{
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	public static int set_FormationFight(IntPtr l)
	{
		try
		{
			FormationData self = (FormationData)checkSelf(l);
			System.Int32 v;
			// FormationFight is an Int32 on the .NET side. The setter writes the field directly
			// and does not check it against GetMaxFormationFightValue.
			checkType(l,2,out v);
			self.FormationFight=v;
			return 0;
		}
		catch(Exception e)
		{
			LuaDLL.luaL_error(l,e.ToString());
			return 0;
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	public static int get_FormationList(IntPtr l)
	{
		try
		{
			FormationData self = (FormationData)checkSelf(l);
			// FormationList, FormationBuffList and FormationLevelableList have getters only. reg
			// registers them with a null setter.
			pushValue(l, self.FormationList);
			return 1;
		}
		catch (Exception e)
		{
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	public static int get_FormationBuffList(IntPtr l)
	{
		try
		{
			FormationData self = (FormationData)checkSelf(l);
			pushValue(l, self.FormationBuffList);
			return 1;
		}
		catch (Exception e)
		{
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	public static int get_FormationLevelableList(IntPtr l)
	{
		try
		{
			FormationData self = (FormationData)checkSelf(l);
			pushValue(l, self.FormationLevelableList);
			return 1;
		}
		catch (Exception e)
		{
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	public static int get_CurrFormationIndex(IntPtr l)
	{
		try
		{
			FormationData self = (FormationData)checkSelf(l);
			pushValue(l, self.CurrFormationIndex);
			return 1;
		}
		catch (Exception e)
		{
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	public static int set_CurrFormationIndex(IntPtr l)
	{
		try
		{
			FormationData self = (FormationData)checkSelf(l);
			System.Int32 v;
			checkType(l,2,out v);
			// No bounds check against FormationList is made here, so Lua can store any Int32 as
			// the current index.
			self.CurrFormationIndex=v;
			return 0;
		}
		catch(Exception e)
		{
			LuaDLL.luaL_error(l,e.ToString());
			return 0;
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	public static int get_CurrTabIndex(IntPtr l)
	{
		try
		{
			FormationData self = (FormationData)checkSelf(l);
			pushValue(l, self.CurrTabIndex);
			return 1;
		}
		catch (Exception e)
		{
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	public static int set_CurrTabIndex(IntPtr l)
	{
		try
		{
			FormationData self = (FormationData)checkSelf(l);
			System.Int32 v;
			checkType(l,2,out v);
			// CurrTabIndex is stored as given, and the binding does not check its range.
			self.CurrTabIndex=v;
			return 0;
		}
		catch(Exception e)
		{
			LuaDLL.luaL_error(l,e.ToString());
			return 0;
		}
	}

	public static void reg(IntPtr l)
	{
		// getTypeTable opens the table that each following addMember call fills.
		// createTypeMetatable must come last to finish the type, so new members belong between
		// these two calls.
		getTypeTable(l,"FormationData");
		// This addMember form registers the callback under its own C# method name, so Lua calls it
		// as obj:GetDefaultFormation().
		addMember(l,GetDefaultFormation);
		addMember(l,GetFormationByIndex);
		addMember(l,GetFormationByID);
		addMember(l,LoadConfig);
		addMember(l,RemoveFormationPosByHero);
		addMember(l,RemoveFormationPos);
		addMember(l,UpdateHeroPos);
		addMember(l,RemoveFormationBuffs);
		addMember(l,GetFormationPosByHero);
		addMember(l,GetFormationByBuff);
		addMember(l,GetFormationBuffList);
		addMember(l,GetFormationBuffNotUsed);
		addMember(l,GetFormationBuff);
		addMember(l,GetFormationBuffsByTemplateID);
		addMember(l,FormationChange);
		addMember(l,GetFormationBuffsInFragment);
		addMember(l,GetMyFormationDetail);
		addMember(l,GetMaxFormationFightValue);
		addMember(l,Dispose);
		// The null getter makes the four delegate events write-only from Lua. The trailing true
		// registers each one as an instance member.
		addMember(l,"OnFormationBuffChanged",null,set_OnFormationBuffChanged,true);
		addMember(l,"OnFormationBuffAdd",null,set_OnFormationBuffAdd,true);
		addMember(l,"OnFormationBuffRemoved",null,set_OnFormationBuffRemoved,true);
		addMember(l,"OnFormationChange",null,set_OnFormationChange,true);
		// These members get both getter and setter callbacks, so they can be read and assigned
		// from Lua.
		addMember(l,"LuaOnFormationGot",get_LuaOnFormationGot,set_LuaOnFormationGot,true);
		addMember(l,"LuaOnFormationChange",get_LuaOnFormationChange,set_LuaOnFormationChange,true);
		addMember(l,"LuaOnRoleFormationChange",get_LuaOnRoleFormationChange,set_LuaOnRoleFormationChange,true);
		addMember(l,"LastFightUpdateTime",get_LastFightUpdateTime,set_LastFightUpdateTime,true);
		addMember(l,"FormationFight",get_FormationFight,set_FormationFight,true);
		// No setter is registered, so the binding offers no way to replace these collections from
		// Lua.
		addMember(l,"FormationList",get_FormationList,null,true);
		addMember(l,"FormationBuffList",get_FormationBuffList,null,true);
		addMember(l,"FormationLevelableList",get_FormationLevelableList,null,true);
		addMember(l,"CurrFormationIndex",get_CurrFormationIndex,set_CurrFormationIndex,true);
		addMember(l,"CurrTabIndex",get_CurrTabIndex,set_CurrTabIndex,true);
		// Passing constructor here makes calling the type from Lua create a new FormationData
		// through the callback at the top.
		createTypeMetatable(l,constructor, typeof(FormationData));
	}
}
