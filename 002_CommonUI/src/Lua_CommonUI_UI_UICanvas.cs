/// <summary>
/// Exposes UICanvas to Lua with a no-argument constructor and one Visit method. It then chains the
/// metatable to UICompment, so the component members registered for that type also apply to
/// canvases.
/// </summary>
public class Lua_CommonUI_UI_UICanvas : SLua.LuaObject {
    public Lua_CommonUI_UI_UICanvas() {
    }
    [LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
    public static int constructor(System.IntPtr l) {
        try {
            CommonUI.UI.UICanvas canvas = new CommonUI.UI.UICanvas();
            SLua.LuaObject.pushValue(l, (object)canvas);
            return 1;
        } catch (System.Exception e) {
            LuaInterface.LuaDLL.luaL_error(l, e.ToString());
            return 0;
        }
    }
    [LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
    public static int Visit(System.IntPtr l) {
        try {
            CommonUI.UI.UICanvas self = (CommonUI.UI.UICanvas)SLua.LuaObject.checkSelf(l);
            CommonUI.Display.Graphics graphics;
            SLua.LuaObject.checkType<CommonUI.Display.Graphics>(l, 2, out graphics);
            ((CommonUI.Node.DisplayNode)self).Visit(graphics);
            return 0;
        } catch (System.Exception e) {
            LuaInterface.LuaDLL.luaL_error(l, e.ToString());
            return 0;
        }
    }
    public static void reg(System.IntPtr l) {
        SLua.LuaObject.getTypeTable(l, "CommonUI.UI.UICanvas");
        SLua.LuaObject.addMember(l, (LuaInterface.LuaCSFunction)Visit);
        SLua.LuaObject.createTypeMetatable(l, (LuaInterface.LuaCSFunction)constructor, typeof(CommonUI.UI.UICanvas), typeof(CommonUI.UI.UICompment));
    }
}
