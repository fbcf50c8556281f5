/*
 * Binds PropsItemData for Lua and exposes its propsConfig and itemView fields as properties
 * through paired getter and setter callbacks. A getter pushes the field value as one result. A
 * setter reads the new value from stack slot 2, assigns it and returns no results.
 */
using GardeVan.Protocol;
using System;
using SLua;
using LuaInterface;
using UnityEngine;
using com.GardeVan;
using com.GardeVan.Protocol;
using com;

public class Lua_PropsItemData : LuaObject {
	public Lua_PropsItemData() {}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int constructor(IntPtr l) {
		try {
			PropsItemData self=new PropsItemData();
			pushValue(l,self);
			return 1;
		}
		catch(Exception e) {
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int get_propsConfig(IntPtr l) {
		try {
			PropsItemData self=(PropsItemData)checkSelf(l);
			pushValue(l,self.propsConfig);
			return 1;
		}
		catch(Exception e) {
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int set_propsConfig(IntPtr l) {
		try {
			PropsItemData self=(PropsItemData)checkSelf(l);
			PropsConfig v;
			// The new value sits in slot 2, just after the instance in slot 1.
			checkType(l,2,out v);
			self.propsConfig=v;
			return 0;
		}
		catch(Exception e) {
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int get_itemView(IntPtr l) {
		try {
			PropsItemData self=(PropsItemData)checkSelf(l);
			pushValue(l,self.itemView);
			return 1;
		}
		catch(Exception e) {
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int set_itemView(IntPtr l) {
		try {
			PropsItemData self=(PropsItemData)checkSelf(l);
			com.GardeVan.Protocol.ItemView v;
			// itemView is typed with the fully qualified com.GardeVan.Protocol.ItemView, unlike
			// propsConfig's unqualified PropsConfig.
			checkType(l,2,out v);
			self.itemView=v;
			return 0;
		}
		catch(Exception e) {
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}

	static public void reg(IntPtr l) {
		getTypeTable(l,"PropsItemData");
		// The trailing true registers the property on instances rather than as a static member of
		// the type table.
		addMember(l,"propsConfig",get_propsConfig,set_propsConfig,true);
		addMember(l,"itemView",get_itemView,set_itemView,true);
		// Passing Item as the second type registers it as the parent, so a lookup that finds
		// nothing here falls through to Item's members.
		createTypeMetatable(l,constructor, typeof(PropsItemData),typeof(Item));
	}
}
