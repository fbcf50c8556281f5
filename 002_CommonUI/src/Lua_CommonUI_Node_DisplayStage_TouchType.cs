/// <summary>
/// Registers a Lua enum table named CommonUI.Node.DisplayStage.TouchType, mapping seven touch-state
/// names to the integers 0 through 6, then pops that table so the Lua stack is left balanced.
/// </summary>
public class Lua_CommonUI_Node_DisplayStage_TouchType : SLua.LuaObject {
    public Lua_CommonUI_Node_DisplayStage_TouchType() {
    }
    public static void reg(System.IntPtr l) {
        SLua.LuaObject.getEnumTable(l, "CommonUI.Node.DisplayStage.TouchType");
        SLua.LuaObject.addMember(l, 0, "eTouchNull");
        SLua.LuaObject.addMember(l, 1, "eTouchBegin");
        SLua.LuaObject.addMember(l, 2, "eTouchEnd");
        SLua.LuaObject.addMember(l, 3, "eTouchMove");
        SLua.LuaObject.addMember(l, 4, "eTouchClick");
        SLua.LuaObject.addMember(l, 5, "eTouchLong");
        SLua.LuaObject.addMember(l, 6, "eTouchOut");
        LuaInterface.LuaDLL.lua_pop(l, 1);
    }
}
