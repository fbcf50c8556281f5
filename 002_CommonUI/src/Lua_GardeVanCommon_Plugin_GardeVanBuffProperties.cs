/*
 * Lets Lua scripts create buff settings objects, stream them, and edit them, by wrapping each C#
 * member in a static callback that the native Lua runtime invokes. reg builds the binding: it
 * opens the type table, attaches the two stream methods and twelve property pairs, then closes the
 * table with createTypeMetatable, which also wires in the constructor. Each accessor and stream
 * method has the same shape: it fetches the wrapped object with checkSelf, reads any argument from
 * stack slot 2, touches the C# object, and returns how many values it pushed. Enum properties
 * cross the boundary as plain integers, which have to line up with enum tables such as those for
 * XSGTriggerType and GardeVanAttackPropType.
 */
using System;
using LuaInterface;
using SLua;
using Object = UnityEngine.Object;

/// <summary>
/// Binds GardeVanBuffProperties to Lua: a constructor, the stream read and write methods, and a
/// getter and setter for each buff setting.
/// </summary>
public class Lua_GardeVanCommon_Plugin_GardeVanBuffProperties : LuaObject
{
	public Lua_GardeVanCommon_Plugin_GardeVanBuffProperties()
	{
	}

    /// <summary>
    /// Runs when a script calls the type as a function. It reads no arguments, pushes one fresh
    /// instance and returns 1, so Lua sees exactly one result.
    /// </summary>
    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    public static int constructor(IntPtr l)
    {
        try
        {
            GardeVanCommon.Plugin.GardeVanBuffProperties o = new GardeVanCommon.Plugin.GardeVanBuffProperties();
            pushValue(l,o);
            return 1;
        }
        catch(Exception e)
        {
            // Any C# exception thrown in the try block becomes a Lua error whose message is the
            // exception's ToString text, which includes the type, the message and the stack trace.
            // Every callback below handles failures this way.
            LuaDLL.luaL_error(l, e.ToString());
            return 0;
        }
    }
    /// <summary>
    /// Called from Lua as props:WriteExternal(stream), so the object sits in slot 1 and the output
    /// stream in slot 2. The write itself is done by the C# object's own WriteExternal.
    /// </summary>
    [MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	public static int WriteExternal(IntPtr l) {
		try {
			// A direct cast, so if slot 1 holds some other kind of object the cast throws, and the
			// catch reports that as a Lua error instead of going on.
			GardeVanCommon.Plugin.GardeVanBuffProperties self=(GardeVanCommon.Plugin.GardeVanBuffProperties)checkSelf(l);
			CommonLang.IO.IOutputStream a1;checkType<CommonLang.IO.IOutputStream>(l,2,out a1);
			self.WriteExternal(a1);
			// Nothing is pushed, so the Lua call yields no values.
			return 0;
		}
		catch(Exception e) {
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	/// <summary>
	/// Same shape as WriteExternal, but it takes an input stream. It pushes nothing, so scripts
	/// read any loaded values back through the property getters of the same object.
	/// </summary>
	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	public static int ReadExternal(IntPtr l) {
		try {
			GardeVanCommon.Plugin.GardeVanBuffProperties self=(GardeVanCommon.Plugin.GardeVanBuffProperties)checkSelf(l);
			CommonLang.IO.IInputStream a1;checkType<CommonLang.IO.IInputStream>(l,2,out a1);
			self.ReadExternal(a1);
			return 0;
		}
		catch(Exception e) {
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	public static int get_BuffType(IntPtr l) {
		try {
			GardeVanCommon.Plugin.GardeVanBuffProperties self=(GardeVanCommon.Plugin.GardeVanBuffProperties)checkSelf(l);
			// pushEnum sends the underlying integer, so Lua gets a number and not a name. Compare
			// it with entries of the enum table, not with strings.
			pushEnum(l,(int)self.BuffType);
			return 1;
		}
		catch(Exception e) {
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	public static int set_BuffType(IntPtr l) {
		try {
			GardeVanCommon.Plugin.GardeVanBuffProperties self=(GardeVanCommon.Plugin.GardeVanBuffProperties)checkSelf(l);
			// checkEnum reads a number from Lua, so scripts should pass a value from the
			// GardeVanBuffType enum table.
			GardeVanCommon.Plugin.GardeVanBuffProperties.GardeVanBuffType v;checkEnum<GardeVanCommon.Plugin.GardeVanBuffProperties.GardeVanBuffType>(l,2,out v);
			self.BuffType=v;
			return 0;
		}
		catch(Exception e) {
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	public static int get_BuffPropType(IntPtr l) {
		try {
			GardeVanCommon.Plugin.GardeVanBuffProperties self=(GardeVanCommon.Plugin.GardeVanBuffProperties)checkSelf(l);
			// The (int) cast exposes the C# numeric value, and scripts match it against the Lua
			// table in which PHYSICAL is registered as 2. If the C# numbering ever differs from
			// that table, comparisons made in Lua stop matching.
			pushEnum(l,(int)self.BuffPropType);
			return 1;
		}
		catch(Exception e) {
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	public static int set_BuffPropType(IntPtr l) {
		try {
			GardeVanCommon.Plugin.GardeVanBuffProperties self=(GardeVanCommon.Plugin.GardeVanBuffProperties)checkSelf(l);
			// Uses the attack kind enum from GardeVanAttackProperties, the same None, MAGIC and
			// PHYSICAL values exposed to Lua.
			GardeVanCommon.Plugin.GardeVanAttackProperties.GardeVanAttackPropType v;checkEnum<GardeVanCommon.Plugin.GardeVanAttackProperties.GardeVanAttackPropType>(l,2,out v);
			self.BuffPropType=v;
			return 0;
		}
		catch(Exception e) {
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	public static int get_IsDispelable(IntPtr l) {
		try {
			GardeVanCommon.Plugin.GardeVanBuffProperties self=(GardeVanCommon.Plugin.GardeVanBuffProperties)checkSelf(l);
			// Booleans are pushed as Lua booleans, so a script can test this in an if directly,
			// without comparing it to a number.
			pushValue(l,self.IsDispelable);
			return 1;
		}
		catch(Exception e) {
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	public static int set_IsDispelable(IntPtr l) {
		try {
			GardeVanCommon.Plugin.GardeVanBuffProperties self=(GardeVanCommon.Plugin.GardeVanBuffProperties)checkSelf(l);
			// In a property setter, slot 1 is the object and slot 2 is the assigned value, as in
			// props.IsDispelable = true. The boolean setters below all follow this pattern.
			bool v;checkType(l,2,out v);
			self.IsDispelable=v;
			return 0;
		}
		catch(Exception e) {
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	public static int get_IsDebuff(IntPtr l) {
		try {
			GardeVanCommon.Plugin.GardeVanBuffProperties self=(GardeVanCommon.Plugin.GardeVanBuffProperties)checkSelf(l);
			pushValue(l,self.IsDebuff);
			return 1;
		}
		catch(Exception e) {
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	public static int set_IsDebuff(IntPtr l) {
		try {
			GardeVanCommon.Plugin.GardeVanBuffProperties self=(GardeVanCommon.Plugin.GardeVanBuffProperties)checkSelf(l);
			bool v;checkType(l,2,out v);
			self.IsDebuff=v;
			return 0;
		}
		catch(Exception e) {
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	public static int get_IsHaloBuff(IntPtr l) {
		try {
			GardeVanCommon.Plugin.GardeVanBuffProperties self=(GardeVanCommon.Plugin.GardeVanBuffProperties)checkSelf(l);
			pushValue(l,self.IsHaloBuff);
			return 1;
		}
		catch(Exception e) {
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	public static int set_IsHaloBuff(IntPtr l) {
		try {
			GardeVanCommon.Plugin.GardeVanBuffProperties self=(GardeVanCommon.Plugin.GardeVanBuffProperties)checkSelf(l);
			bool v;checkType(l,2,out v);
			self.IsHaloBuff=v;
			return 0;
		}
		catch(Exception e) {
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	public static int get_EffectValue(IntPtr l) {
		try {
			GardeVanCommon.Plugin.GardeVanBuffProperties self=(GardeVanCommon.Plugin.GardeVanBuffProperties)checkSelf(l);
			pushValue(l,self.EffectValue);
			return 1;
		}
		catch(Exception e) {
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	public static int set_EffectValue(IntPtr l) {
		try {
			GardeVanCommon.Plugin.GardeVanBuffProperties self=(GardeVanCommon.Plugin.GardeVanBuffProperties)checkSelf(l);
			// EffectValue and EffectTimes both cross as int. The setter stores exactly what
			// checkType produced with no range check, so zero or negative numbers go through
			// unchanged.
			int v;checkType(l,2,out v);
			self.EffectValue=v;
			return 0;
		}
		catch(Exception e) {
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	public static int get_EffectTimes(IntPtr l) {
		try {
			GardeVanCommon.Plugin.GardeVanBuffProperties self=(GardeVanCommon.Plugin.GardeVanBuffProperties)checkSelf(l);
			pushValue(l,self.EffectTimes);
			return 1;
		}
		catch(Exception e) {
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	public static int set_EffectTimes(IntPtr l) {
		try {
			GardeVanCommon.Plugin.GardeVanBuffProperties self=(GardeVanCommon.Plugin.GardeVanBuffProperties)checkSelf(l);
			int v;checkType(l,2,out v);
			self.EffectTimes=v;
			return 0;
		}
		catch(Exception e) {
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	public static int get_TriggerType(IntPtr l) {
		try {
			GardeVanCommon.Plugin.GardeVanBuffProperties self=(GardeVanCommon.Plugin.GardeVanBuffProperties)checkSelf(l);
			// Scripts receive 0 for eNormal or 1 for eOnUnitDead, matching the XSGTriggerType
			// table, as long as the C# enum uses the same numbers.
			pushEnum(l,(int)self.TriggerType);
			return 1;
		}
		catch(Exception e) {
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	public static int set_TriggerType(IntPtr l) {
		try {
			GardeVanCommon.Plugin.GardeVanBuffProperties self=(GardeVanCommon.Plugin.GardeVanBuffProperties)checkSelf(l);
			// checkEnum turns the number in slot 2 into XSGTriggerType. For example, assigning the
			// eOnUnitDead entry passes 1 and stores the enum member whose value is 1.
			GardeVanCommon.Plugin.GardeVanBuffProperties.XSGTriggerType v;checkEnum<GardeVanCommon.Plugin.GardeVanBuffProperties.XSGTriggerType>(l,2,out v);
			self.TriggerType=v;
			return 0;
		}
		catch(Exception e) {
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	public static int get_IsSuperposition(IntPtr l) {
		try {
			GardeVanCommon.Plugin.GardeVanBuffProperties self=(GardeVanCommon.Plugin.GardeVanBuffProperties)checkSelf(l);
			pushValue(l,self.IsSuperposition);
			return 1;
		}
		catch(Exception e) {
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	public static int set_IsSuperposition(IntPtr l) {
		try {
			GardeVanCommon.Plugin.GardeVanBuffProperties self=(GardeVanCommon.Plugin.GardeVanBuffProperties)checkSelf(l);
			bool v;checkType(l,2,out v);
			self.IsSuperposition=v;
			return 0;
		}
		catch(Exception e) {
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	public static int get_IsFromMaster(IntPtr l) {
		try {
			GardeVanCommon.Plugin.GardeVanBuffProperties self=(GardeVanCommon.Plugin.GardeVanBuffProperties)checkSelf(l);
			pushValue(l,self.IsFromMaster);
			return 1;
		}
		catch(Exception e) {
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	public static int set_IsFromMaster(IntPtr l) {
		try {
			GardeVanCommon.Plugin.GardeVanBuffProperties self=(GardeVanCommon.Plugin.GardeVanBuffProperties)checkSelf(l);
			bool v;checkType(l,2,out v);
			self.IsFromMaster=v;
			return 0;
		}
		catch(Exception e) {
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	public static int get_IsChangeLifetime(IntPtr l) {
		try {
			GardeVanCommon.Plugin.GardeVanBuffProperties self=(GardeVanCommon.Plugin.GardeVanBuffProperties)checkSelf(l);
			pushValue(l,self.IsChangeLifetime);
			return 1;
		}
		catch(Exception e) {
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	public static int set_IsChangeLifetime(IntPtr l) {
		try {
			GardeVanCommon.Plugin.GardeVanBuffProperties self=(GardeVanCommon.Plugin.GardeVanBuffProperties)checkSelf(l);
			bool v;checkType(l,2,out v);
			self.IsChangeLifetime=v;
			return 0;
		}
		catch(Exception e) {
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	public static int get_IsPercent(IntPtr l) {
		try {
			GardeVanCommon.Plugin.GardeVanBuffProperties self=(GardeVanCommon.Plugin.GardeVanBuffProperties)checkSelf(l);
			pushValue(l,self.IsPercent);
			return 1;
		}
		catch(Exception e) {
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	public static int set_IsPercent(IntPtr l) {
		try {
			GardeVanCommon.Plugin.GardeVanBuffProperties self=(GardeVanCommon.Plugin.GardeVanBuffProperties)checkSelf(l);
			bool v;checkType(l,2,out v);
			self.IsPercent=v;
			return 0;
		}
		catch(Exception e) {
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}

    /// <summary>
    /// getTypeTable opens the tables that every addMember below fills, and createTypeMetatable at
    /// the end finalizes them. New members must therefore be added between those two calls.
    /// </summary>
    public static void reg(IntPtr l)
    {
        getTypeTable(l,"GardeVanCommon.Plugin.GardeVanBuffProperties");
        // Unlike the properties, the two methods get no explicit name. The Lua name is taken from
        // the delegate's method name, so renaming the C# method renames the script function.
        addMember(l,WriteExternal);
        addMember(l,ReadExternal);
        // Each entry pairs a getter and a setter under one Lua field name. The final true
        // registers it as an instance property, read as props.BuffType on an object.
        addMember(l,"BuffType",get_BuffType,set_BuffType,true);
        addMember(l,"BuffPropType",get_BuffPropType,set_BuffPropType,true);
        addMember(l,"IsDispelable",get_IsDispelable,set_IsDispelable,true);
        addMember(l,"IsDebuff",get_IsDebuff,set_IsDebuff,true);
        addMember(l,"IsHaloBuff",get_IsHaloBuff,set_IsHaloBuff,true);
        addMember(l,"EffectValue",get_EffectValue,set_EffectValue,true);
        addMember(l,"EffectTimes",get_EffectTimes,set_EffectTimes,true);
        addMember(l,"TriggerType",get_TriggerType,set_TriggerType,true);
        addMember(l,"IsSuperposition",get_IsSuperposition,set_IsSuperposition,true);
        addMember(l,"IsFromMaster",get_IsFromMaster,set_IsFromMaster,true);
        addMember(l,"IsChangeLifetime",get_IsChangeLifetime,set_IsChangeLifetime,true);
        addMember(l,"IsPercent",get_IsPercent,set_IsPercent,true);
        // Sets constructor as what runs when scripts call the type, and ties the finished tables
        // to the C# type given here.
        createTypeMetatable(l,constructor, typeof(GardeVanCommon.Plugin.GardeVanBuffProperties));
    }
}
