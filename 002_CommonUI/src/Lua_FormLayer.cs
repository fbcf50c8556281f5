/*
 * Publishes the three FormLayer values to Lua as integers under their own names, then pops the
 * enum table.
 */
using System;
using SLua;
using LuaInterface;

public class Lua_FormLayer : LuaObject {
    static public void reg(IntPtr l) {
        getEnumTable(l, "FormLayer");
        addMember(l,(int)FormLayer.FORM_LAYER_HUD,"FORM_LAYER_HUD");
        addMember(l,(int)FormLayer.FORM_LAYER_UI,"FORM_LAYER_UI");
        addMember(l,(int)FormLayer.FORM_LAYER_ALERT,"FORM_LAYER_ALERT");
        LuaDLL.lua_pop(l, 1);
    }
}
