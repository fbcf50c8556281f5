/// <summary>
/// Exposes CommonFormationBuffUI to Lua: reg fills the type's Lua table with the five instance
/// methods below, then builds its metatable with constructor as the creation function and
/// MFUIFormBase as the base type. Every member wrapper follows the same pattern: it reads self from
/// stack slot 1 and any argument from slot 2, forwards the call to the C# object, and turns any
/// thrown exception into a Lua error carrying the exception text. The int each wrapper returns is
/// the count of values it pushed back to Lua.
/// </summary>
public class Lua_CommonFormationBuffUI : SLua.LuaObject {
    public Lua_CommonFormationBuffUI() {
    }
    [LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
    public static int constructor(System.IntPtr l) {
        try {
            // argc is the whole stack height, and arguments are read from index 2 on, so one
            // passed argument gives argc 2.
            int argc = LuaInterface.LuaDLL.lua_gettop(l);
            CommonFormationBuffUI ui;
            // Overloads are tried in order, item before config; matchType must accept both the
            // argument count and the type at index 2, so the first match wins and a value that
            // fits neither falls through to the error below.
            if (SLua.LuaObject.matchType(l, argc, 2, new System.Type[]{typeof(FormationBuffItem)})) {
                FormationBuffItem item;
                SLua.LuaObject.checkType<FormationBuffItem>(l, 2, out item);
                ui = new CommonFormationBuffUI(item);
                // Returning 1 tells Lua that one value, the new UI object, was pushed.
                SLua.LuaObject.pushValue(l, (object)ui);
                return 1;
            }
            if (SLua.LuaObject.matchType(l, argc, 2, new System.Type[]{typeof(FormationBuffConfig)})) {
                FormationBuffConfig config;
                SLua.LuaObject.checkType<FormationBuffConfig>(l, 2, out config);
                ui = new CommonFormationBuffUI(config);
                SLua.LuaObject.pushValue(l, (object)ui);
                return 1;
            }
            // Reached when no overload matched, for example with no argument or a value of another
            // type.
            LuaInterface.LuaDLL.luaL_error(l, "New object failed.");
            return 0;
        } catch (System.Exception ex) {
            LuaInterface.LuaDLL.luaL_error(l, ex.ToString());
            return 0;
        }
    }
    [LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
    public static int Init(System.IntPtr l) {
        try {
            CommonFormationBuffUI self = (CommonFormationBuffUI)SLua.LuaObject.checkSelf(l);
            self.Init();
            return 0;
        } catch (System.Exception ex) {
            LuaInterface.LuaDLL.luaL_error(l, ex.ToString());
            return 0;
        }
    }
    [LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
    public static int Show(System.IntPtr l) {
        try {
            CommonFormationBuffUI self = (CommonFormationBuffUI)SLua.LuaObject.checkSelf(l);
            self.Show();
            return 0;
        } catch (System.Exception ex) {
            LuaInterface.LuaDLL.luaL_error(l, ex.ToString());
            return 0;
        }
    }
    [LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
    public static int SetSureHandler(System.IntPtr l) {
        try {
            CommonFormationBuffUI self = (CommonFormationBuffUI)SLua.LuaObject.checkSelf(l);
            SLua.LuaFunction handler;
            // The Lua function is passed through as is; what the UI does with it is decided by
            // SetSureHandler.
            SLua.LuaObject.checkType(l, 2, out handler);
            self.SetSureHandler(handler);
            return 0;
        } catch (System.Exception ex) {
            LuaInterface.LuaDLL.luaL_error(l, ex.ToString());
            return 0;
        }
    }
    [LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
    public static int SetButtonText(System.IntPtr l) {
        try {
            CommonFormationBuffUI self = (CommonFormationBuffUI)SLua.LuaObject.checkSelf(l);
            string text;
            SLua.LuaObject.checkType(l, 2, out text);
            self.SetButtonText(text);
            return 0;
        } catch (System.Exception ex) {
            LuaInterface.LuaDLL.luaL_error(l, ex.ToString());
            return 0;
        }
    }
    [LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
    public static int SetRichText(System.IntPtr l) {
        try {
            CommonFormationBuffUI self = (CommonFormationBuffUI)SLua.LuaObject.checkSelf(l);
            string text;
            SLua.LuaObject.checkType(l, 2, out text);
            self.SetRichText(text);
            return 0;
        } catch (System.Exception ex) {
            LuaInterface.LuaDLL.luaL_error(l, ex.ToString());
            return 0;
        }
    }
    public static void reg(System.IntPtr l) {
        SLua.LuaObject.getTypeTable(l, "CommonFormationBuffUI");
        SLua.LuaObject.addMember(l, (LuaInterface.LuaCSFunction)Init);
        SLua.LuaObject.addMember(l, (LuaInterface.LuaCSFunction)Show);
        SLua.LuaObject.addMember(l, (LuaInterface.LuaCSFunction)SetSureHandler);
        SLua.LuaObject.addMember(l, (LuaInterface.LuaCSFunction)SetButtonText);
        SLua.LuaObject.addMember(l, (LuaInterface.LuaCSFunction)SetRichText);
        // Must run after the addMember calls, which write into the table fetched by getTypeTable;
        // passing MFUIFormBase lets Lua lookups fall back to the members registered for that base
        // type.
        SLua.LuaObject.createTypeMetatable(l, (LuaInterface.LuaCSFunction)constructor, typeof(CommonFormationBuffUI), typeof(MFUIFormBase));
    }
}
