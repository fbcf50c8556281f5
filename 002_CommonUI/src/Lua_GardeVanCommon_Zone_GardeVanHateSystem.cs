/*
 * Exposes GardeVanHateSystem to Lua through SLua. reg builds the type table and binds each static
 * wrapper to it, then links the metatable to HateSystem so that base-type members can also
 * resolve. Every wrapper follows the same path: cast self, convert its arguments by stack
 * position, call the instance member, push any result, and return how many values Lua receives.
 * Any exception, whether from a wrong argument type or from the call itself, is caught and raised
 * as a Lua error carrying the exception text. That way a failure surfaces in the calling script
 * instead of escaping into native code.
 */
using System;
using LuaInterface;
using SLua;
using System.Collections.Generic;
/// <summary>
/// Registers GardeVanHateSystem with SLua so Lua scripts can call it; each wrapper reads "self" from
/// stack slot 1 and its arguments from slot 2 onward.
/// </summary>
public class Lua_GardeVanCommon_Zone_GardeVanHateSystem : LuaObject {
	/// <summary>
	/// getTypeTable must come first, because it opens the table that every following addMember
	/// fills. createTypeMetatable comes last and finishes the type. Members added after it would
	/// not be part of the registration.
	/// </summary>
	public static void reg(IntPtr l) {
		// Lua scripts find the type under this dotted name, so it has to match what scripts use
		// when they look the type up.
		getTypeTable(l,"GardeVanCommon.Zone.GardeVanHateSystem");
		// This overload takes no name string, so SLua registers each wrapper under its C# method
		// name. Renaming a wrapper therefore changes the name that Lua scripts call.
		addMember(l,GetHated);
		addMember(l,FreshHateList);
		addMember(l,Compare);
		addMember(l,InitFirstTarget);
		addMember(l,setRealTimeFresh);
		addMember(l,AddAllianceUnit);
		addMember(l,AllianceListContainUnit);
		addMember(l,RemoveAllianceUnit);
		addMember(l,AddEnemyUnit);
		addMember(l,EnemyListContainUnit);
		addMember(l,RemoveEnemyUnit);
		addMember(l,GetAllianceUnitList);
		addMember(l,GetEnemyUnitList);
		addMember(l,GetWeakestUnit);
		addMember(l,GetFarestUnit);
		addMember(l,GetClosestUnit);
		addMember(l,GetRandomUnit);
		addMember(l,GetMP1STUnit);
		addMember(l,GetMPLastUnit);
		addMember(l,GetMagic1STUnit);
		addMember(l,GetCombatValue1STUnit);
		addMember(l,GetAppointIndexUnit);
		addMember(l,GetPowerUnitList);
		addMember(l,GetMagicUnitList);
		addMember(l,GetLastClosestUnit);
		// Registers targetInsUnit as a property backed by the get_ and set_ wrappers below. The
		// true flag marks it as an instance member, so it is read through an object rather than
		// through the type table.
		addMember(l,"targetInsUnit",get_targetInsUnit,set_targetInsUnit,true);
		// Passing constructor makes the type callable from Lua to create instances. Naming
		// HateSystem as the parent lets lookups that miss here fall through to the base type's
		// registered members.
		createTypeMetatable(l,constructor, typeof(GardeVanCommon.Zone.GardeVanHateSystem),typeof(CommonAI.Zone.Helper.HateSystem));
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	public static int constructor(IntPtr l) {
		try {
			GardeVanCommon.Zone.GardeVanHateSystem instance;
			CommonAI.Zone.Instance.InstanceUnit owner;
			// If slot 2 does not convert to InstanceUnit, checkType throws. The catch turns that
			// into a Lua error, so no object is built and nothing is pushed.
			checkType(l,2,out owner);
			instance=new GardeVanCommon.Zone.GardeVanHateSystem(owner);
			pushValue(l,instance);
			return 1;
		}
		catch(Exception e) {
			// ToString includes the exception type and its stack trace, so the Lua error message
			// carries the C# failure point. Script-side pcall handlers see that message.
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	public static int GetHated(IntPtr l) {
		try {
			GardeVanCommon.Zone.GardeVanHateSystem self=(GardeVanCommon.Zone.GardeVanHateSystem)checkSelf(l);
			CommonAI.Zone.Instance.InstanceUnit ret=self.GetHated();
			pushValue(l,ret);
			return 1;
		}
		catch(Exception e) {
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	public static int FreshHateList(IntPtr l) {
		try {
			GardeVanCommon.Zone.GardeVanHateSystem self=(GardeVanCommon.Zone.GardeVanHateSystem)checkSelf(l);
			self.FreshHateList();
			return 0;
		}
		catch(Exception e) {
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	public static int Compare(IntPtr l) {
		try {
			GardeVanCommon.Zone.GardeVanHateSystem self=(GardeVanCommon.Zone.GardeVanHateSystem)checkSelf(l);
			CommonAI.Zone.Helper.HateSystem.HateInfo a1;
			checkType(l,2,out a1);
			CommonAI.Zone.Helper.HateSystem.HateInfo a2;
			checkType(l,3,out a2);
			System.Int32 ret=self.Compare(a1,a2);
			pushValue(l,ret);
			return 1;
		}
		catch(Exception e) {
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	public static int InitFirstTarget(IntPtr l) {
		try {
			GardeVanCommon.Zone.GardeVanHateSystem self=(GardeVanCommon.Zone.GardeVanHateSystem)checkSelf(l);
			self.InitFirstTarget();
			return 0;
		}
		catch(Exception e) {
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	public static int setRealTimeFresh(IntPtr l) {
		try {
			GardeVanCommon.Zone.GardeVanHateSystem self=(GardeVanCommon.Zone.GardeVanHateSystem)checkSelf(l);
			System.Boolean a1;
			checkType(l,2,out a1);
			self.setRealTimeFresh(a1);
			return 0;
		}
		catch(Exception e) {
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	public static int AddAllianceUnit(IntPtr l) {
		try {
			GardeVanCommon.Zone.GardeVanHateSystem self=(GardeVanCommon.Zone.GardeVanHateSystem)checkSelf(l);
			GardeVanCommon.Zone.GardeVanUnit a1;
			// The unit must convert to GardeVanUnit; a unit of a different type fails here before
			// the list is touched.
			checkType(l,2,out a1);
			self.AddAllianceUnit(a1);
			return 0;
		}
		catch(Exception e) {
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	public static int AllianceListContainUnit(IntPtr l) {
		try {
			GardeVanCommon.Zone.GardeVanHateSystem self=(GardeVanCommon.Zone.GardeVanHateSystem)checkSelf(l);
			GardeVanCommon.Zone.GardeVanUnit a1;
			checkType(l,2,out a1);
			System.Boolean ret=self.AllianceListContainUnit(a1);
			pushValue(l,ret);
			return 1;
		}
		catch(Exception e) {
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	public static int RemoveAllianceUnit(IntPtr l) {
		try {
			GardeVanCommon.Zone.GardeVanHateSystem self=(GardeVanCommon.Zone.GardeVanHateSystem)checkSelf(l);
			GardeVanCommon.Zone.GardeVanUnit a1;
			checkType(l,2,out a1);
			self.RemoveAllianceUnit(a1);
			return 0;
		}
		catch(Exception e) {
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	public static int AddEnemyUnit(IntPtr l) {
		try {
			GardeVanCommon.Zone.GardeVanHateSystem self=(GardeVanCommon.Zone.GardeVanHateSystem)checkSelf(l);
			GardeVanCommon.Zone.GardeVanUnit a1;
			checkType(l,2,out a1);
			self.AddEnemyUnit(a1);
			return 0;
		}
		catch(Exception e) {
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	public static int EnemyListContainUnit(IntPtr l) {
		try {
			GardeVanCommon.Zone.GardeVanHateSystem self=(GardeVanCommon.Zone.GardeVanHateSystem)checkSelf(l);
			GardeVanCommon.Zone.GardeVanUnit a1;
			checkType(l,2,out a1);
			System.Boolean ret=self.EnemyListContainUnit(a1);
			pushValue(l,ret);
			return 1;
		}
		catch(Exception e) {
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	public static int RemoveEnemyUnit(IntPtr l) {
		try {
			GardeVanCommon.Zone.GardeVanHateSystem self=(GardeVanCommon.Zone.GardeVanHateSystem)checkSelf(l);
			GardeVanCommon.Zone.GardeVanUnit a1;
			checkType(l,2,out a1);
			self.RemoveEnemyUnit(a1);
			return 0;
		}
		catch(Exception e) {
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	public static int GetAllianceUnitList(IntPtr l) {
		try {
			GardeVanCommon.Zone.GardeVanHateSystem self=(GardeVanCommon.Zone.GardeVanHateSystem)checkSelf(l);
			System.Collections.Generic.List<GardeVanCommon.Zone.GardeVanUnit> ret=self.GetAllianceUnitList();
			pushValue(l,ret);
			return 1;
		}
		catch(Exception e) {
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	public static int GetEnemyUnitList(IntPtr l) {
		try {
			GardeVanCommon.Zone.GardeVanHateSystem self=(GardeVanCommon.Zone.GardeVanHateSystem)checkSelf(l);
			System.Collections.Generic.List<GardeVanCommon.Zone.GardeVanUnit> ret=self.GetEnemyUnitList();
			pushValue(l,ret);
			return 1;
		}
		catch(Exception e) {
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	public static int GetWeakestUnit(IntPtr l) {
		try {
			GardeVanCommon.Zone.GardeVanHateSystem self=(GardeVanCommon.Zone.GardeVanHateSystem)checkSelf(l);
			System.Boolean a1;
			checkType(l,2,out a1);
			GardeVanCommon.Zone.GardeVanUnit ret=self.GetWeakestUnit(a1);
			pushValue(l,ret);
			return 1;
		}
		catch(Exception e) {
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	public static int GetFarestUnit(IntPtr l) {
		try {
			GardeVanCommon.Zone.GardeVanHateSystem self=(GardeVanCommon.Zone.GardeVanHateSystem)checkSelf(l);
			System.Boolean a1;
			checkType(l,2,out a1);
			GardeVanCommon.Zone.GardeVanUnit ret=self.GetFarestUnit(a1);
			pushValue(l,ret);
			return 1;
		}
		catch(Exception e) {
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	public static int GetClosestUnit(IntPtr l) {
		try {
			GardeVanCommon.Zone.GardeVanHateSystem self=(GardeVanCommon.Zone.GardeVanHateSystem)checkSelf(l);
			System.Boolean a1;
			checkType(l,2,out a1);
			GardeVanCommon.Zone.GardeVanUnit ret=self.GetClosestUnit(a1);
			pushValue(l,ret);
			return 1;
		}
		catch(Exception e) {
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	public static int GetRandomUnit(IntPtr l) {
		try {
			GardeVanCommon.Zone.GardeVanHateSystem self=(GardeVanCommon.Zone.GardeVanHateSystem)checkSelf(l);
			System.Boolean a1;
			checkType(l,2,out a1);
			GardeVanCommon.Zone.GardeVanUnit ret=self.GetRandomUnit(a1);
			pushValue(l,ret);
			return 1;
		}
		catch(Exception e) {
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	public static int GetMP1STUnit(IntPtr l) {
		try {
			GardeVanCommon.Zone.GardeVanHateSystem self=(GardeVanCommon.Zone.GardeVanHateSystem)checkSelf(l);
			System.Boolean a1;
			checkType(l,2,out a1);
			GardeVanCommon.Zone.GardeVanUnit ret=self.GetMP1STUnit(a1);
			pushValue(l,ret);
			return 1;
		}
		catch(Exception e) {
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	public static int GetMPLastUnit(IntPtr l) {
		try {
			GardeVanCommon.Zone.GardeVanHateSystem self=(GardeVanCommon.Zone.GardeVanHateSystem)checkSelf(l);
			System.Boolean a1;
			checkType(l,2,out a1);
			GardeVanCommon.Zone.GardeVanUnit ret=self.GetMPLastUnit(a1);
			pushValue(l,ret);
			return 1;
		}
		catch(Exception e) {
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	public static int GetMagic1STUnit(IntPtr l) {
		try {
			GardeVanCommon.Zone.GardeVanHateSystem self=(GardeVanCommon.Zone.GardeVanHateSystem)checkSelf(l);
			System.Boolean a1;
			checkType(l,2,out a1);
			GardeVanCommon.Zone.GardeVanUnit ret=self.GetMagic1STUnit(a1);
			pushValue(l,ret);
			return 1;
		}
		catch(Exception e) {
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	public static int GetCombatValue1STUnit(IntPtr l) {
		try {
			GardeVanCommon.Zone.GardeVanHateSystem self=(GardeVanCommon.Zone.GardeVanHateSystem)checkSelf(l);
			System.Boolean a1;
			checkType(l,2,out a1);
			GardeVanCommon.Zone.GardeVanUnit ret=self.GetCombatValue1STUnit(a1);
			pushValue(l,ret);
			return 1;
		}
		catch(Exception e) {
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	public static int GetAppointIndexUnit(IntPtr l) {
		try {
			GardeVanCommon.Zone.GardeVanHateSystem self=(GardeVanCommon.Zone.GardeVanHateSystem)checkSelf(l);
			System.Boolean a1;
			checkType(l,2,out a1);
			System.Int32 a2;
			checkType(l,3,out a2);
			GardeVanCommon.Zone.GardeVanUnit ret=self.GetAppointIndexUnit(a1,a2);
			pushValue(l,ret);
			return 1;
		}
		catch(Exception e) {
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	public static int GetPowerUnitList(IntPtr l) {
		try {
			GardeVanCommon.Zone.GardeVanHateSystem self=(GardeVanCommon.Zone.GardeVanHateSystem)checkSelf(l);
			System.Boolean a1;
			checkType(l,2,out a1);
			System.Collections.Generic.List<GardeVanCommon.Zone.GardeVanUnit> ret=self.GetPowerUnitList(a1);
			pushValue(l,ret);
			return 1;
		}
		catch(Exception e) {
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	public static int GetMagicUnitList(IntPtr l) {
		try {
			GardeVanCommon.Zone.GardeVanHateSystem self=(GardeVanCommon.Zone.GardeVanHateSystem)checkSelf(l);
			System.Boolean a1;
			checkType(l,2,out a1);
			System.Collections.Generic.List<GardeVanCommon.Zone.GardeVanUnit> ret=self.GetMagicUnitList(a1);
			pushValue(l,ret);
			return 1;
		}
		catch(Exception e) {
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	public static int GetLastClosestUnit(IntPtr l) {
		try {
			GardeVanCommon.Zone.GardeVanHateSystem self=(GardeVanCommon.Zone.GardeVanHateSystem)checkSelf(l);
			// This returns an InstanceUnit rather than an GardeVanUnit, so Lua gets the result as
			// that more general type.
			CommonAI.Zone.Instance.InstanceUnit ret=self.GetLastClosestUnit();
			pushValue(l,ret);
			return 1;
		}
		catch(Exception e) {
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	public static int get_targetInsUnit(IntPtr l) {
		try {
			GardeVanCommon.Zone.GardeVanHateSystem self=(GardeVanCommon.Zone.GardeVanHateSystem)checkSelf(l);
			pushValue(l,self.targetInsUnit);
			return 1;
		}
		catch(Exception e) {
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	public static int set_targetInsUnit(IntPtr l) {
		try {
			GardeVanCommon.Zone.GardeVanHateSystem self=(GardeVanCommon.Zone.GardeVanHateSystem)checkSelf(l);
			CommonAI.Zone.Instance.InstanceUnit v;
			checkType(l,2,out v);
			// The assignment stores the unit directly, with no check against the alliance or enemy
			// lists.
			self.targetInsUnit=v;
			return 0;
		}
		catch(Exception e) {
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
}
