/*
 * Binds XSanguoUnitDimic to Lua through SLua. Each static function here is a LuaCSFunction
 * callback: it reads its target object from Lua stack slot 1, touches one member, pushes any
 * result and returns how many values it pushed. Getters push one value, and setters take the new
 * value from slot 2 and push nothing. reg builds the type table, attaches every callback under its
 * Lua-visible name and then creates the metatable with constructor as the Lua-callable
 * constructor, so reg must run before Lua code can use the type. Every callback wraps its work in
 * try/catch and turns any .NET exception into a Lua error carrying the exception text.
 */
using System;
using SLua;
using LuaInterface;

/// <summary>
/// Keeps no state of its own. Every callback works only through the lua_State pointer l, using the
/// LuaObject helpers checkSelf, checkType, pushValue, addMember, getTypeTable and
/// createTypeMetatable, and through the XSanguoUnitDimic object taken from the stack.
/// </summary>
public class Lua_XSanguoUnitDimic : LuaObject
{
	/// <summary>
	/// The attribute marks the method as a LuaCSFunction target that native Lua code calls back
	/// into through a function pointer, which ahead-of-time Mono and IL2CPP builds need for
	/// callbacks from native code.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int constructor(IntPtr l)
	{
		try
		{
			XSanguoUnitDimic o;
			// Any arguments Lua passes to the constructor call are ignored. The object always
			// comes from the parameterless constructor, and its fields are filled in afterwards
			// through the property setters below.
			o = new XSanguoUnitDimic();
			pushValue(l, o);
			// The return value is the count of results left on the Lua stack: here one, the new
			// object.
			return 1;
		}
		catch(Exception e)
		{
			// Exception.ToString includes the type, message and stack trace, so the Lua error
			// message carries all three.
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int RemainMP(IntPtr l)
	{
		try
		{
			// Slot 1 holds the receiver because a colon call such as unit:RemainMP() passes the
			// object as the first argument. If that slot is not a bound XSanguoUnitDimic, the
			// failure from checkSelf or the cast ends in the catch below.
			XSanguoUnitDimic self=(XSanguoUnitDimic)checkSelf(l);
			// The Int32 result is pushed as a Lua number. No further stack slots are read, so
			// extra arguments from Lua have no effect.
			System.Int32 v0=self.RemainMP();
			pushValue(l,v0);
			return 1;
		}
		catch(Exception e)
		{
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int Reset(IntPtr l)
	{
		try
		{
			XSanguoUnitDimic self=(XSanguoUnitDimic)checkSelf(l);
			// Reset is called only for its effect on the object. Nothing is pushed, so the Lua
			// call yields no values.
			self.Reset();
			return 0;
		}
		catch(Exception e)
		{
			// If Reset throws partway, any changes it made before the throw stay on the object
			// while Lua receives the error.
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int get_IsAwaken(IntPtr l)
	{
		try
		{
			XSanguoUnitDimic self=(XSanguoUnitDimic)checkSelf(l);
			// Pushes the bool as a Lua boolean and reports one result.
			pushValue(l,self.IsAwaken);
			return 1;
		}
		catch(Exception e)
		{
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int set_IsAwaken(IntPtr l)
	{
		try
		{
			XSanguoUnitDimic self=(XSanguoUnitDimic)checkSelf(l);
			bool v;
			// The value comes from slot 2 because SLua calls property setters with the object at
			// slot 1 and the assigned value after it. The assignment runs only after checkType
			// succeeds, so a value that cannot be read as bool leaves IsAwaken as it was.
			checkType(l,2,out v);
			self.IsAwaken=v;
			return 0;
		}
		catch(Exception e)
		{
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int get_AwakenTemID(IntPtr l)
	{
		try
		{
			XSanguoUnitDimic self=(XSanguoUnitDimic)checkSelf(l);
			// AwakenTemID is a separate member from templateID and TemplateID, each with its own
			// getter.
			pushValue(l,self.AwakenTemID);
			return 1;
		}
		catch(Exception e)
		{
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int set_AwakenTemID(IntPtr l)
	{
		try
		{
			XSanguoUnitDimic self=(XSanguoUnitDimic)checkSelf(l);
			System.Int32 v;
			checkType(l,2,out v);
			self.AwakenTemID=v;
			return 0;
		}
		catch(Exception e)
		{
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int get_templateID(IntPtr l)
	{
		try
		{
			XSanguoUnitDimic self=(XSanguoUnitDimic)checkSelf(l);
			// Lua names are case-sensitive, so templateID here (read/write) and TemplateID further
			// down (read-only) are two separate members, each backed by its own callback.
			pushValue(l,self.templateID);
			return 1;
		}
		catch(Exception e)
		{
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int set_templateID(IntPtr l)
	{
		try
		{
			XSanguoUnitDimic self=(XSanguoUnitDimic)checkSelf(l);
			System.Int32 v;
			checkType(l,2,out v);
			// Writes the field directly, with no range check, so any Int32 that checkType yields
			// is accepted.
			self.templateID=v;
			return 0;
		}
		catch(Exception e)
		{
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int get_level(IntPtr l)
	{
		try
		{
			XSanguoUnitDimic self=(XSanguoUnitDimic)checkSelf(l);
			// Pushes the Int32 level as a Lua number.
			pushValue(l,self.level);
			return 1;
		}
		catch(Exception e)
		{
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int set_level(IntPtr l)
	{
		try
		{
			XSanguoUnitDimic self=(XSanguoUnitDimic)checkSelf(l);
			System.Int32 v;
			checkType(l,2,out v);
			// No bounds are applied here, so zero or negative levels from Lua are stored as given.
			self.level=v;
			return 0;
		}
		catch(Exception e)
		{
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int get_force(IntPtr l)
	{
		try
		{
			XSanguoUnitDimic self=(XSanguoUnitDimic)checkSelf(l);
			pushValue(l,self.force);
			return 1;
		}
		catch(Exception e)
		{
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int set_force(IntPtr l)
	{
		try
		{
			XSanguoUnitDimic self=(XSanguoUnitDimic)checkSelf(l);
			System.Byte v;
			// force is a System.Byte, so the field can only hold 0 to 255, and checkType must
			// narrow the Lua number to that type before the assignment.
			checkType(l,2,out v);
			self.force=v;
			return 0;
		}
		catch(Exception e)
		{
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int get_index(IntPtr l)
	{
		try
		{
			XSanguoUnitDimic self=(XSanguoUnitDimic)checkSelf(l);
			// Pushes the Int32 index as a Lua number.
			pushValue(l,self.index);
			return 1;
		}
		catch(Exception e)
		{
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int set_index(IntPtr l)
	{
		try
		{
			XSanguoUnitDimic self=(XSanguoUnitDimic)checkSelf(l);
			System.Int32 v;
			checkType(l,2,out v);
			// Like the other setters, this only stores the value and triggers nothing else in this
			// binding.
			self.index=v;
			return 0;
		}
		catch(Exception e)
		{
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int get_prop(IntPtr l)
	{
		try
		{
			XSanguoUnitDimic self=(XSanguoUnitDimic)checkSelf(l);
			// Pushes whatever prop currently refers to, wrapped for Lua as the bound
			// GardeVanUnitProperties type.
			pushValue(l,self.prop);
			return 1;
		}
		catch(Exception e)
		{
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int set_prop(IntPtr l)
	{
		try
		{
			XSanguoUnitDimic self=(XSanguoUnitDimic)checkSelf(l);
			// prop is typed as GardeVanCommon.Plugin.GardeVanUnitProperties. Lua must pass an object
			// of that bound type, because a plain table is not converted here.
			GardeVanCommon.Plugin.GardeVanUnitProperties v;
			checkType(l,2,out v);
			self.prop=v;
			return 0;
		}
		catch(Exception e)
		{
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int get_XUnit(IntPtr l)
	{
		try
		{
			XSanguoUnitDimic self=(XSanguoUnitDimic)checkSelf(l);
			// The pushed XUnit refers to the object held by this unit record rather than to a
			// Lua-side copy. How Lua sees later C# changes depends on whether GardeVanUnit is a
			// class or a struct.
			pushValue(l,self.XUnit);
			return 1;
		}
		catch(Exception e)
		{
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int set_XUnit(IntPtr l)
	{
		try
		{
			XSanguoUnitDimic self=(XSanguoUnitDimic)checkSelf(l);
			GardeVanCommon.Zone.GardeVanUnit v;
			checkType(l,2,out v);
			// Replaces the XUnit reference only. The unit field below is a separate member and is
			// left as it was.
			self.XUnit=v;
			return 0;
		}
		catch(Exception e)
		{
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int get_unit(IntPtr l)
	{
		try
		{
			XSanguoUnitDimic self=(XSanguoUnitDimic)checkSelf(l);
			// Pushes the U3DZoneUnit held in unit, independent of the XUnit value read above.
			pushValue(l,self.unit);
			return 1;
		}
		catch(Exception e)
		{
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int set_unit(IntPtr l)
	{
		try
		{
			XSanguoUnitDimic self=(XSanguoUnitDimic)checkSelf(l);
			// unit holds a U3DZoneUnit, which is a separate type from XUnit's GardeVanUnit. Each
			// must be given an object of its own bound type.
			U3DZoneUnit v;
			checkType(l,2,out v);
			self.unit=v;
			return 0;
		}
		catch(Exception e)
		{
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int get_isEnableFeature(IntPtr l)
	{
		try
		{
			XSanguoUnitDimic self=(XSanguoUnitDimic)checkSelf(l);
			// Pushes the bool flag as a Lua boolean.
			pushValue(l,self.isEnableFeature);
			return 1;
		}
		catch(Exception e)
		{
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int set_isEnableFeature(IntPtr l)
	{
		try
		{
			XSanguoUnitDimic self=(XSanguoUnitDimic)checkSelf(l);
			bool v;
			checkType(l,2,out v);
			// Stores the flag as given. This binding does not react to the change itself.
			self.isEnableFeature=v;
			return 0;
		}
		catch(Exception e)
		{
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int get_monsterID(IntPtr l)
	{
		try
		{
			XSanguoUnitDimic self=(XSanguoUnitDimic)checkSelf(l);
			// Pushes the Int32 monsterID as a Lua number.
			pushValue(l,self.monsterID);
			return 1;
		}
		catch(Exception e)
		{
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int set_monsterID(IntPtr l)
	{
		try
		{
			XSanguoUnitDimic self=(XSanguoUnitDimic)checkSelf(l);
			System.Int32 v;
			checkType(l,2,out v);
			// Accepts any Int32, including zero or negative, without checking it against other
			// fields such as templateID.
			self.monsterID=v;
			return 0;
		}
		catch(Exception e)
		{
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int get_rescueIndex(IntPtr l)
	{
		try
		{
			XSanguoUnitDimic self=(XSanguoUnitDimic)checkSelf(l);
			// Pushes the Int32 rescueIndex. IsScudRescue further down is a separate read-only
			// member.
			pushValue(l,self.rescueIndex);
			return 1;
		}
		catch(Exception e)
		{
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int set_rescueIndex(IntPtr l)
	{
		try
		{
			XSanguoUnitDimic self=(XSanguoUnitDimic)checkSelf(l);
			System.Int32 v;
			checkType(l,2,out v);
			// Stores the Int32 rescueIndex as given.
			self.rescueIndex=v;
			return 0;
		}
		catch(Exception e)
		{
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int get_isSolo(IntPtr l)
	{
		try
		{
			XSanguoUnitDimic self=(XSanguoUnitDimic)checkSelf(l);
			// Pushes the isSolo bool as a Lua boolean.
			pushValue(l,self.isSolo);
			return 1;
		}
		catch(Exception e)
		{
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int set_isSolo(IntPtr l)
	{
		try
		{
			XSanguoUnitDimic self=(XSanguoUnitDimic)checkSelf(l);
			bool v;
			checkType(l,2,out v);
			// Stores the bool as given.
			self.isSolo=v;
			return 0;
		}
		catch(Exception e)
		{
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int get_qualityColor(IntPtr l)
	{
		try
		{
			XSanguoUnitDimic self=(XSanguoUnitDimic)checkSelf(l);
			// Pushes qualityColor as a Lua number, since the field is an Int32 rather than a color
			// object.
			pushValue(l,self.qualityColor);
			return 1;
		}
		catch(Exception e)
		{
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int set_qualityColor(IntPtr l)
	{
		try
		{
			XSanguoUnitDimic self=(XSanguoUnitDimic)checkSelf(l);
			System.Int32 v;
			checkType(l,2,out v);
			// Accepts any Int32. qualityPlus and qualityBreakLevel are set independently through
			// their own setters.
			self.qualityColor=v;
			return 0;
		}
		catch(Exception e)
		{
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int get_qualityPlus(IntPtr l)
	{
		try
		{
			XSanguoUnitDimic self=(XSanguoUnitDimic)checkSelf(l);
			// Pushes the Int32 qualityPlus as a Lua number.
			pushValue(l,self.qualityPlus);
			return 1;
		}
		catch(Exception e)
		{
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int set_qualityPlus(IntPtr l)
	{
		try
		{
			XSanguoUnitDimic self=(XSanguoUnitDimic)checkSelf(l);
			System.Int32 v;
			checkType(l,2,out v);
			// Stores the Int32 qualityPlus as given.
			self.qualityPlus=v;
			return 0;
		}
		catch(Exception e)
		{
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int get_qualityBreakLevel(IntPtr l)
	{
		try
		{
			XSanguoUnitDimic self=(XSanguoUnitDimic)checkSelf(l);
			// Pushes the Byte qualityBreakLevel as a Lua number.
			pushValue(l,self.qualityBreakLevel);
			return 1;
		}
		catch(Exception e)
		{
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int set_qualityBreakLevel(IntPtr l)
	{
		try
		{
			XSanguoUnitDimic self=(XSanguoUnitDimic)checkSelf(l);
			System.Byte v;
			// qualityBreakLevel is a System.Byte like force and starCount, so the stored value
			// lies between 0 and 255.
			checkType(l,2,out v);
			self.qualityBreakLevel=v;
			return 0;
		}
		catch(Exception e)
		{
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int get_iconName(IntPtr l)
	{
		try
		{
			XSanguoUnitDimic self=(XSanguoUnitDimic)checkSelf(l);
			// Pushes iconName as a Lua string.
			pushValue(l,self.iconName);
			return 1;
		}
		catch(Exception e)
		{
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int set_iconName(IntPtr l)
	{
		try
		{
			XSanguoUnitDimic self=(XSanguoUnitDimic)checkSelf(l);
			System.String v;
			// Reads slot 2 as a System.String. The name is stored as text only, and no icon is
			// loaded here.
			checkType(l,2,out v);
			self.iconName=v;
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
			XSanguoUnitDimic self=(XSanguoUnitDimic)checkSelf(l);
			// Pushes the Byte starCount as a Lua number.
			pushValue(l,self.starCount);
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
			XSanguoUnitDimic self=(XSanguoUnitDimic)checkSelf(l);
			System.Byte v;
			// starCount is a System.Byte, so the stored value lies between 0 and 255.
			checkType(l,2,out v);
			self.starCount=v;
			return 0;
		}
		catch(Exception e)
		{
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int get_exp(IntPtr l)
	{
		try
		{
			XSanguoUnitDimic self=(XSanguoUnitDimic)checkSelf(l);
			// Pushes the Int32 exp as a Lua number.
			pushValue(l,self.exp);
			return 1;
		}
		catch(Exception e)
		{
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int set_exp(IntPtr l)
	{
		try
		{
			XSanguoUnitDimic self=(XSanguoUnitDimic)checkSelf(l);
			System.Int32 v;
			checkType(l,2,out v);
			// Stores exp directly. level is not recalculated here, so the two change only through
			// their own setters.
			self.exp=v;
			return 0;
		}
		catch(Exception e)
		{
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int get_name(IntPtr l)
	{
		try
		{
			XSanguoUnitDimic self=(XSanguoUnitDimic)checkSelf(l);
			// Pushes name as a Lua string.
			pushValue(l,self.name);
			return 1;
		}
		catch(Exception e)
		{
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int set_name(IntPtr l)
	{
		try
		{
			XSanguoUnitDimic self=(XSanguoUnitDimic)checkSelf(l);
			System.String v;
			checkType(l,2,out v);
			// Stores the string as given.
			self.name=v;
			return 0;
		}
		catch(Exception e)
		{
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int get_InitHP(IntPtr l)
	{
		try
		{
			XSanguoUnitDimic self=(XSanguoUnitDimic)checkSelf(l);
			// Pushes the Int32 InitHP as a Lua number.
			pushValue(l,self.InitHP);
			return 1;
		}
		catch(Exception e)
		{
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int set_InitHP(IntPtr l)
	{
		try
		{
			XSanguoUnitDimic self=(XSanguoUnitDimic)checkSelf(l);
			System.Int32 v;
			checkType(l,2,out v);
			// InitHP and MaxHP are set separately, and this binding does not check that one is at
			// most the other.
			self.InitHP=v;
			return 0;
		}
		catch(Exception e)
		{
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int get_MaxHP(IntPtr l)
	{
		try
		{
			XSanguoUnitDimic self=(XSanguoUnitDimic)checkSelf(l);
			// Pushes the Int32 MaxHP as a Lua number.
			pushValue(l,self.MaxHP);
			return 1;
		}
		catch(Exception e)
		{
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int set_MaxHP(IntPtr l)
	{
		try
		{
			XSanguoUnitDimic self=(XSanguoUnitDimic)checkSelf(l);
			System.Int32 v;
			checkType(l,2,out v);
			// Stores the Int32 MaxHP as given.
			self.MaxHP=v;
			return 0;
		}
		catch(Exception e)
		{
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int get_isBoss(IntPtr l)
	{
		try
		{
			XSanguoUnitDimic self=(XSanguoUnitDimic)checkSelf(l);
			// Pushes the isBoss bool as a Lua boolean.
			pushValue(l,self.isBoss);
			return 1;
		}
		catch(Exception e)
		{
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int set_isBoss(IntPtr l)
	{
		try
		{
			XSanguoUnitDimic self=(XSanguoUnitDimic)checkSelf(l);
			bool v;
			checkType(l,2,out v);
			// Stores the bool as given.
			self.isBoss=v;
			return 0;
		}
		catch(Exception e)
		{
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int get_selfDamage(IntPtr l)
	{
		try
		{
			XSanguoUnitDimic self=(XSanguoUnitDimic)checkSelf(l);
			// selfDamage is an Int64, pushed back to Lua as a number.
			pushValue(l,self.selfDamage);
			return 1;
		}
		catch(Exception e)
		{
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int set_selfDamage(IntPtr l)
	{
		try
		{
			XSanguoUnitDimic self=(XSanguoUnitDimic)checkSelf(l);
			System.Int64 v;
			// The Lua number is converted to System.Int64 before storing. The same applies to
			// enemyDamage, generateHealing and receiveHealing below.
			checkType(l,2,out v);
			self.selfDamage=v;
			return 0;
		}
		catch(Exception e)
		{
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int get_enemyDamage(IntPtr l)
	{
		try
		{
			XSanguoUnitDimic self=(XSanguoUnitDimic)checkSelf(l);
			// Pushes the Int64 enemyDamage as a Lua number.
			pushValue(l,self.enemyDamage);
			return 1;
		}
		catch(Exception e)
		{
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int set_enemyDamage(IntPtr l)
	{
		try
		{
			XSanguoUnitDimic self=(XSanguoUnitDimic)checkSelf(l);
			System.Int64 v;
			checkType(l,2,out v);
			// Overwrites the total rather than adding to it. Lua must pass the full new value.
			self.enemyDamage=v;
			return 0;
		}
		catch(Exception e)
		{
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int get_generateHealing(IntPtr l)
	{
		try
		{
			XSanguoUnitDimic self=(XSanguoUnitDimic)checkSelf(l);
			// Pushes the Int64 generateHealing as a Lua number.
			pushValue(l,self.generateHealing);
			return 1;
		}
		catch(Exception e)
		{
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int set_generateHealing(IntPtr l)
	{
		try
		{
			XSanguoUnitDimic self=(XSanguoUnitDimic)checkSelf(l);
			System.Int64 v;
			checkType(l,2,out v);
			// Overwrites the total rather than adding to it.
			self.generateHealing=v;
			return 0;
		}
		catch(Exception e)
		{
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int get_receiveHealing(IntPtr l)
	{
		try
		{
			XSanguoUnitDimic self=(XSanguoUnitDimic)checkSelf(l);
			// Pushes the Int64 receiveHealing as a Lua number.
			pushValue(l,self.receiveHealing);
			return 1;
		}
		catch(Exception e)
		{
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int set_receiveHealing(IntPtr l)
	{
		try
		{
			XSanguoUnitDimic self=(XSanguoUnitDimic)checkSelf(l);
			System.Int64 v;
			checkType(l,2,out v);
			// Overwrites the total rather than adding to it.
			self.receiveHealing=v;
			return 0;
		}
		catch(Exception e)
		{
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int get_killUnitCount(IntPtr l)
	{
		try
		{
			XSanguoUnitDimic self=(XSanguoUnitDimic)checkSelf(l);
			// Pushes the Int32 killUnitCount as a Lua number.
			pushValue(l,self.killUnitCount);
			return 1;
		}
		catch(Exception e)
		{
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int set_killUnitCount(IntPtr l)
	{
		try
		{
			XSanguoUnitDimic self=(XSanguoUnitDimic)checkSelf(l);
			System.Int32 v;
			checkType(l,2,out v);
			// Overwrites the count rather than incrementing it.
			self.killUnitCount=v;
			return 0;
		}
		catch(Exception e)
		{
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int get_remainPercent(IntPtr l)
	{
		try
		{
			XSanguoUnitDimic self=(XSanguoUnitDimic)checkSelf(l);
			// Pushes the Single remainPercent as a Lua number.
			pushValue(l,self.remainPercent);
			return 1;
		}
		catch(Exception e)
		{
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int set_remainPercent(IntPtr l)
	{
		try
		{
			XSanguoUnitDimic self=(XSanguoUnitDimic)checkSelf(l);
			System.Single v;
			// The target is System.Single, so a Lua number is narrowed to float on the way in. For
			// example, 0.1 is stored as the nearest float, about 0.100000001.
			checkType(l,2,out v);
			self.remainPercent=v;
			return 0;
		}
		catch(Exception e)
		{
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int get_isEnterAddBuff(IntPtr l)
	{
		try
		{
			XSanguoUnitDimic self=(XSanguoUnitDimic)checkSelf(l);
			// Pushes the isEnterAddBuff bool as a Lua boolean.
			pushValue(l,self.isEnterAddBuff);
			return 1;
		}
		catch(Exception e)
		{
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int set_isEnterAddBuff(IntPtr l)
	{
		try
		{
			XSanguoUnitDimic self=(XSanguoUnitDimic)checkSelf(l);
			bool v;
			checkType(l,2,out v);
			// Stores the flag as given.
			self.isEnterAddBuff=v;
			return 0;
		}
		catch(Exception e)
		{
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int get_ID(IntPtr l)
	{
		try
		{
			XSanguoUnitDimic self=(XSanguoUnitDimic)checkSelf(l);
			// ID has only this getter. reg registers no setter for it, so Lua can read it but this
			// binding offers no way to assign it.
			pushValue(l,self.ID);
			return 1;
		}
		catch(Exception e)
		{
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int get_TemplateID(IntPtr l)
	{
		try
		{
			XSanguoUnitDimic self=(XSanguoUnitDimic)checkSelf(l);
			// A read-only member, separate from the writable templateID above.
			pushValue(l,self.TemplateID);
			return 1;
		}
		catch(Exception e)
		{
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int get_ModelScale(IntPtr l)
	{
		try
		{
			XSanguoUnitDimic self=(XSanguoUnitDimic)checkSelf(l);
			// Pushes the Single ModelScale as a Lua number.
			pushValue(l,self.ModelScale);
			return 1;
		}
		catch(Exception e)
		{
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int set_ModelScale(IntPtr l)
	{
		try
		{
			XSanguoUnitDimic self=(XSanguoUnitDimic)checkSelf(l);
			System.Single v;
			checkType(l,2,out v);
			// The value is narrowed to float in the same way as remainPercent, and no range is
			// enforced here.
			self.ModelScale=v;
			return 0;
		}
		catch(Exception e)
		{
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int get_IsFormate(IntPtr l)
	{
		try
		{
			XSanguoUnitDimic self=(XSanguoUnitDimic)checkSelf(l);
			// IsFormate is read-only from Lua.
			pushValue(l,self.IsFormate);
			return 1;
		}
		catch(Exception e)
		{
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int get_RemainHP(IntPtr l)
	{
		try
		{
			XSanguoUnitDimic self=(XSanguoUnitDimic)checkSelf(l);
			// RemainHP is read as a property (unit.RemainHP), while RemainMP is called as a method
			// (unit:RemainMP()).
			pushValue(l,self.RemainHP);
			return 1;
		}
		catch(Exception e)
		{
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int get_SkillInterval(IntPtr l)
	{
		try
		{
			XSanguoUnitDimic self=(XSanguoUnitDimic)checkSelf(l);
			// SkillInterval is read-only from Lua.
			pushValue(l,self.SkillInterval);
			return 1;
		}
		catch(Exception e)
		{
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int get_IsScudRescue(IntPtr l)
	{
		try
		{
			XSanguoUnitDimic self=(XSanguoUnitDimic)checkSelf(l);
			// IsScudRescue is read-only from Lua and separate from the writable rescueIndex.
			pushValue(l,self.IsScudRescue);
			return 1;
		}
		catch(Exception e)
		{
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	/// <summary>
	/// Runs during binding setup for a Lua state. Its three phases must stay in this order: open
	/// the type table, add members into it, then close it with the metatable.
	/// </summary>
	static public void reg(IntPtr l)
	{
		// Opens the table for the Lua name XSanguoUnitDimic. Every addMember call below fills this
		// table, so this call must come first.
		getTypeTable(l,"XSanguoUnitDimic");
		// Methods are added by delegate alone, and SLua takes the Lua name from the method, so
		// RemainMP and Reset keep these exact spellings in Lua.
		addMember(l,RemainMP);
		addMember(l,Reset);
		// Each property entry passes the Lua-visible name, getter, setter, and true to mark an
		// instance member that is read through an object rather than the type.
		addMember(l,"IsAwaken",get_IsAwaken,set_IsAwaken,true);
		addMember(l,"AwakenTemID",get_AwakenTemID,set_AwakenTemID,true);
		addMember(l,"templateID",get_templateID,set_templateID,true);
		addMember(l,"level",get_level,set_level,true);
		addMember(l,"force",get_force,set_force,true);
		addMember(l,"index",get_index,set_index,true);
		addMember(l,"prop",get_prop,set_prop,true);
		addMember(l,"XUnit",get_XUnit,set_XUnit,true);
		addMember(l,"unit",get_unit,set_unit,true);
		addMember(l,"isEnableFeature",get_isEnableFeature,set_isEnableFeature,true);
		addMember(l,"monsterID",get_monsterID,set_monsterID,true);
		addMember(l,"rescueIndex",get_rescueIndex,set_rescueIndex,true);
		addMember(l,"isSolo",get_isSolo,set_isSolo,true);
		addMember(l,"qualityColor",get_qualityColor,set_qualityColor,true);
		addMember(l,"qualityPlus",get_qualityPlus,set_qualityPlus,true);
		addMember(l,"qualityBreakLevel",get_qualityBreakLevel,set_qualityBreakLevel,true);
		addMember(l,"iconName",get_iconName,set_iconName,true);
		addMember(l,"starCount",get_starCount,set_starCount,true);
		addMember(l,"exp",get_exp,set_exp,true);
		addMember(l,"name",get_name,set_name,true);
		addMember(l,"InitHP",get_InitHP,set_InitHP,true);
		addMember(l,"MaxHP",get_MaxHP,set_MaxHP,true);
		addMember(l,"isBoss",get_isBoss,set_isBoss,true);
		addMember(l,"selfDamage",get_selfDamage,set_selfDamage,true);
		addMember(l,"enemyDamage",get_enemyDamage,set_enemyDamage,true);
		addMember(l,"generateHealing",get_generateHealing,set_generateHealing,true);
		addMember(l,"receiveHealing",get_receiveHealing,set_receiveHealing,true);
		addMember(l,"killUnitCount",get_killUnitCount,set_killUnitCount,true);
		addMember(l,"remainPercent",get_remainPercent,set_remainPercent,true);
		addMember(l,"isEnterAddBuff",get_isEnterAddBuff,set_isEnterAddBuff,true);
		// A null setter makes the member read-only from Lua. ID, TemplateID, IsFormate, RemainHP,
		// SkillInterval and IsScudRescue are registered this way, while ModelScale among them
		// keeps its setter.
		addMember(l,"ID",get_ID,null,true);
		addMember(l,"TemplateID",get_TemplateID,null,true);
		addMember(l,"ModelScale",get_ModelScale,set_ModelScale,true);
		addMember(l,"IsFormate",get_IsFormate,null,true);
		addMember(l,"RemainHP",get_RemainHP,null,true);
		addMember(l,"SkillInterval",get_SkillInterval,null,true);
		addMember(l,"IsScudRescue",get_IsScudRescue,null,true);
		// Closes the type table and installs constructor as the function that runs when Lua calls
		// XSanguoUnitDimic(). The typeof argument ties this Lua type to the C# type
		// XSanguoUnitDimic.
		createTypeMetatable(l,constructor, typeof(XSanguoUnitDimic));
	}
}
