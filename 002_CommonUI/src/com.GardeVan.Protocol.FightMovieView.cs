/*
 * Exposes com.GardeVan.Protocol.FightMovieView to Lua through SLua. Lua code can construct it,
 * decode it with __read, encode it with __write and get or set isWin, starCount, soloMovie,
 * fightMovie, validateMovie and winType. Every callback takes the wrapped object from stack slot 1
 * and any argument from slot 2. It pushes its results and returns their count. Exceptions become
 * Lua errors. reg must run before Lua can use any of this, because it builds the type table and
 * metatable that route member access to these callbacks.
 */
using UnityEngine;
using System;
using LuaInterface;
using SLua;

public class Lua_com_GardeVan_Protocol_FightMovieView : LuaObject
{
	// constructor
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int constructor(IntPtr l)
	{
		try
		{
			com.GardeVan.Protocol.FightMovieView o;
			o = new com.GardeVan.Protocol.FightMovieView();
			pushValue(l, o);
			return 1;
		}
		catch (Exception e)
		{
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int __read(IntPtr l)
	{
		try
		{
			com.GardeVan.Protocol.FightMovieView self = (com.GardeVan.Protocol.FightMovieView)checkSelf(l);
			Ice.BasicStream arg0;
			checkType<Ice.BasicStream>(l, 2, out arg0);
			// The object fills its own fields from the stream in slot 2; nothing is pushed, so 0
			// is returned.
			self.__read(arg0);
			return 0;
		}
		catch(Exception e)
		{
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	
	/// <summary>
	/// Counterpart of __read: writes the object's fields into the Ice.OutputStream in slot 2, so
	/// Lua can both decode and encode this view.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int __write(IntPtr l)
	{
		try
		{
			com.GardeVan.Protocol.FightMovieView self = (com.GardeVan.Protocol.FightMovieView)checkSelf(l);
			Ice.OutputStream arg0;
			checkType<Ice.OutputStream>(l, 2, out arg0);
			self.__write(arg0);
			return 0;
		}
		catch(Exception e)
		{
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int get_isWin(IntPtr l)
	{
		try
		{
			com.GardeVan.Protocol.FightMovieView self = (com.GardeVan.Protocol.FightMovieView)checkSelf(l);
			// isWin is pushed as an int, so Lua sees a number rather than a boolean and must
			// compare it, for example with 1, rather than test it for truth.
			pushValue(l, self.isWin);
			return 1;
		}
		catch(Exception e)
		{
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int set_isWin(IntPtr l)
	{
		try
		{
			com.GardeVan.Protocol.FightMovieView self = (com.GardeVan.Protocol.FightMovieView)checkSelf(l);
			int v;
			// The setter also takes an int, so passing a Lua boolean fails in checkType and
			// surfaces as a Lua error from the catch.
			checkType(l, 2, out v);
			self.isWin = v;
			return 0;
		}
		catch(Exception e)
		{
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int get_starCount(IntPtr l)
	{
		try
		{
			com.GardeVan.Protocol.FightMovieView self = (com.GardeVan.Protocol.FightMovieView)checkSelf(l);
			pushValue(l, self.starCount);
			return 1;
		}
		catch(Exception e)
		{
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int set_starCount(IntPtr l)
	{
		try
		{
			com.GardeVan.Protocol.FightMovieView self = (com.GardeVan.Protocol.FightMovieView)checkSelf(l);
			int v;
			// No range is enforced; any int from Lua, including negatives, is stored as given.
			checkType(l, 2, out v);
			self.starCount = v;
			return 0;
		}
		catch(Exception e)
		{
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int get_soloMovie(IntPtr l)
	{
		try
		{
			com.GardeVan.Protocol.FightMovieView self = (com.GardeVan.Protocol.FightMovieView)checkSelf(l);
			pushValue(l, self.soloMovie);
			return 1;
		}
		catch(Exception e)
		{
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int set_soloMovie(IntPtr l)
	{
		try
		{
			com.GardeVan.Protocol.FightMovieView self = (com.GardeVan.Protocol.FightMovieView)checkSelf(l);
			com.GardeVan.Protocol.SceneDuelView[] v;
			checkType<com.GardeVan.Protocol.SceneDuelView[]>(l, 2, out v);
			// Same element type as BattleChallengeResultView.reports; the array replaces the field
			// as a whole.
			self.soloMovie = v;
			return 0;
		}
		catch(Exception e)
		{
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int get_fightMovie(IntPtr l)
	{
		try
		{
			com.GardeVan.Protocol.FightMovieView self = (com.GardeVan.Protocol.FightMovieView)checkSelf(l);
			// The cast to object makes overload resolution pick pushValue's object overload, so
			// the byte array goes through SLua's general object path rather than any
			// byte[]-specific overload.
			pushValue(l, (object)self.fightMovie);
			return 1;
		}
		catch(Exception e)
		{
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int set_fightMovie(IntPtr l)
	{
		try
		{
			com.GardeVan.Protocol.FightMovieView self = (com.GardeVan.Protocol.FightMovieView)checkSelf(l);
			byte[] v;
			// checkType<byte[]> converts the Lua value in slot 2; the resulting array replaces the
			// field without any check of its length or content.
			checkType<byte[]>(l, 2, out v);
			self.fightMovie = v;
			return 0;
		}
		catch(Exception e)
		{
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int get_validateMovie(IntPtr l)
	{
		try
		{
			com.GardeVan.Protocol.FightMovieView self = (com.GardeVan.Protocol.FightMovieView)checkSelf(l);
			// Same object-overload cast as get_fightMovie, so both byte fields reach Lua the same
			// way.
			pushValue(l, (object)self.validateMovie);
			return 1;
		}
		catch(Exception e)
		{
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int set_validateMovie(IntPtr l)
	{
		try
		{
			com.GardeVan.Protocol.FightMovieView self = (com.GardeVan.Protocol.FightMovieView)checkSelf(l);
			byte[] v;
			checkType<byte[]>(l, 2, out v);
			self.validateMovie = v;
			return 0;
		}
		catch(Exception e)
		{
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int get_winType(IntPtr l)
	{
		try
		{
			com.GardeVan.Protocol.FightMovieView self = (com.GardeVan.Protocol.FightMovieView)checkSelf(l);
			pushValue(l, self.winType);
			return 1;
		}
		catch(Exception e)
		{
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int set_winType(IntPtr l)
	{
		try
		{
			com.GardeVan.Protocol.FightMovieView self = (com.GardeVan.Protocol.FightMovieView)checkSelf(l);
			int v;
			checkType(l, 2, out v);
			// winType is stored as any int, with no check against a set of allowed values.
			self.winType = v;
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
		// Calls must keep this order: open the type table, add members, then create the metatable.
		getTypeTable(l, "com.GardeVan.Protocol.FightMovieView");
		addMember(l, __read);
		// __read and __write are added as plain methods under their own names, unlike the property
		// pairs below.
		addMember(l, __write);
		// Each named member pairs a getter and a setter, so Lua field reads and assignments on an
		// instance are routed to them.
		addMember(l,"isWin", get_isWin, set_isWin, true);
		addMember(l,"starCount", get_starCount, set_starCount, true);
		addMember(l,"soloMovie", get_soloMovie, set_soloMovie, true);
		addMember(l,"fightMovie", get_fightMovie, set_fightMovie, true);
		addMember(l,"validateMovie", get_validateMovie, set_validateMovie, true);
		addMember(l,"winType", get_winType, set_winType, true);
		// Passing constructor here lets Lua create a new FightMovieView by calling the type.
		createTypeMetatable(l, constructor, typeof(com.GardeVan.Protocol.FightMovieView));
	}
}
