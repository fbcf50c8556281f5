/*
 * Exposes the protocol HeroView type to Lua scripts through SLua. reg builds a Lua type table
 * whose members are static callbacks, and Lua invokes each callback with a raw state pointer.
 * Every callback follows one pattern: it reads the HeroView instance from stack slot 1 with
 * checkSelf, reads any argument from slot 2, touches one field or method, and returns how many
 * values it left on the Lua stack. The constructor makes fresh instances, __read fills one from an
 * Ice stream, and a getter and setter pair mirrors each data field. Nothing is stored in this
 * class; all data lives in the HeroView objects.
 */
using System;
using SLua;
using LuaInterface;

/// <summary>
/// Inherits checkSelf, checkType, checkEnum, pushValue, pushEnum and the registration helpers from
/// LuaObject, so each callback reaches the Lua stack only through those inherited helpers.
/// </summary>
public class Lua_com_GardeVan_Protocol_HeroView : LuaObject
{
	/// <summary>
	/// The attribute marks the static method as callable from native code, which ahead-of-time
	/// compiled Mono builds need before a managed method can be handed to Lua as a C function
	/// pointer.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	public static int constructor(IntPtr l)
	{
		// Any exception thrown inside, such as a failed cast or a wrong argument type, is caught
		// here and turned into a Lua error rather than propagating into the native Lua caller.
		try
		{
			com.GardeVan.Protocol.HeroView o;
			// Arguments that Lua passes to the constructor are never read, so the object starts
			// with whatever values the parameterless HeroView constructor gives it.
			o=new com.GardeVan.Protocol.HeroView();
			pushValue(l,o);
			// One result: the new HeroView is the single value the Lua caller receives.
			return 1;
		}
		catch(Exception e)
		{
			// Exception.ToString carries the exception type, message and stack trace, so the Lua
			// error text names the C# frame that failed; the same handler closes every callback in
			// this class.
			LuaDLL.luaL_error(l,e.ToString());
			return 0;
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	public static int __read(IntPtr l)
	{
		try
		{
			// Slot 1 holds the receiver, as with Lua method-call syntax such as
			// hero:__read(stream); the cast throws if the object found there is not a HeroView,
			// and the catch reports that as a Lua error.
			com.GardeVan.Protocol.HeroView self=(com.GardeVan.Protocol.HeroView)checkSelf(l);
			Ice.BasicStream a1;
			// The stream must be the second argument; the generic checkType form reads a wrapped
			// Ice.BasicStream object from slot 2.
			checkType<Ice.BasicStream>(l,2,out a1);
			// Decoding is done entirely by HeroView's own __read, and nothing is pushed
			// afterwards, so the effect reaches Lua only through this same self object.
			self.__read(a1);
			// Zero results: Lua sees the call return nothing.
			return 0;
		}
		catch(Exception e)
		{
			LuaDLL.luaL_error(l,e.ToString());
			return 0;
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	public static int get_id(IntPtr l)
	{
		try
		{
			com.GardeVan.Protocol.HeroView self=(com.GardeVan.Protocol.HeroView)checkSelf(l);
			// Getters push exactly one value, the field's current content, and return 1 so Lua
			// reads it as the property value.
			pushValue(l,self.id);
			return 1;
		}
		catch(Exception e)
		{
			LuaDLL.luaL_error(l,e.ToString());
			return 0;
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	public static int set_id(IntPtr l)
	{
		try
		{
			com.GardeVan.Protocol.HeroView self=(com.GardeVan.Protocol.HeroView)checkSelf(l);
			string v;
			// Setters are called with the instance in slot 1 and the new value in slot 2; the
			// declared type of the out variable, string here, selects which checkType overload
			// converts the Lua value.
			checkType(l,2,out v);
			// The field is replaced directly and the setter itself does no validation, so whatever
			// string checkType yields becomes the id.
			self.id=v;
			// Returning 0 tells Lua that the assignment produced no values.
			return 0;
		}
		catch(Exception e)
		{
			LuaDLL.luaL_error(l,e.ToString());
			return 0;
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	public static int get_templateId(IntPtr l)
	{
		try
		{
			com.GardeVan.Protocol.HeroView self=(com.GardeVan.Protocol.HeroView)checkSelf(l);
			pushValue(l,self.templateId);
			return 1;
		}
		catch(Exception e)
		{
			LuaDLL.luaL_error(l,e.ToString());
			return 0;
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	public static int set_templateId(IntPtr l)
	{
		try
		{
			com.GardeVan.Protocol.HeroView self=(com.GardeVan.Protocol.HeroView)checkSelf(l);
			int v;
			// Each numeric setter converts the Lua number into the field's own C# type: int here,
			// short for level, byte for star, breakLevel, qualityAddPercents and awakenState, and
			// float for the three growth fields.
			checkType(l,2,out v);
			self.templateId=v;
			return 0;
		}
		catch(Exception e)
		{
			LuaDLL.luaL_error(l,e.ToString());
			return 0;
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	public static int get_name(IntPtr l)
	{
		try
		{
			com.GardeVan.Protocol.HeroView self=(com.GardeVan.Protocol.HeroView)checkSelf(l);
			pushValue(l,self.name);
			return 1;
		}
		catch(Exception e)
		{
			LuaDLL.luaL_error(l,e.ToString());
			return 0;
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	public static int set_name(IntPtr l)
	{
		try
		{
			com.GardeVan.Protocol.HeroView self=(com.GardeVan.Protocol.HeroView)checkSelf(l);
			string v;
			checkType(l,2,out v);
			self.name=v;
			return 0;
		}
		catch(Exception e)
		{
			LuaDLL.luaL_error(l,e.ToString());
			return 0;
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	public static int get_compositeCombat(IntPtr l)
	{
		try
		{
			com.GardeVan.Protocol.HeroView self=(com.GardeVan.Protocol.HeroView)checkSelf(l);
			pushValue(l,self.compositeCombat);
			return 1;
		}
		catch(Exception e)
		{
			LuaDLL.luaL_error(l,e.ToString());
			return 0;
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	public static int set_compositeCombat(IntPtr l)
	{
		try
		{
			com.GardeVan.Protocol.HeroView self=(com.GardeVan.Protocol.HeroView)checkSelf(l);
			int v;
			checkType(l,2,out v);
			self.compositeCombat=v;
			return 0;
		}
		catch(Exception e)
		{
			LuaDLL.luaL_error(l,e.ToString());
			return 0;
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	public static int get_level(IntPtr l)
	{
		try
		{
			com.GardeVan.Protocol.HeroView self=(com.GardeVan.Protocol.HeroView)checkSelf(l);
			pushValue(l,self.level);
			return 1;
		}
		catch(Exception e)
		{
			LuaDLL.luaL_error(l,e.ToString());
			return 0;
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	public static int set_level(IntPtr l)
	{
		try
		{
			com.GardeVan.Protocol.HeroView self=(com.GardeVan.Protocol.HeroView)checkSelf(l);
			short v;
			// level is a short, so the stored value is whatever the short overload of checkType
			// yields; get_level pushes that short back as a Lua number.
			checkType(l,2,out v);
			self.level=v;
			return 0;
		}
		catch(Exception e)
		{
			LuaDLL.luaL_error(l,e.ToString());
			return 0;
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	public static int get_star(IntPtr l)
	{
		try
		{
			com.GardeVan.Protocol.HeroView self=(com.GardeVan.Protocol.HeroView)checkSelf(l);
			pushValue(l,self.star);
			return 1;
		}
		catch(Exception e)
		{
			LuaDLL.luaL_error(l,e.ToString());
			return 0;
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	public static int set_star(IntPtr l)
	{
		try
		{
			com.GardeVan.Protocol.HeroView self=(com.GardeVan.Protocol.HeroView)checkSelf(l);
			byte v;
			// star is a byte, the narrowest numeric type in this class, shared with breakLevel,
			// qualityAddPercents and awakenState.
			checkType(l,2,out v);
			self.star=v;
			return 0;
		}
		catch(Exception e)
		{
			LuaDLL.luaL_error(l,e.ToString());
			return 0;
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	public static int get_qualityLevel(IntPtr l)
	{
		try
		{
			com.GardeVan.Protocol.HeroView self=(com.GardeVan.Protocol.HeroView)checkSelf(l);
			pushValue(l,self.qualityLevel);
			return 1;
		}
		catch(Exception e)
		{
			LuaDLL.luaL_error(l,e.ToString());
			return 0;
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	public static int set_qualityLevel(IntPtr l)
	{
		try
		{
			com.GardeVan.Protocol.HeroView self=(com.GardeVan.Protocol.HeroView)checkSelf(l);
			int v;
			checkType(l,2,out v);
			self.qualityLevel=v;
			return 0;
		}
		catch(Exception e)
		{
			LuaDLL.luaL_error(l,e.ToString());
			return 0;
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	public static int get_qColor(IntPtr l)
	{
		try
		{
			com.GardeVan.Protocol.HeroView self=(com.GardeVan.Protocol.HeroView)checkSelf(l);
			pushValue(l,self.qColor);
			return 1;
		}
		catch(Exception e)
		{
			LuaDLL.luaL_error(l,e.ToString());
			return 0;
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	public static int set_qColor(IntPtr l)
	{
		try
		{
			com.GardeVan.Protocol.HeroView self=(com.GardeVan.Protocol.HeroView)checkSelf(l);
			int v;
			checkType(l,2,out v);
			self.qColor=v;
			return 0;
		}
		catch(Exception e)
		{
			LuaDLL.luaL_error(l,e.ToString());
			return 0;
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	public static int get_breakLevel(IntPtr l)
	{
		try
		{
			com.GardeVan.Protocol.HeroView self=(com.GardeVan.Protocol.HeroView)checkSelf(l);
			pushValue(l,self.breakLevel);
			return 1;
		}
		catch(Exception e)
		{
			LuaDLL.luaL_error(l,e.ToString());
			return 0;
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	public static int set_breakLevel(IntPtr l)
	{
		try
		{
			com.GardeVan.Protocol.HeroView self=(com.GardeVan.Protocol.HeroView)checkSelf(l);
			byte v;
			checkType(l,2,out v);
			self.breakLevel=v;
			return 0;
		}
		catch(Exception e)
		{
			LuaDLL.luaL_error(l,e.ToString());
			return 0;
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	public static int get_exp(IntPtr l)
	{
		try
		{
			com.GardeVan.Protocol.HeroView self=(com.GardeVan.Protocol.HeroView)checkSelf(l);
			pushValue(l,self.exp);
			return 1;
		}
		catch(Exception e)
		{
			LuaDLL.luaL_error(l,e.ToString());
			return 0;
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	public static int set_exp(IntPtr l)
	{
		try
		{
			com.GardeVan.Protocol.HeroView self=(com.GardeVan.Protocol.HeroView)checkSelf(l);
			int v;
			checkType(l,2,out v);
			self.exp=v;
			return 0;
		}
		catch(Exception e)
		{
			LuaDLL.luaL_error(l,e.ToString());
			return 0;
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	public static int get_levelupExp(IntPtr l)
	{
		try
		{
			com.GardeVan.Protocol.HeroView self=(com.GardeVan.Protocol.HeroView)checkSelf(l);
			pushValue(l,self.levelupExp);
			return 1;
		}
		catch(Exception e)
		{
			LuaDLL.luaL_error(l,e.ToString());
			return 0;
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	public static int set_levelupExp(IntPtr l)
	{
		try
		{
			com.GardeVan.Protocol.HeroView self=(com.GardeVan.Protocol.HeroView)checkSelf(l);
			int v;
			checkType(l,2,out v);
			self.levelupExp=v;
			return 0;
		}
		catch(Exception e)
		{
			LuaDLL.luaL_error(l,e.ToString());
			return 0;
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	public static int get_hpGrow(IntPtr l)
	{
		try
		{
			com.GardeVan.Protocol.HeroView self=(com.GardeVan.Protocol.HeroView)checkSelf(l);
			pushValue(l,self.hpGrow);
			return 1;
		}
		catch(Exception e)
		{
			LuaDLL.luaL_error(l,e.ToString());
			return 0;
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	public static int set_hpGrow(IntPtr l)
	{
		try
		{
			com.GardeVan.Protocol.HeroView self=(com.GardeVan.Protocol.HeroView)checkSelf(l);
			float v;
			checkType(l,2,out v);
			// The growth fields are floats, so they can hold a fractional value such as 1.25,
			// which the int, short and byte fields cannot.
			self.hpGrow=v;
			return 0;
		}
		catch(Exception e)
		{
			LuaDLL.luaL_error(l,e.ToString());
			return 0;
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	public static int get_powerGrow(IntPtr l)
	{
		try
		{
			com.GardeVan.Protocol.HeroView self=(com.GardeVan.Protocol.HeroView)checkSelf(l);
			pushValue(l,self.powerGrow);
			return 1;
		}
		catch(Exception e)
		{
			LuaDLL.luaL_error(l,e.ToString());
			return 0;
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	public static int set_powerGrow(IntPtr l)
	{
		try
		{
			com.GardeVan.Protocol.HeroView self=(com.GardeVan.Protocol.HeroView)checkSelf(l);
			float v;
			checkType(l,2,out v);
			self.powerGrow=v;
			return 0;
		}
		catch(Exception e)
		{
			LuaDLL.luaL_error(l,e.ToString());
			return 0;
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	public static int get_intelGrow(IntPtr l)
	{
		try
		{
			com.GardeVan.Protocol.HeroView self=(com.GardeVan.Protocol.HeroView)checkSelf(l);
			pushValue(l,self.intelGrow);
			return 1;
		}
		catch(Exception e)
		{
			LuaDLL.luaL_error(l,e.ToString());
			return 0;
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	public static int set_intelGrow(IntPtr l)
	{
		try
		{
			com.GardeVan.Protocol.HeroView self=(com.GardeVan.Protocol.HeroView)checkSelf(l);
			float v;
			checkType(l,2,out v);
			self.intelGrow=v;
			return 0;
		}
		catch(Exception e)
		{
			LuaDLL.luaL_error(l,e.ToString());
			return 0;
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	public static int get_qualityAddPercents(IntPtr l)
	{
		try
		{
			com.GardeVan.Protocol.HeroView self=(com.GardeVan.Protocol.HeroView)checkSelf(l);
			pushValue(l,self.qualityAddPercents);
			return 1;
		}
		catch(Exception e)
		{
			LuaDLL.luaL_error(l,e.ToString());
			return 0;
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	public static int set_qualityAddPercents(IntPtr l)
	{
		try
		{
			com.GardeVan.Protocol.HeroView self=(com.GardeVan.Protocol.HeroView)checkSelf(l);
			byte v;
			checkType(l,2,out v);
			self.qualityAddPercents=v;
			return 0;
		}
		catch(Exception e)
		{
			LuaDLL.luaL_error(l,e.ToString());
			return 0;
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	public static int get_properties(IntPtr l)
	{
		try
		{
			com.GardeVan.Protocol.HeroView self=(com.GardeVan.Protocol.HeroView)checkSelf(l);
			// pushValue receives the GrowableProperty array reference held in the field, so the
			// whole array goes to Lua as one value rather than element by element.
			pushValue(l,self.properties);
			return 1;
		}
		catch(Exception e)
		{
			LuaDLL.luaL_error(l,e.ToString());
			return 0;
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	public static int set_properties(IntPtr l)
	{
		try
		{
			com.GardeVan.Protocol.HeroView self=(com.GardeVan.Protocol.HeroView)checkSelf(l);
			com.GardeVan.Protocol.GrowableProperty[] v;
			// Arrays of protocol types use the generic checkType with an explicit type parameter,
			// the same form used for Ice.BasicStream, while strings, numbers, bools and the string
			// array use the non-generic overloads.
			checkType<com.GardeVan.Protocol.GrowableProperty[]>(l,2,out v);
			// The array read from slot 2 is stored as the field, and this setter checks neither
			// its length nor its elements.
			self.properties=v;
			return 0;
		}
		catch(Exception e)
		{
			LuaDLL.luaL_error(l,e.ToString());
			return 0;
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	public static int get_equips(IntPtr l)
	{
		try
		{
			com.GardeVan.Protocol.HeroView self=(com.GardeVan.Protocol.HeroView)checkSelf(l);
			pushValue(l,self.equips);
			return 1;
		}
		catch(Exception e)
		{
			LuaDLL.luaL_error(l,e.ToString());
			return 0;
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	public static int set_equips(IntPtr l)
	{
		try
		{
			com.GardeVan.Protocol.HeroView self=(com.GardeVan.Protocol.HeroView)checkSelf(l);
			string[] v;
			// equips holds plain strings, so the non-generic string array overload is used here
			// instead of the generic form.
			checkType(l,2,out v);
			self.equips=v;
			return 0;
		}
		catch(Exception e)
		{
			LuaDLL.luaL_error(l,e.ToString());
			return 0;
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	public static int get_levelupRelations(IntPtr l)
	{
		try
		{
			com.GardeVan.Protocol.HeroView self=(com.GardeVan.Protocol.HeroView)checkSelf(l);
			pushValue(l,self.levelupRelations);
			return 1;
		}
		catch(Exception e)
		{
			LuaDLL.luaL_error(l,e.ToString());
			return 0;
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	public static int set_levelupRelations(IntPtr l)
	{
		try
		{
			com.GardeVan.Protocol.HeroView self=(com.GardeVan.Protocol.HeroView)checkSelf(l);
			com.GardeVan.Protocol.IntIntPair[] v;
			// levelupRelations, activeRelations and skills share the IntIntPair array type, so
			// their setters differ only in the field they write.
			checkType<com.GardeVan.Protocol.IntIntPair[]>(l,2,out v);
			self.levelupRelations=v;
			return 0;
		}
		catch(Exception e)
		{
			LuaDLL.luaL_error(l,e.ToString());
			return 0;
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	public static int get_activeRelations(IntPtr l)
	{
		try
		{
			com.GardeVan.Protocol.HeroView self=(com.GardeVan.Protocol.HeroView)checkSelf(l);
			pushValue(l,self.activeRelations);
			return 1;
		}
		catch(Exception e)
		{
			LuaDLL.luaL_error(l,e.ToString());
			return 0;
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	public static int set_activeRelations(IntPtr l)
	{
		try
		{
			com.GardeVan.Protocol.HeroView self=(com.GardeVan.Protocol.HeroView)checkSelf(l);
			com.GardeVan.Protocol.IntIntPair[] v;
			checkType<com.GardeVan.Protocol.IntIntPair[]>(l,2,out v);
			self.activeRelations=v;
			return 0;
		}
		catch(Exception e)
		{
			LuaDLL.luaL_error(l,e.ToString());
			return 0;
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	public static int get_attendants(IntPtr l)
	{
		try
		{
			com.GardeVan.Protocol.HeroView self=(com.GardeVan.Protocol.HeroView)checkSelf(l);
			// attendants holds AttendantView objects and, like the other protocol-type arrays, is
			// passed to Lua as a single array value.
			pushValue(l,self.attendants);
			return 1;
		}
		catch(Exception e)
		{
			LuaDLL.luaL_error(l,e.ToString());
			return 0;
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	public static int set_attendants(IntPtr l)
	{
		try
		{
			com.GardeVan.Protocol.HeroView self=(com.GardeVan.Protocol.HeroView)checkSelf(l);
			com.GardeVan.Protocol.AttendantView[] v;
			checkType<com.GardeVan.Protocol.AttendantView[]>(l,2,out v);
			self.attendants=v;
			return 0;
		}
		catch(Exception e)
		{
			LuaDLL.luaL_error(l,e.ToString());
			return 0;
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	public static int get_state(IntPtr l)
	{
		try
		{
			com.GardeVan.Protocol.HeroView self=(com.GardeVan.Protocol.HeroView)checkSelf(l);
			// state is an enum, and casting it to int before pushEnum means Lua sees the numeric
			// value: a state whose underlying value is 2 reads as 2 in Lua, not as a name.
			pushEnum(l,(int)self.state);
			return 1;
		}
		catch(Exception e)
		{
			LuaDLL.luaL_error(l,e.ToString());
			return 0;
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	public static int set_state(IntPtr l)
	{
		try
		{
			com.GardeVan.Protocol.HeroView self=(com.GardeVan.Protocol.HeroView)checkSelf(l);
			com.GardeVan.Protocol.HeroState v;
			// checkEnum reads slot 2 back into a HeroState as the counterpart of pushEnum, so a
			// script can pass back the same integer it read from the getter.
			checkEnum(l,2,out v);
			self.state=v;
			return 0;
		}
		catch(Exception e)
		{
			LuaDLL.luaL_error(l,e.ToString());
			return 0;
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	public static int get_skills(IntPtr l)
	{
		try
		{
			com.GardeVan.Protocol.HeroView self=(com.GardeVan.Protocol.HeroView)checkSelf(l);
			pushValue(l,self.skills);
			return 1;
		}
		catch(Exception e)
		{
			LuaDLL.luaL_error(l,e.ToString());
			return 0;
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	public static int set_skills(IntPtr l)
	{
		try
		{
			com.GardeVan.Protocol.HeroView self=(com.GardeVan.Protocol.HeroView)checkSelf(l);
			com.GardeVan.Protocol.IntIntPair[] v;
			checkType<com.GardeVan.Protocol.IntIntPair[]>(l,2,out v);
			self.skills=v;
			return 0;
		}
		catch(Exception e)
		{
			LuaDLL.luaL_error(l,e.ToString());
			return 0;
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	public static int get_isTreasure(IntPtr l)
	{
		try
		{
			com.GardeVan.Protocol.HeroView self=(com.GardeVan.Protocol.HeroView)checkSelf(l);
			pushValue(l,self.isTreasure);
			return 1;
		}
		catch(Exception e)
		{
			LuaDLL.luaL_error(l,e.ToString());
			return 0;
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	public static int set_isTreasure(IntPtr l)
	{
		try
		{
			com.GardeVan.Protocol.HeroView self=(com.GardeVan.Protocol.HeroView)checkSelf(l);
			bool v;
			// isTreasure is the only bool field, and the bool overload of checkType converts the
			// Lua value for it.
			checkType(l,2,out v);
			self.isTreasure=v;
			return 0;
		}
		catch(Exception e)
		{
			LuaDLL.luaL_error(l,e.ToString());
			return 0;
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	public static int get_awakenState(IntPtr l)
	{
		try
		{
			com.GardeVan.Protocol.HeroView self=(com.GardeVan.Protocol.HeroView)checkSelf(l);
			pushValue(l,self.awakenState);
			return 1;
		}
		catch(Exception e)
		{
			LuaDLL.luaL_error(l,e.ToString());
			return 0;
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	public static int set_awakenState(IntPtr l)
	{
		try
		{
			com.GardeVan.Protocol.HeroView self=(com.GardeVan.Protocol.HeroView)checkSelf(l);
			byte v;
			checkType(l,2,out v);
			self.awakenState=v;
			return 0;
		}
		catch(Exception e)
		{
			LuaDLL.luaL_error(l,e.ToString());
			return 0;
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	public static int get_awakenStar(IntPtr l)
	{
		try
		{
			com.GardeVan.Protocol.HeroView self=(com.GardeVan.Protocol.HeroView)checkSelf(l);
			pushValue(l,self.awakenStar);
			return 1;
		}
		catch(Exception e)
		{
			LuaDLL.luaL_error(l,e.ToString());
			return 0;
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	public static int set_awakenStar(IntPtr l)
	{
		try
		{
			com.GardeVan.Protocol.HeroView self=(com.GardeVan.Protocol.HeroView)checkSelf(l);
			int v;
			// awakenStar is an int while the related awakenState is a byte, so their setters
			// convert through different checkType overloads.
			checkType(l,2,out v);
			self.awakenStar=v;
			return 0;
		}
		catch(Exception e)
		{
			LuaDLL.luaL_error(l,e.ToString());
			return 0;
		}
	}

	/// <summary>
	/// Needs a valid Lua state and must run before scripts can construct or use HeroView; it builds
	/// the whole binding in one pass.
	/// </summary>
	public static void reg(IntPtr l)
	{
		// Opens the type table under the full protocol type name; every addMember call below adds
		// to this table, so those calls must stay between this call and createTypeMetatable.
		getTypeTable(l,"com.GardeVan.Protocol.HeroView");
		// __read is registered by its delegate alone, while each property below is given an
		// explicit Lua name together with its getter and setter.
		addMember(l,__read);
		// These string names are what Lua scripts use, and each matches its C# field name exactly;
		// every property registration passes the same true flag.
		addMember(l,"id",get_id,set_id,true);
		addMember(l,"templateId",get_templateId,set_templateId,true);
		addMember(l,"name",get_name,set_name,true);
		addMember(l,"compositeCombat",get_compositeCombat,set_compositeCombat,true);
		addMember(l,"level",get_level,set_level,true);
		addMember(l,"star",get_star,set_star,true);
		addMember(l,"qualityLevel",get_qualityLevel,set_qualityLevel,true);
		addMember(l,"qColor",get_qColor,set_qColor,true);
		addMember(l,"breakLevel",get_breakLevel,set_breakLevel,true);
		addMember(l,"exp",get_exp,set_exp,true);
		addMember(l,"levelupExp",get_levelupExp,set_levelupExp,true);
		addMember(l,"hpGrow",get_hpGrow,set_hpGrow,true);
		addMember(l,"powerGrow",get_powerGrow,set_powerGrow,true);
		addMember(l,"intelGrow",get_intelGrow,set_intelGrow,true);
		addMember(l,"qualityAddPercents",get_qualityAddPercents,set_qualityAddPercents,true);
		addMember(l,"properties",get_properties,set_properties,true);
		addMember(l,"equips",get_equips,set_equips,true);
		addMember(l,"levelupRelations",get_levelupRelations,set_levelupRelations,true);
		addMember(l,"activeRelations",get_activeRelations,set_activeRelations,true);
		addMember(l,"attendants",get_attendants,set_attendants,true);
		// state is registered like the other properties, but its getter and setter go through
		// pushEnum and checkEnum instead of pushValue and checkType.
		addMember(l,"state",get_state,set_state,true);
		addMember(l,"skills",get_skills,set_skills,true);
		addMember(l,"isTreasure",get_isTreasure,set_isTreasure,true);
		addMember(l,"awakenState",get_awakenState,set_awakenState,true);
		addMember(l,"awakenStar",get_awakenStar,set_awakenStar,true);
		// Closes the registration by attaching constructor and the HeroView Type to the table
		// opened above, which makes constructor the creation callback for HeroView objects made
		// from Lua.
		createTypeMetatable(l,constructor, typeof(com.GardeVan.Protocol.HeroView));
	}
}
