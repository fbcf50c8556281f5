/*
 * Exposes the PropsConfig item-configuration class to Lua scripts through SLua by providing one
 * static native callback per operation and a registration routine that binds them into a Lua type
 * table. Every callback receives the raw Lua state pointer, reads its arguments from the Lua
 * stack, works on a PropsConfig instance or calls a static method, pushes any result back and
 * returns how many values it pushed. Instance callbacks find their target object at stack index 1,
 * so setters read the new value at index 2. reg must run against a Lua state before scripts can
 * construct or access PropsConfig, and it wires in the constructor, the static ParseItemShow
 * helper, nineteen read-write properties and two read-only ones. Each callback wraps its work in a
 * try block that turns any .NET exception into a Lua error carrying the exception text.
 */
using LuaInterface;
using SLua;
using System;
using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// Inherits the stack helpers pushValue, pushEnum, checkSelf and checkType, plus the table-building
/// calls used by reg, from LuaObject. The class holds no state of its own, so all data lives on the
/// PropsConfig instances referenced from Lua.
/// </summary>
public class Lua_PropsConfig : LuaObject {

	/// <summary>
	/// The MonoPInvokeCallback attribute lets this static method be handed to native Lua code as a
	/// LuaCSFunction under ahead-of-time compilation, which is why every callback here carries it.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int constructor(IntPtr l) {
		try {
			// Builds the instance with the parameterless constructor. No stack arguments are read,
			// so anything Lua passes to the constructor call is ignored.
			PropsConfig o = new PropsConfig();
			// Pushing the new object and returning 1 gives the Lua caller exactly one result: the
			// wrapped instance whose later property accesses route through the get_ and set_
			// callbacks below.
			pushValue(l,o);
			return 1;
		}
		catch(Exception e) {
			// Reports the failure to Lua as an error holding the full exception text, including
			// its stack trace, so a script can see where inside C# the call failed. The 0 means no
			// result values.
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int ParseItemShow_s(IntPtr l) {
		try {
			// This is a static call with no self on the stack, so the single string argument is
			// read from index 1 rather than 2.
			System.String a1;
			checkType(l,1,out a1);
			System.Collections.Generic.List<DropItemInfo> o;
			// Delegates the parsing entirely to PropsConfig.ParseItemShow. This wrapper adds no
			// validation, so the result for an empty or malformed string is whatever that method
			// produces.
			o=PropsConfig.ParseItemShow(a1);
			pushValue(l,o);
			return 1;
		}
		catch(Exception e) {
			// An exception thrown while parsing reaches the Lua caller as an error here rather
			// than as an empty list.
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int get_ItemID(IntPtr l) {
		try {
			// checkSelf reads the userdata at stack index 1, which is the object the Lua script
			// accessed the property on. The cast to PropsConfig is repeated by every accessor in
			// this class.
			PropsConfig self=(PropsConfig)checkSelf(l);
			// Getters push exactly one value and return 1, and Lua takes that value as the
			// property's value.
			pushValue(l,self.ItemID);
			return 1;
		}
		catch(Exception e) {
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int set_ItemID(IntPtr l) {
		try {
			PropsConfig self=(PropsConfig)checkSelf(l);
			System.String v;
			// The new value sits at index 2 because index 1 holds the instance. For ItemID it is
			// read as a string.
			checkType(l,2,out v);
			// Assigns directly, with no range or content check. Nothing is pushed, hence the 0
			// return.
			self.ItemID=v;
			return 0;
		}
		catch(Exception e) {
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int get_Name(IntPtr l) {
		try {
			PropsConfig self=(PropsConfig)checkSelf(l);
			pushValue(l,self.Name);
			return 1;
		}
		catch(Exception e) {
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int set_Name(IntPtr l) {
		try {
			PropsConfig self=(PropsConfig)checkSelf(l);
			System.String v;
			checkType(l,2,out v);
			self.Name=v;
			return 0;
		}
		catch(Exception e) {
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int get_ColorId(IntPtr l) {
		try {
			PropsConfig self=(PropsConfig)checkSelf(l);
			pushValue(l,self.ColorId);
			return 1;
		}
		catch(Exception e) {
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int set_ColorId(IntPtr l) {
		try {
			PropsConfig self=(PropsConfig)checkSelf(l);
			System.Int32 v;
			// Unlike the string-backed fields above, ColorId is read as an Int32, so Lua must
			// supply a number here.
			checkType(l,2,out v);
			self.ColorId=v;
			return 0;
		}
		catch(Exception e) {
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int get_ItemTypeID(IntPtr l) {
		try {
			PropsConfig self=(PropsConfig)checkSelf(l);
			pushValue(l,self.ItemTypeID);
			return 1;
		}
		catch(Exception e) {
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int set_ItemTypeID(IntPtr l) {
		try {
			PropsConfig self=(PropsConfig)checkSelf(l);
			System.Int32 v;
			checkType(l,2,out v);
			self.ItemTypeID=v;
			return 0;
		}
		catch(Exception e) {
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int get_IsUse(IntPtr l) {
		try {
			PropsConfig self=(PropsConfig)checkSelf(l);
			pushValue(l,self.IsUse);
			return 1;
		}
		catch(Exception e) {
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int set_IsUse(IntPtr l) {
		try {
			PropsConfig self=(PropsConfig)checkSelf(l);
			System.Int32 v;
			// IsUse is a flag held as an Int32 rather than a bool, so scripts set and test it with
			// numbers. IsGroup, IsSale and IsAuction follow the same pattern.
			checkType(l,2,out v);
			self.IsUse=v;
			return 0;
		}
		catch(Exception e) {
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int get_Property(IntPtr l) {
		try {
			PropsConfig self=(PropsConfig)checkSelf(l);
			pushValue(l,self.Property);
			return 1;
		}
		catch(Exception e) {
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int set_Property(IntPtr l) {
		try {
			PropsConfig self=(PropsConfig)checkSelf(l);
			System.String v;
			checkType(l,2,out v);
			self.Property=v;
			return 0;
		}
		catch(Exception e) {
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int get_PropValue(IntPtr l) {
		try {
			PropsConfig self=(PropsConfig)checkSelf(l);
			pushValue(l,self.PropValue);
			return 1;
		}
		catch(Exception e) {
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int set_PropValue(IntPtr l) {
		try {
			PropsConfig self=(PropsConfig)checkSelf(l);
			System.String v;
			checkType(l,2,out v);
			self.PropValue=v;
			return 0;
		}
		catch(Exception e) {
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int get_IsGroup(IntPtr l) {
		try {
			PropsConfig self=(PropsConfig)checkSelf(l);
			pushValue(l,self.IsGroup);
			return 1;
		}
		catch(Exception e) {
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int set_IsGroup(IntPtr l) {
		try {
			PropsConfig self=(PropsConfig)checkSelf(l);
			System.Int32 v;
			checkType(l,2,out v);
			self.IsGroup=v;
			return 0;
		}
		catch(Exception e) {
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int get_IsSale(IntPtr l) {
		try {
			PropsConfig self=(PropsConfig)checkSelf(l);
			pushValue(l,self.IsSale);
			return 1;
		}
		catch(Exception e) {
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int set_IsSale(IntPtr l) {
		try {
			PropsConfig self=(PropsConfig)checkSelf(l);
			System.Int32 v;
			checkType(l,2,out v);
			self.IsSale=v;
			return 0;
		}
		catch(Exception e) {
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int get_Price(IntPtr l) {
		try {
			PropsConfig self=(PropsConfig)checkSelf(l);
			// Price and RMB are separate Int32 fields, each with its own getter and setter, so
			// changing one from Lua leaves the other untouched.
			pushValue(l,self.Price);
			return 1;
		}
		catch(Exception e) {
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int set_Price(IntPtr l) {
		try {
			PropsConfig self=(PropsConfig)checkSelf(l);
			System.Int32 v;
			checkType(l,2,out v);
			self.Price=v;
			return 0;
		}
		catch(Exception e) {
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int get_RMB(IntPtr l) {
		try {
			PropsConfig self=(PropsConfig)checkSelf(l);
			pushValue(l,self.RMB);
			return 1;
		}
		catch(Exception e) {
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int set_RMB(IntPtr l) {
		try {
			PropsConfig self=(PropsConfig)checkSelf(l);
			System.Int32 v;
			checkType(l,2,out v);
			self.RMB=v;
			return 0;
		}
		catch(Exception e) {
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int get_Desc(IntPtr l) {
		try {
			PropsConfig self=(PropsConfig)checkSelf(l);
			pushValue(l,self.Desc);
			return 1;
		}
		catch(Exception e) {
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int set_Desc(IntPtr l) {
		try {
			PropsConfig self=(PropsConfig)checkSelf(l);
			System.String v;
			checkType(l,2,out v);
			self.Desc=v;
			return 0;
		}
		catch(Exception e) {
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int get_Icon(IntPtr l) {
		try {
			PropsConfig self=(PropsConfig)checkSelf(l);
			pushValue(l,self.Icon);
			return 1;
		}
		catch(Exception e) {
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int set_Icon(IntPtr l) {
		try {
			PropsConfig self=(PropsConfig)checkSelf(l);
			System.String v;
			checkType(l,2,out v);
			self.Icon=v;
			return 0;
		}
		catch(Exception e) {
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int get_Produce(IntPtr l) {
		try {
			PropsConfig self=(PropsConfig)checkSelf(l);
			pushValue(l,self.Produce);
			return 1;
		}
		catch(Exception e) {
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int set_Produce(IntPtr l) {
		try {
			PropsConfig self=(PropsConfig)checkSelf(l);
			System.String v;
			checkType(l,2,out v);
			self.Produce=v;
			return 0;
		}
		catch(Exception e) {
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int get_Joke(IntPtr l) {
		try {
			PropsConfig self=(PropsConfig)checkSelf(l);
			pushValue(l,self.Joke);
			return 1;
		}
		catch(Exception e) {
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int set_Joke(IntPtr l) {
		try {
			PropsConfig self=(PropsConfig)checkSelf(l);
			System.String v;
			checkType(l,2,out v);
			self.Joke=v;
			return 0;
		}
		catch(Exception e) {
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int get_ItemShow(IntPtr l) {
		try {
			PropsConfig self=(PropsConfig)checkSelf(l);
			// Returns the raw ItemShow string. The parsed form is available separately through
			// ItemShowParsed.
			pushValue(l,self.ItemShow);
			return 1;
		}
		catch(Exception e) {
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int set_ItemShow(IntPtr l) {
		try {
			PropsConfig self=(PropsConfig)checkSelf(l);
			System.String v;
			checkType(l,2,out v);
			// Writing ItemShow here only stores the string. This wrapper does nothing to
			// ItemShowParsed, so whether that view reflects the change depends on PropsConfig
			// itself.
			self.ItemShow=v;
			return 0;
		}
		catch(Exception e) {
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int get_IsAuction(IntPtr l) {
		try {
			PropsConfig self=(PropsConfig)checkSelf(l);
			pushValue(l,self.IsAuction);
			return 1;
		}
		catch(Exception e) {
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int set_IsAuction(IntPtr l) {
		try {
			PropsConfig self=(PropsConfig)checkSelf(l);
			System.Int32 v;
			checkType(l,2,out v);
			self.IsAuction=v;
			return 0;
		}
		catch(Exception e) {
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int get_UseLevel(IntPtr l) {
		try {
			PropsConfig self=(PropsConfig)checkSelf(l);
			pushValue(l,self.UseLevel);
			return 1;
		}
		catch(Exception e) {
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int set_UseLevel(IntPtr l) {
		try {
			PropsConfig self=(PropsConfig)checkSelf(l);
			System.Int32 v;
			checkType(l,2,out v);
			self.UseLevel=v;
			return 0;
		}
		catch(Exception e) {
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int get_VipLevel(IntPtr l) {
		try {
			PropsConfig self=(PropsConfig)checkSelf(l);
			pushValue(l,self.VipLevel);
			return 1;
		}
		catch(Exception e) {
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int set_VipLevel(IntPtr l) {
		try {
			PropsConfig self=(PropsConfig)checkSelf(l);
			System.Int32 v;
			checkType(l,2,out v);
			self.VipLevel=v;
			return 0;
		}
		catch(Exception e) {
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int get_ItemShowParsed(IntPtr l) {
		try {
			PropsConfig self=(PropsConfig)checkSelf(l);
			// ItemShowParsed has only a getter. reg registers it with a null setter, so Lua can
			// read it but not assign it.
			pushValue(l,self.ItemShowParsed);
			return 1;
		}
		catch(Exception e) {
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int get_qualityColor(IntPtr l) {
		try {
			PropsConfig self=(PropsConfig)checkSelf(l);
			// The enum is cast to int and pushed with pushEnum, so Lua receives the numeric value
			// of qualityColor.
			pushEnum(l,(int)self.qualityColor);
			return 1;
		}
		catch(Exception e) {
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}

	static public void reg(IntPtr l) {
		// getTypeTable opens the Lua tables for the PropsConfig type. The addMember calls that
		// follow fill them, so this call must come first.
		getTypeTable(l,"PropsConfig");
		// This call passes no name, so SLua takes the Lua-visible name from the method itself. The
		// _s suffix marks the method as static, and Lua sees it as ParseItemShow on the type
		// table, which is why it reads its argument from index 1.
		addMember(l,ParseItemShow_s);
		// Each entry maps a Lua field name to its getter and setter. The final true marks the
		// member as belonging to instances, so scripts access it on a PropsConfig object.
		addMember(l,"ItemID",get_ItemID,set_ItemID,true);
		addMember(l,"Name",get_Name,set_Name,true);
		addMember(l,"ColorId",get_ColorId,set_ColorId,true);
		addMember(l,"ItemTypeID",get_ItemTypeID,set_ItemTypeID,true);
		addMember(l,"IsUse",get_IsUse,set_IsUse,true);
		addMember(l,"Property",get_Property,set_Property,true);
		addMember(l,"PropValue",get_PropValue,set_PropValue,true);
		addMember(l,"IsGroup",get_IsGroup,set_IsGroup,true);
		addMember(l,"IsSale",get_IsSale,set_IsSale,true);
		addMember(l,"Price",get_Price,set_Price,true);
		addMember(l,"RMB",get_RMB,set_RMB,true);
		addMember(l,"Desc",get_Desc,set_Desc,true);
		addMember(l,"Icon",get_Icon,set_Icon,true);
		addMember(l,"Produce",get_Produce,set_Produce,true);
		addMember(l,"Joke",get_Joke,set_Joke,true);
		addMember(l,"ItemShow",get_ItemShow,set_ItemShow,true);
		addMember(l,"IsAuction",get_IsAuction,set_IsAuction,true);
		addMember(l,"UseLevel",get_UseLevel,set_UseLevel,true);
		addMember(l,"VipLevel",get_VipLevel,set_VipLevel,true);
		// Passing null for the setter makes these two members read-only from Lua.
		addMember(l,"ItemShowParsed",get_ItemShowParsed,null,true);
		addMember(l,"qualityColor",get_qualityColor,null,true);
		// createTypeMetatable finishes the tables opened by getTypeTable, attaches constructor as
		// the function run when Lua creates a PropsConfig, and ties the binding to the .NET type.
		// It has to stay last so every member registered above is included.
		createTypeMetatable(l,constructor, typeof(PropsConfig));
	}
}
