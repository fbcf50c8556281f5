/*
 * Publishes GardeVanAttackPropType to Lua as an enum table that maps None, MAGIC and PHYSICAL to
 * 0, 1 and 2, then pops the table to rebalance the stack.
 */
using System;
using LuaInterface;
using SLua;
using Object = UnityEngine.Object;

public class Lua_GardeVanCommon_Plugin_GardeVanAttackProperties_GardeVanAttackPropType : LuaObject
{
	public Lua_GardeVanCommon_Plugin_GardeVanAttackProperties_GardeVanAttackPropType()
	{
	}

    public static void reg(IntPtr l)
    {
        getEnumTable(l,"GardeVanCommon.Plugin.GardeVanAttackProperties.GardeVanAttackPropType");
        addMember(l,0,"None");
        addMember(l,1,"MAGIC");
        addMember(l,2,"PHYSICAL");
        LuaDLL.lua_pop(l,1);
    }
}
