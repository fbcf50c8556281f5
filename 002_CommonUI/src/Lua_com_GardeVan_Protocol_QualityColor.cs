/*
 * Registers a Lua enum table named com.GardeVan.Protocol.QualityColor, mapping five quality
 * colors, Silver through Orange, to integers 0 to 4.
 */
using System;
using LuaInterface;
using SLua;

public class Lua_com_GardeVan_Protocol_QualityColor : LuaObject
{
    static public void reg(IntPtr l)
    {
        getEnumTable(l, "com.GardeVan.Protocol.QualityColor");
        addMember(l, 0, "Silver");
        addMember(l, 1, "Green");
        addMember(l, 2, "Blue");
        addMember(l, 3, "Violet");
        addMember(l, 4, "Orange");
        // Pops the one value left on the Lua stack, keeping the stack balanced after registration.
        LuaDLL.lua_pop(l, 1);
    }
}
