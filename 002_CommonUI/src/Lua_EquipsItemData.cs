/*
 * Exposes EquipsItemData to Lua through SLua, where each static wrapper reads its arguments from
 * the Lua stack at handle l, calls the matching C# member, pushes any result and returns how many
 * values it pushed. reg builds the type table, registers the two methods and the property
 * accessors, and then creates the metatable with constructor and Item as the parent type. Any
 * exception thrown inside a wrapper is reported to Lua as an error carrying the exception text.
 */
using System;
using com.GardeVan.Protocol;
using SLua;
using System.Collections.Generic;
using LuaInterface;

public class Lua_EquipsItemData : LuaObject {

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	public static int constructor(IntPtr l) {
		try {
			EquipsItemData o;
			o=new EquipsItemData();
			pushValue(l,o);
			return 1;
		}
		catch(Exception e) {
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	public static int MainProperty(IntPtr l) {
		try {
			// argc includes self at index 1, so a count of 1 means a call with no arguments and a
			// count of 2 means a call like item:MainProperty(view) with an EquipView at index 2.
			int argc = LuaDLL.lua_gettop(l);

			if(argc == 1){
				// checkSelf takes the EquipsItemData at index 1; the cast throws into the catch
				// block if the value is another type.
				EquipsItemData self=(EquipsItemData)checkSelf(l);
				System.Collections.Generic.List<com.GardeVan.Protocol.GrowableProperty> ret=self.MainProperty();
				pushValue(l,ret);
				return 1;
			}

			else if(argc == 2){
				EquipsItemData self=(EquipsItemData)checkSelf(l);
				EquipView a1;
				// A value at index 2 that cannot be read as an EquipView makes checkType throw,
				// which ends in the catch block as a Lua error.
				checkType(l,2,out a1);
				System.Collections.Generic.List<com.GardeVan.Protocol.GrowableProperty> ret=self.MainProperty(a1);
				pushValue(l,ret);
				return 1;
			}
			// Any other count reaches this point, for example 3 arguments or a bare call with no
			// self.
			LuaDLL.luaL_error(l, "No matched override function to call");
			return 0;
		}
		catch(Exception e) {
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
		
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	public static int SecondProperty(IntPtr l) {
		try {
			// Uses the same overload choice by argument count as MainProperty, but it returns a
			// list of Property rather than GrowableProperty.
			int argc = LuaDLL.lua_gettop(l);

			if(argc == 1){
				EquipsItemData self=(EquipsItemData)checkSelf(l);
				System.Collections.Generic.List<com.GardeVan.Protocol.Property> ret=self.SecondProperty();
				pushValue(l,ret);
				return 1;
			}

			else if(argc == 2){
				EquipsItemData self=(EquipsItemData)checkSelf(l);
				EquipView a1;
				checkType(l,2,out a1);
				System.Collections.Generic.List<com.GardeVan.Protocol.Property> ret=self.SecondProperty(a1);
				pushValue(l,ret);
				return 1;
			}
			LuaDLL.luaL_error(l, "No matched override function to call");
			return 0;
		}
		catch(Exception e) {
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
		
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int get_equipsConfig(IntPtr l) {
		try {
			EquipsItemData self=(EquipsItemData)checkSelf(l);
			pushValue(l,self.equipsConfig);
			return 1;
		}
		catch(Exception e) {
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int set_equipsConfig(IntPtr l) {
		try {
			EquipsItemData self=(EquipsItemData)checkSelf(l);
			EquipConfig v;
			checkType(l,2,out v);
			self.equipsConfig=v;
			return 0;
		}
		catch(Exception e) {
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int get_equipView(IntPtr l) {
		try {
			EquipsItemData self=(EquipsItemData)checkSelf(l);
			pushValue(l,self.equipView);
			return 1;
		}
		catch(Exception e) {
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int set_equipView(IntPtr l) {
		try {
			EquipsItemData self=(EquipsItemData)checkSelf(l);
			EquipView v;
			checkType(l,2,out v);
			self.equipView=v;
			return 0;
		}
		catch(Exception e) {
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int get_heroID(IntPtr l) {
		try {
			EquipsItemData self=(EquipsItemData)checkSelf(l);
			pushValue(l,self.heroID);
			return 1;
		}
		catch(Exception e) {
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int set_heroID(IntPtr l) {
		try {
			EquipsItemData self=(EquipsItemData)checkSelf(l);
			// The Lua number at index 2 is read as an Int32 before being stored in heroID.
			System.Int32 v;
			checkType(l,2,out v);
			self.heroID=v;
			return 0;
		}
		catch(Exception e) {
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	/// <summary>
	/// Read-only on the Lua side: reg registers no setter for equipViewCopy.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int get_equipViewCopy(IntPtr l) {
		try {
			EquipsItemData self=(EquipsItemData)checkSelf(l);
			pushValue(l,self.equipViewCopy);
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
			EquipsItemData self=(EquipsItemData)checkSelf(l);
			// The enum crosses to Lua as its integer value, so Lua code compares qualityColor
			// against numbers.
			pushEnum(l,(int)self.qualityColor);
			return 1;
		}
		catch(Exception e) {
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int get_positionInt(IntPtr l) {
		try {
			EquipsItemData self=(EquipsItemData)checkSelf(l);
			pushValue(l,self.positionInt);
			return 1;
		}
		catch(Exception e) {
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int get_position(IntPtr l) {
		try {
			EquipsItemData self=(EquipsItemData)checkSelf(l);
			// Like qualityColor, position reaches Lua as the enum's integer value, while
			// positionInt has its own getter.
			pushEnum(l,(int)self.position);
			return 1;
		}
		catch(Exception e) {
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	static public void reg(IntPtr l) {
		// getTypeTable must run first, because the addMember calls after it fill the table it
		// opens.
		getTypeTable(l,"EquipsItemData");
		addMember(l,MainProperty);
		addMember(l,SecondProperty);
		addMember(l,"equipsConfig",get_equipsConfig,set_equipsConfig,true);
		addMember(l,"equipView",get_equipView,set_equipView,true);
		addMember(l,"heroID",get_heroID,set_heroID,true);
		// A null setter registers no way to assign the member, so equipViewCopy, qualityColor,
		// positionInt and position are read-only from Lua.
		addMember(l,"equipViewCopy",get_equipViewCopy,null,true);
		addMember(l,"qualityColor",get_qualityColor,null,true);
		addMember(l,"positionInt",get_positionInt,null,true);
		addMember(l,"position",get_position,null,true);
		// createTypeMetatable must come last, after every member is added; passing typeof(Item)
		// sets Item as the parent type of EquipsItemData in the Lua binding.
		createTypeMetatable(l,constructor, typeof(EquipsItemData),typeof(Item));
	}
}
