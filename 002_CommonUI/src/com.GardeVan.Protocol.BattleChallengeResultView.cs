/*
 * Exposes com.GardeVan.Protocol.BattleChallengeResultView to Lua through SLua: a constructor, the
 * __read deserializer and get/set pairs for heroExps, items, reports and movieId. Every callback
 * receives the raw Lua state. It takes the wrapped object from stack slot 1 with checkSelf and any
 * argument from slot 2, then returns the number of values it pushed. Lua scripts can reach none of
 * these callbacks until reg has built the type's table and metatable.
 */
using UnityEngine;
using System;
using LuaInterface;
using SLua;

/// <summary>
/// The static callbacks hold no state of their own; every read and write goes straight to the C#
/// object wrapped in the Lua userdata.
/// </summary>
public class Lua_com_GardeVan_Protocol_BattleChallengeResultView : LuaObject
{
	// constructor
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int constructor(IntPtr l)
	{
		// Any exception, including one from the constructor, is caught and turned into a Lua
		// error, so it does not unwind through the native Lua frames.
		try
		{
			com.GardeVan.Protocol.BattleChallengeResultView o;
			o = new com.GardeVan.Protocol.BattleChallengeResultView();
			pushValue(l, o);
			// Exactly one value, the new object, was pushed, and the count tells Lua how many
			// results to take.
			return 1;
		}
		catch (Exception e)
		{
			// luaL_error raises a Lua error carrying the exception text and does not return
			// normally; the return 0 only satisfies the method signature.
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	/// <summary>
	/// The attribute lets this static method be handed to native Lua as a callback on ahead-of-time
	/// platforms such as iOS.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int __read(IntPtr l)
	{
		try
		{
			com.GardeVan.Protocol.BattleChallengeResultView self = (com.GardeVan.Protocol.BattleChallengeResultView)checkSelf(l);
			Ice.BasicStream arg0;
			// Slot 2 must hold an Ice.BasicStream, otherwise checkType fails and the catch reports
			// it; the object then fills its own fields from the stream.
			checkType<Ice.BasicStream>(l, 2, out arg0);
			self.__read(arg0);
			return 0;
		}
		catch(Exception e)
		{
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int get_heroExps(IntPtr l)
	{
		try
		{
			com.GardeVan.Protocol.BattleChallengeResultView self = (com.GardeVan.Protocol.BattleChallengeResultView)checkSelf(l);
			pushValue(l, self.heroExps);
			return 1;
		}
		catch(Exception e)
		{
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int set_heroExps(IntPtr l)
	{
		try
		{
			com.GardeVan.Protocol.BattleChallengeResultView self = (com.GardeVan.Protocol.BattleChallengeResultView)checkSelf(l);
			com.GardeVan.Protocol.Property[] v;
			checkType<com.GardeVan.Protocol.Property[]>(l, 2, out v);
			// The array passed from Lua replaces the field as a whole; setters push nothing and so
			// return 0.
			self.heroExps = v;
			return 0;
		}
		catch(Exception e)
		{
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int get_items(IntPtr l)
	{
		try
		{
			com.GardeVan.Protocol.BattleChallengeResultView self = (com.GardeVan.Protocol.BattleChallengeResultView)checkSelf(l);
			pushValue(l, self.items);
			return 1;
		}
		catch(Exception e)
		{
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int set_items(IntPtr l)
	{
		try
		{
			com.GardeVan.Protocol.BattleChallengeResultView self = (com.GardeVan.Protocol.BattleChallengeResultView)checkSelf(l);
			com.GardeVan.Protocol.ItemView[] v;
			checkType<com.GardeVan.Protocol.ItemView[]>(l, 2, out v);
			self.items = v;
			return 0;
		}
		catch(Exception e)
		{
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int get_reports(IntPtr l)
	{
		try
		{
			com.GardeVan.Protocol.BattleChallengeResultView self = (com.GardeVan.Protocol.BattleChallengeResultView)checkSelf(l);
			pushValue(l, self.reports);
			return 1;
		}
		catch(Exception e)
		{
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int set_reports(IntPtr l)
	{
		try
		{
			com.GardeVan.Protocol.BattleChallengeResultView self = (com.GardeVan.Protocol.BattleChallengeResultView)checkSelf(l);
			com.GardeVan.Protocol.SceneDuelView[] v;
			checkType<com.GardeVan.Protocol.SceneDuelView[]>(l, 2, out v);
			self.reports = v;
			return 0;
		}
		catch(Exception e)
		{
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int get_movieId(IntPtr l)
	{
		try
		{
			com.GardeVan.Protocol.BattleChallengeResultView self = (com.GardeVan.Protocol.BattleChallengeResultView)checkSelf(l);
			pushValue(l, self.movieId);
			return 1;
		}
		catch(Exception e)
		{
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int set_movieId(IntPtr l)
	{
		try
		{
			com.GardeVan.Protocol.BattleChallengeResultView self = (com.GardeVan.Protocol.BattleChallengeResultView)checkSelf(l);
			string v;
			// movieId is a string here, so a Lua number or table in slot 2 is rejected by
			// checkType.
			checkType(l, 2, out v);
			self.movieId = v;
			return 0;
		}
		catch(Exception e)
		{
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	
	
	static public void reg(IntPtr l)
	{
		// getTypeTable opens the type's table, the addMember calls fill it, and
		// createTypeMetatable closes it, so new members must be added between these calls.
		getTypeTable(l, "com.GardeVan.Protocol.BattleChallengeResultView");
		// __read is added under its method name as a plain callable, not as a property.
		addMember(l, __read);
		addMember(l,"heroExps", get_heroExps, set_heroExps, true);
		addMember(l,"items", get_items, set_items, true);
		addMember(l,"reports", get_reports, set_reports, true);
		addMember(l,"movieId", get_movieId, set_movieId, true);
		// Passing constructor here is what lets Lua create new instances by calling the type.
		createTypeMetatable(l, constructor, typeof(com.GardeVan.Protocol.BattleChallengeResultView));
	}
}
