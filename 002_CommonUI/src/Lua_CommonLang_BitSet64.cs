/*
 * Makes BitSet64 usable from Lua through SLua. reg registers Get, Set, the stream methods and a
 * Mask property, and supplies a constructor that builds the set from an Int64. Unlike the trigger
 * bindings, each callback reads the receiver into a local with checkType from slot 1. Set,
 * WriteExternal, ReadExternal and set_Mask then call setBack so that the local's state is written
 * back to the Lua-side value. Exceptions are raised in Lua as errors carrying the exception text.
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

public class Lua_CommonLang_BitSet64 : LuaObject {

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	public static int constructor(IntPtr l) {
		try {
			BitSet64 self;
			System.Int64 a1;
			// In an SLua constructor call, slot 1 holds the type table, so the initial mask comes
			// from slot 2. For example, CommonLang.BitSet64(5) gives a1 = 5.
			checkType(l,2,out a1);
			self=new BitSet64(a1);
			pushValue(l,self);
			return 1;
		}
		catch(Exception e) {
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	public static int Get(IntPtr l) {
		try {
			BitSet64 self;
			checkType<BitSet64>(l,1,out self);
			System.Int32 a1;
			checkType(l,2,out a1);
			// The Int32 from slot 2 is passed to Get unchanged, and its result is the one value
			// returned.
			var ret=self.Get(a1);
			pushValue(l,ret);
			return 1;
		}
		catch(Exception e) {
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	public static int Set(IntPtr l) {
		try {
			BitSet64 self;
			checkType<BitSet64>(l,1,out self);
			System.Int32 a1;
			checkType(l,2,out a1);
			System.Boolean a2;
			checkType(l,3,out a2);
			self.Set(a1,a2);
			// self is a local filled by checkType, so setBack stores it back into slot 1. Without
			// this step, the change made by Set would not be seen from Lua.
			setBack(l,self);
			return 0;
		}
		catch(Exception e) {
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	public static int WriteExternal(IntPtr l) {
		try {
			BitSet64 self;
			checkType<BitSet64>(l,1,out self);
			IOutputStream a1;
			checkType<IOutputStream>(l,2,out a1);
			self.WriteExternal(a1);
			setBack(l,self);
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
			BitSet64 self;
			checkType<BitSet64>(l,1,out self);
			IInputStream a1;
			checkType<IInputStream>(l,2,out a1);
			self.ReadExternal(a1);
			// ReadExternal loads into the local, and setBack is what carries the loaded state back
			// to the Lua object.
			setBack(l,self);
			return 0;
		}
		catch(Exception e) {
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	public static int get_Mask(IntPtr l) {
		try {
			BitSet64 self;
			checkType<BitSet64>(l,1,out self);
			pushValue(l,self.Mask);
			return 1;
		}
		catch(Exception e) {
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	public static int set_Mask(IntPtr l) {
		try {
			BitSet64 self;
			checkType<BitSet64>(l,1,out self);
			System.Int64 v;
			checkType(l,2,out v);
			// The new Int64 is assigned on the local and then published with setBack, as in Set.
			self.Mask=v;
			setBack(l,self);
			return 0;
		}
		catch(Exception e) {
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	public static void reg(IntPtr l) {
		getTypeTable(l,"CommonLang.BitSet64");
		addMember(l,Get);
		addMember(l,Set);
		addMember(l,WriteExternal);
		addMember(l,ReadExternal);
		addMember(l,"Mask",get_Mask,set_Mask,true);
		// constructor is attached here, so calling the type table from Lua reaches it.
		createTypeMetatable(l,constructor, typeof(BitSet64));
	}
}
