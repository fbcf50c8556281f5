/*
 * Publishes the three ItemType enum values to Lua as a named table of integer constants.
 */
using System;
using SLua;
using LuaInterface;
public class Lua_com_GardeVan_Protocol_ItemType : LuaObject {
	static public void reg(IntPtr l) {
		getEnumTable(l,"com.GardeVan.Protocol.ItemType");
		addMember(l,0,"DefaultItemType");
		addMember(l,1,"FormationBuffItemType");
		addMember(l,2,"EquipItemType");
		LuaDLL.lua_pop(l, 1);
	}
}
