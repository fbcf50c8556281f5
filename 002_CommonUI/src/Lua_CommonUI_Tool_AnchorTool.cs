/// <summary>
/// Exposes AnchorTool to Lua scripts: reg builds the type table, adds the static FromString_s
/// function and installs a metatable whose constructor creates a fresh AnchorTool. FromString_s
/// reads a string argument, converts it to an Anchor and hands the enum back to Lua as its integer
/// value. Both callbacks catch any C# exception and raise it as a Lua error instead of letting it
/// cross into native code.
/// </summary>
public class Lua_CommonUI_Tool_AnchorTool : SLua.LuaObject {
    public Lua_CommonUI_Tool_AnchorTool() {
    }
    [LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
    public static int constructor(System.IntPtr l) {
        try {
            CommonUI.Tool.AnchorTool tool = new CommonUI.Tool.AnchorTool();
            SLua.LuaObject.pushValue(l, (object)tool);
            return 1;
        } catch (System.Exception e) {
            LuaInterface.LuaDLL.luaL_error(l, e.ToString());
            return 0;
        }
    }
    [LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
    public static int FromString_s(System.IntPtr l) {
        try {
            string text;
            SLua.LuaObject.checkType(l, 1, out text);
            CommonUI.Display.Anchor anchor = CommonUI.Tool.AnchorTool.FromString(text);
            SLua.LuaObject.pushEnum(l, (int)anchor);
            return 1;
        } catch (System.Exception e) {
            LuaInterface.LuaDLL.luaL_error(l, e.ToString());
            return 0;
        }
    }
    public static void reg(System.IntPtr l) {
        SLua.LuaObject.getTypeTable(l, "CommonUI.Tool.AnchorTool");
        SLua.LuaObject.addMember(l, (LuaInterface.LuaCSFunction)FromString_s);
        SLua.LuaObject.createTypeMetatable(l, (LuaInterface.LuaCSFunction)constructor, typeof(CommonUI.Tool.AnchorTool));
    }
}
