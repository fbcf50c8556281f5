/*
 * Makes OnDamageHpChanged usable from Lua through SLua. reg builds the Lua type table with the
 * trigger's methods and its OP and ExpectHP properties, and attaches constructor so Lua can create
 * new instances. Each callback reads the receiver from stack slot 1 and its arguments from slot 2
 * onward, calls the matching member, and returns how many values it left on the Lua stack. Any
 * exception is caught and raised in Lua as an error carrying the exception text, so it never
 * leaves through the native callback as a C# exception.
 */
using System;
using SLua;
using LuaInterface;
using CommonAI.Zone.Instance;
using CommonAI.Zone.Instance.Formula;
using CommonAI.Zone.UnitTriggers;
using CommonAI.Zone.World.MoveMode;
using CommonAI.Zone.World.Technology;
using CommonAI.Zone.World;
using CommonLang;
using CommonLang.IO;
using CommonLang.Config;
using CommonLang.Collections;
using CommonLang.DBF;
using CommonLang.Formula;
using CommonLang.MQ;
using CommonLang.Command;
using CommonLang.Util;
using SingleServer;

public class Lua_CommonAI_Zone_UnitTriggers_OnDamageHpChanged : LuaObject {

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	public static int constructor(IntPtr l) {
		try {
			// Takes no Lua arguments, and the new trigger is pushed as the single result, hence
			// the return of 1.
			OnDamageHpChanged self=new OnDamageHpChanged();
			pushValue(l,self);
			return 1;
		}
		catch(Exception e) {
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	public static int Test(IntPtr l) {
		try {
			// Slot 1 holds the receiver from a colon call, so the unit and the attack source are
			// read from slots 2 and 3. A wrong type in either slot throws, and the catch below
			// turns it into a Lua error.
			OnDamageHpChanged self=(OnDamageHpChanged)checkSelf(l);
			InstanceUnit a1;
			checkType<InstanceUnit>(l,2,out a1);
			AttackSource a2;
			checkType<AttackSource>(l,3,out a2);
			var ret=self.Test(a1,a2);
			pushValue(l,ret);
			return 1;
		}
		catch(Exception e) {
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	public static int WriteExternal(IntPtr l) {
		try {
			OnDamageHpChanged self=(OnDamageHpChanged)checkSelf(l);
			IOutputStream a1;
			checkType<IOutputStream>(l,2,out a1);
			// Only writes to the stream and pushes nothing, so the result count is 0.
			self.WriteExternal(a1);
			return 0;
		}
		catch(Exception e) {
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	public static int ReadExternal(IntPtr l) {
		try {
			OnDamageHpChanged self=(OnDamageHpChanged)checkSelf(l);
			IInputStream a1;
			checkType<IInputStream>(l,2,out a1);
			self.ReadExternal(a1);
			return 0;
		}
		catch(Exception e) {
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	public static int get_OP(IntPtr l) {
		try {
			OnDamageHpChanged self=(OnDamageHpChanged)checkSelf(l);
			// The enum crosses to Lua as its integer value, and set_OP reads such a value back
			// with checkEnum.
			pushEnum(l,(int)self.OP);
			return 1;
		}
		catch(Exception e) {
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	public static int set_OP(IntPtr l) {
		try {
			OnDamageHpChanged self=(OnDamageHpChanged)checkSelf(l);
			NumericComparisonOP v;
			checkEnum(l,2,out v);
			self.OP=v;
			return 0;
		}
		catch(Exception e) {
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	public static int get_ExpectHP(IntPtr l) {
		try {
			OnDamageHpChanged self=(OnDamageHpChanged)checkSelf(l);
			pushValue(l,self.ExpectHP);
			return 1;
		}
		catch(Exception e) {
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	public static int set_ExpectHP(IntPtr l) {
		try {
			OnDamageHpChanged self=(OnDamageHpChanged)checkSelf(l);
			System.Int32 v;
			// The Lua value is read as an Int32 to match the type of ExpectHP.
			checkType(l,2,out v);
			self.ExpectHP=v;
			return 0;
		}
		catch(Exception e) {
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	public static void reg(IntPtr l) {
		getTypeTable(l,"CommonAI.Zone.UnitTriggers.OnDamageHpChanged");
		addMember(l,Test);
		addMember(l,WriteExternal);
		addMember(l,ReadExternal);
		// The trailing true registers OP as an instance property, reached through an object rather
		// than the type table.
		addMember(l,"OP",get_OP,set_OP,true);
		addMember(l,"ExpectHP",get_ExpectHP,set_ExpectHP,true);
		// Passing AbstractTriggerEvent as the parent links this type to its base-class binding for
		// member lookup from Lua.
		createTypeMetatable(l,constructor, typeof(OnDamageHpChanged),typeof(AbstractTriggerEvent));
	}
}
