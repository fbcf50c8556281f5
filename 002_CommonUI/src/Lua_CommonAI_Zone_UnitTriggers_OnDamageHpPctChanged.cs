/*
 * Makes OnDamageHpPctChanged usable from Lua through SLua in the same way as the absolute-HP
 * trigger, except that the threshold property is ExpectHP_Pct, read and written as a Single. reg
 * registers the methods, the OP and ExpectHP_Pct properties and the constructor on the type table
 * for the full type name. Every callback takes self from slot 1, reads its arguments from later
 * slots, calls through, and returns the number of values pushed. Thrown exceptions are reported to
 * Lua as errors carrying the exception text.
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

public class Lua_CommonAI_Zone_UnitTriggers_OnDamageHpPctChanged : LuaObject {

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	public static int constructor(IntPtr l) {
		try {
			// No arguments are read, and exactly one value, the new trigger, is returned to Lua.
			OnDamageHpPctChanged self=new OnDamageHpPctChanged();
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
			OnDamageHpPctChanged self=(OnDamageHpPctChanged)checkSelf(l);
			InstanceUnit a1;
			// Arguments start at slot 2 because slot 1 is the receiver. Test takes a unit and an
			// attack source, and its result is the single pushed value.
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
			OnDamageHpPctChanged self=(OnDamageHpPctChanged)checkSelf(l);
			IOutputStream a1;
			checkType<IOutputStream>(l,2,out a1);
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
			OnDamageHpPctChanged self=(OnDamageHpPctChanged)checkSelf(l);
			IInputStream a1;
			checkType<IInputStream>(l,2,out a1);
			// Fills the existing trigger from the stream in place, so no value is returned to Lua.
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
			OnDamageHpPctChanged self=(OnDamageHpPctChanged)checkSelf(l);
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
			OnDamageHpPctChanged self=(OnDamageHpPctChanged)checkSelf(l);
			NumericComparisonOP v;
			// checkEnum converts the Lua integer back into NumericComparisonOP before storing it.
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
	public static int get_ExpectHP_Pct(IntPtr l) {
		try {
			OnDamageHpPctChanged self=(OnDamageHpPctChanged)checkSelf(l);
			pushValue(l,self.ExpectHP_Pct);
			return 1;
		}
		catch(Exception e) {
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	public static int set_ExpectHP_Pct(IntPtr l) {
		try {
			OnDamageHpPctChanged self=(OnDamageHpPctChanged)checkSelf(l);
			System.Single v;
			// Read as a Single, so a fractional Lua number such as 0.5 keeps its fraction, unlike
			// the Int32 threshold of the other HP trigger.
			checkType(l,2,out v);
			self.ExpectHP_Pct=v;
			return 0;
		}
		catch(Exception e) {
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	public static void reg(IntPtr l) {
		getTypeTable(l,"CommonAI.Zone.UnitTriggers.OnDamageHpPctChanged");
		addMember(l,Test);
		addMember(l,WriteExternal);
		addMember(l,ReadExternal);
		// The true flag marks OP as a property of instances.
		addMember(l,"OP",get_OP,set_OP,true);
		addMember(l,"ExpectHP_Pct",get_ExpectHP_Pct,set_ExpectHP_Pct,true);
		// AbstractTriggerEvent is given as the parent type, so base-class members are looked up
		// through its binding.
		createTypeMetatable(l,constructor, typeof(OnDamageHpPctChanged),typeof(AbstractTriggerEvent));
	}
}
