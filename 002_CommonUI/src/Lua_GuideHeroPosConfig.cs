/*
 * Exposes GuideHeroPosConfig to Lua through a constructor, a static QueryConfigs call and a
 * getter/setter pair for each of eleven instance fields. Each callback reads its arguments from
 * the Lua stack, works on the C# object, pushes any result and returns the count of values pushed.
 * Any exception is caught and raised again as a Lua error that carries the exception text. reg
 * builds the Lua type table in a fixed order: it opens the table, attaches every callback, then
 * creates the metatable that ties the constructor to the type.
 */
using System;
using LuaInterface;
using SLua;
public class Lua_GuideHeroPosConfig : LuaObject {
	/// <summary>
	/// Builds a GuideHeroPosConfig with its parameterless constructor and returns it as the single
	/// result, ignoring any arguments Lua passed. If construction throws, luaL_error raises a Lua
	/// error holding the exception text, so the Lua caller gets an error instead of a value.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int constructor(IntPtr l) {
		try {
            
            GuideHeroPosConfig o =new GuideHeroPosConfig();
            
			pushValue(l, o);
			return 1;
		}
		catch(Exception e) {
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	/// <summary>
	/// Takes no arguments from Lua. It calls the static GuideHeroPosConfig.QueryConfigs and pushes
	/// the one object it returns, unchanged, as the single result.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int QueryConfigs_s(IntPtr l) {
		try {
                GuideHeroPosConfig o;
                o=GuideHeroPosConfig.QueryConfigs();
            pushValue(l,o);
            return 1;
		}
		catch(Exception e) {
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	/// <summary>
	/// Getter shape used by every field below: checkSelf takes the wrapped GuideHeroPosConfig from
	/// stack slot 1, the field value is pushed, and 1 is returned for one result. Only the field
	/// name and its type change between getters.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int get_Pos4(IntPtr l) {
		try {
			GuideHeroPosConfig self=(GuideHeroPosConfig)checkSelf(l);
			pushValue(l,self.Pos4);
			return 1;
		}
		catch(Exception e) {
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	/// <summary>
	/// Setter shape used by every field below: slot 1 is the instance and slot 2 the new value. For
	/// Pos4, checkType reads slot 2 as an Int32, and a failed read throws into the catch, which
	/// turns it into a Lua error. The setter returns 0 because an assignment gives nothing back to
	/// Lua.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int set_Pos4(IntPtr l) {
		try {
			GuideHeroPosConfig self=(GuideHeroPosConfig)checkSelf(l);
			System.Int32 v;
			checkType(l,2,out v);
			self.Pos4=v;
			return 0;
		}
		catch(Exception e) {
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int get_HeroID1(IntPtr l) {
		try {
			GuideHeroPosConfig self=(GuideHeroPosConfig)checkSelf(l);
			pushValue(l,self.HeroID1);
			return 1;
		}
		catch(Exception e) {
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int set_HeroID1(IntPtr l) {
		try {
			GuideHeroPosConfig self=(GuideHeroPosConfig)checkSelf(l);
			System.Int32 v;
			checkType(l,2,out v);
			self.HeroID1=v;
			return 0;
		}
		catch(Exception e) {
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	/// <summary>
	/// String fields such as HeroName1 follow the same getter shape, pushing the string value as
	/// the one result.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int get_HeroName1(IntPtr l) {
		try {
			GuideHeroPosConfig self=(GuideHeroPosConfig)checkSelf(l);
			pushValue(l,self.HeroName1);
			return 1;
		}
		catch(Exception e) {
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	/// <summary>
	/// Same as the integer setters, except that slot 2 is read as a System.String before it is
	/// stored in HeroName1.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int set_HeroName1(IntPtr l) {
		try {
			GuideHeroPosConfig self=(GuideHeroPosConfig)checkSelf(l);
			System.String v;
			checkType(l,2,out v);
			self.HeroName1=v;
			return 0;
		}
		catch(Exception e) {
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int get_Pos1(IntPtr l) {
		try {
			GuideHeroPosConfig self=(GuideHeroPosConfig)checkSelf(l);
			pushValue(l,self.Pos1);
			return 1;
		}
		catch(Exception e) {
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int set_Pos1(IntPtr l) {
		try {
			GuideHeroPosConfig self=(GuideHeroPosConfig)checkSelf(l);
			System.Int32 v;
			checkType(l,2,out v);
			self.Pos1=v;
			return 0;
		}
		catch(Exception e) {
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	/// <summary>
	/// Words is a string field that stands on its own, apart from the three numbered hero groups of
	/// ID, name and position.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int get_Words(IntPtr l) {
		try {
			GuideHeroPosConfig self=(GuideHeroPosConfig)checkSelf(l);
			pushValue(l,self.Words);
			return 1;
		}
		catch(Exception e) {
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int set_Words(IntPtr l) {
		try {
			GuideHeroPosConfig self=(GuideHeroPosConfig)checkSelf(l);
			System.String v;
			checkType(l,2,out v);
			self.Words=v;
			return 0;
		}
		catch(Exception e) {
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	/// <summary>
	/// HeroID2, HeroName2 and Pos2 repeat the first hero's three accessors for the second group,
	/// with the same types: Int32, String, Int32.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int get_HeroID2(IntPtr l) {
		try {
			GuideHeroPosConfig self=(GuideHeroPosConfig)checkSelf(l);
			pushValue(l,self.HeroID2);
			return 1;
		}
		catch(Exception e) {
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int set_HeroID2(IntPtr l) {
		try {
			GuideHeroPosConfig self=(GuideHeroPosConfig)checkSelf(l);
			System.Int32 v;
			checkType(l,2,out v);
			self.HeroID2=v;
			return 0;
		}
		catch(Exception e) {
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int get_HeroName2(IntPtr l) {
		try {
			GuideHeroPosConfig self=(GuideHeroPosConfig)checkSelf(l);
			pushValue(l,self.HeroName2);
			return 1;
		}
		catch(Exception e) {
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int set_HeroName2(IntPtr l) {
		try {
			GuideHeroPosConfig self=(GuideHeroPosConfig)checkSelf(l);
			System.String v;
			checkType(l,2,out v);
			self.HeroName2=v;
			return 0;
		}
		catch(Exception e) {
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int get_Pos2(IntPtr l) {
		try {
			GuideHeroPosConfig self=(GuideHeroPosConfig)checkSelf(l);
			pushValue(l,self.Pos2);
			return 1;
		}
		catch(Exception e) {
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int set_Pos2(IntPtr l) {
		try {
			GuideHeroPosConfig self=(GuideHeroPosConfig)checkSelf(l);
			System.Int32 v;
			checkType(l,2,out v);
			self.Pos2=v;
			return 0;
		}
		catch(Exception e) {
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	/// <summary>
	/// The third group, HeroID3, HeroName3 and Pos3, completes the set. Pos4 has no matching ID or
	/// name field.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int get_HeroID3(IntPtr l) {
		try {
			GuideHeroPosConfig self=(GuideHeroPosConfig)checkSelf(l);
			pushValue(l,self.HeroID3);
			return 1;
		}
		catch(Exception e) {
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int set_HeroID3(IntPtr l) {
		try {
			GuideHeroPosConfig self=(GuideHeroPosConfig)checkSelf(l);
			System.Int32 v;
			checkType(l,2,out v);
			self.HeroID3=v;
			return 0;
		}
		catch(Exception e) {
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int get_HeroName3(IntPtr l) {
		try {
			GuideHeroPosConfig self=(GuideHeroPosConfig)checkSelf(l);
			pushValue(l,self.HeroName3);
			return 1;
		}
		catch(Exception e) {
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int set_HeroName3(IntPtr l) {
		try {
			GuideHeroPosConfig self=(GuideHeroPosConfig)checkSelf(l);
			System.String v;
			checkType(l,2,out v);
			self.HeroName3=v;
			return 0;
		}
		catch(Exception e) {
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int get_Pos3(IntPtr l) {
		try {
			GuideHeroPosConfig self=(GuideHeroPosConfig)checkSelf(l);
			pushValue(l,self.Pos3);
			return 1;
		}
		catch(Exception e) {
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int set_Pos3(IntPtr l) {
		try {
			GuideHeroPosConfig self=(GuideHeroPosConfig)checkSelf(l);
			System.Int32 v;
			checkType(l,2,out v);
			self.Pos3=v;
			return 0;
		}
		catch(Exception e) {
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	/// <summary>
	/// Must be given a live Lua state. getTypeTable opens the GuideHeroPosConfig table, the
	/// addMember calls fill it, and createTypeMetatable closes it with constructor as the creation
	/// function, so the metatable step has to come last. QueryConfigs_s is added without an
	/// explicit name. The true flag on each property pair marks it as an instance member, reached
	/// through an object rather than through the type.
	/// </summary>
	static public void reg(IntPtr l) {
		getTypeTable(l,"GuideHeroPosConfig");
		addMember(l,QueryConfigs_s);
		addMember(l,"Pos4",get_Pos4,set_Pos4,true);
		addMember(l,"HeroID1",get_HeroID1,set_HeroID1,true);
		addMember(l,"HeroName1",get_HeroName1,set_HeroName1,true);
		addMember(l,"Pos1",get_Pos1,set_Pos1,true);
		addMember(l,"Words",get_Words,set_Words,true);
		addMember(l,"HeroID2",get_HeroID2,set_HeroID2,true);
		addMember(l,"HeroName2",get_HeroName2,set_HeroName2,true);
		addMember(l,"Pos2",get_Pos2,set_Pos2,true);
		addMember(l,"HeroID3",get_HeroID3,set_HeroID3,true);
		addMember(l,"HeroName3",get_HeroName3,set_HeroName3,true);
		addMember(l,"Pos3",get_Pos3,set_Pos3,true);
		createTypeMetatable(l,constructor, typeof(GuideHeroPosConfig));
	}
}
