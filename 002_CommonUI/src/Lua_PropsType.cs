/*
 * Publishes the PropsType enum to Lua as a table that maps each member name to its integer value,
 * so scripts can refer to props types by name.
 */
using GardeVan.Protocol;
using System;
using SLua;
using LuaInterface;
using UnityEngine;
using com.GardeVan;
using com.GardeVan.Protocol;
using com;

public class Lua_PropsType : LuaObject {
	public Lua_PropsType() {}

	static public void reg(IntPtr l) {
		getEnumTable(l,"PropsType");
		addMember(l,(int)PropsType.PROPS_TYPE_NONE,"PROPS_TYPE_NONE");
		addMember(l,(int)PropsType.PROPS_TYPE_FRAGMENT,"PROPS_TYPE_FRAGMENT");
		addMember(l,(int)PropsType.PROPS_TYPE_SOUL,"PROPS_TYPE_SOUL");
		addMember(l,(int)PropsType.PROPS_TYPE_COMSUMABLES,"PROPS_TYPE_COMSUMABLES");
		addMember(l,(int)PropsType.PROPS_TYPE_MATERIAL,"PROPS_TYPE_MATERIAL");
		addMember(l,(int)PropsType.PROPS_TYPE_CHESTS,"PROPS_TYPE_CHESTS");
		addMember(l,(int)PropsType.PROPS_TYPE_CHESTS_RANDOM,"PROPS_TYPE_CHESTS_RANDOM");
		addMember(l,(int)PropsType.PROPS_TYPE_RABISH,"PROPS_TYPE_RABISH");
		addMember(l,(int)PropsType.PROPS_TYPE_STONE,"PROPS_TYPE_STONE");
		addMember(l,(int)PropsType.PROPS_TYPE_SUPERBOX,"PROPS_TYPE_SUPERBOX");
		// getEnumTable leaves the enum table on the Lua stack, so it is popped once every member
		// has been added.
		LuaDLL.lua_pop(l, 1);
	}
}
