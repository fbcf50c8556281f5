/*
 * Publishes XSGTriggerType to Lua with eNormal as 0 and eOnUnitDead as 1, the numbers that the
 * TriggerType getter pushes and its setter reads.
 */
using System;
using LuaInterface;
using SLua;
using Object = UnityEngine.Object;

public class Lua_GardeVanCommon_Plugin_GardeVanBuffProperties_XSGTriggerType : LuaObject
{
	public Lua_GardeVanCommon_Plugin_GardeVanBuffProperties_XSGTriggerType()
	{
	}

    public static void reg(IntPtr l)
    {
        getEnumTable(l,"GardeVanCommon.Plugin.GardeVanBuffProperties.XSGTriggerType");
        addMember(l,0,"eNormal");
        addMember(l,1,"eOnUnitDead");
        LuaDLL.lua_pop(l,1);
    }
}
