/// <summary>
/// Lets Lua scripts create and drive ChatRichTextField objects. reg fills the type table with
/// Dispose and Draw, a read-only RichTextLayer property and a read-write Bounds property. It then
/// links the metatable to DisplayNode so members registered for that type stay reachable. Every
/// callback reads the target object from stack slot 1 via checkSelf, takes any further argument
/// from slot 2, and returns how many values it pushed.
/// </summary>
public class Lua_CommonUI_UI_ChatRichTextField : SLua.LuaObject {
    public Lua_CommonUI_UI_ChatRichTextField() {
    }
    [LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
    public static int constructor(System.IntPtr l) {
        try {
            CommonUI.UI.ChatRichTextField field = new CommonUI.UI.ChatRichTextField();
            SLua.LuaObject.pushValue(l, (object)field);
            return 1;
        } catch (System.Exception e) {
            LuaInterface.LuaDLL.luaL_error(l, e.ToString());
            return 0;
        }
    }
    [LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
    public static int Dispose(System.IntPtr l) {
        try {
            CommonUI.UI.ChatRichTextField self = (CommonUI.UI.ChatRichTextField)SLua.LuaObject.checkSelf(l);
            self.Dispose();
            return 0;
        } catch (System.Exception e) {
            // luaL_error raises the exception text, stack trace included from ToString, as a Lua
            // error in the calling script.
            LuaInterface.LuaDLL.luaL_error(l, e.ToString());
            return 0;
        }
    }
    [LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
    public static int Draw(System.IntPtr l) {
        try {
            CommonUI.UI.ChatRichTextField self = (CommonUI.UI.ChatRichTextField)SLua.LuaObject.checkSelf(l);
            CommonUI.Display.Graphics graphics;
            // The Graphics object is read from slot 2, after self in slot 1, which matches a Lua
            // method call such as field:Draw(g).
            SLua.LuaObject.checkType<CommonUI.Display.Graphics>(l, 2, out graphics);
            self.Draw(graphics);
            return 0;
        } catch (System.Exception e) {
            LuaInterface.LuaDLL.luaL_error(l, e.ToString());
            return 0;
        }
    }
    [LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
    public static int get_RichTextLayer(System.IntPtr l) {
        try {
            CommonUI.UI.ChatRichTextField self = (CommonUI.UI.ChatRichTextField)SLua.LuaObject.checkSelf(l);
            SLua.LuaObject.pushValue(l, (object)self.RichTextLayer);
            return 1;
        } catch (System.Exception e) {
            LuaInterface.LuaDLL.luaL_error(l, e.ToString());
            return 0;
        }
    }
    [LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
    public static int get_Bounds(System.IntPtr l) {
        try {
            CommonUI.UI.ChatRichTextField self = (CommonUI.UI.ChatRichTextField)SLua.LuaObject.checkSelf(l);
            SLua.LuaObject.pushValue(l, (object)self.Bounds);
            return 1;
        } catch (System.Exception e) {
            LuaInterface.LuaDLL.luaL_error(l, e.ToString());
            return 0;
        }
    }
    [LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
    public static int set_Bounds(System.IntPtr l) {
        try {
            CommonUI.UI.ChatRichTextField self = (CommonUI.UI.ChatRichTextField)SLua.LuaObject.checkSelf(l);
            CommonUI.Gemo.Rectangle2D bounds;
            SLua.LuaObject.checkType<CommonUI.Gemo.Rectangle2D>(l, 2, out bounds);
            // The new rectangle comes from slot 2, and nothing is pushed back, so Lua gets no
            // return value from the assignment.
            self.Bounds = bounds;
            return 0;
        } catch (System.Exception e) {
            LuaInterface.LuaDLL.luaL_error(l, e.ToString());
            return 0;
        }
    }
    public static void reg(System.IntPtr l) {
        SLua.LuaObject.getTypeTable(l, "CommonUI.UI.ChatRichTextField");
        SLua.LuaObject.addMember(l, (LuaInterface.LuaCSFunction)Dispose);
        SLua.LuaObject.addMember(l, (LuaInterface.LuaCSFunction)Draw);
        // Passing null as the setter gives Lua no write path for RichTextLayer, so scripts can
        // only read it.
        SLua.LuaObject.addMember(l, "RichTextLayer", (LuaInterface.LuaCSFunction)get_RichTextLayer, (LuaInterface.LuaCSFunction)null, true);
        SLua.LuaObject.addMember(l, "Bounds", (LuaInterface.LuaCSFunction)get_Bounds, (LuaInterface.LuaCSFunction)set_Bounds, true);
        // The extra DisplayNode type becomes the parent of this metatable, so lookups that miss
        // here fall through to members registered for DisplayNode.
        SLua.LuaObject.createTypeMetatable(l, (LuaInterface.LuaCSFunction)constructor, typeof(CommonUI.UI.ChatRichTextField), typeof(CommonUI.Node.DisplayNode));
    }
}
