/// <summary>
/// Binds CommonItemInfoUI for Lua the same way as the formation buff binding, adding SetShowPrice
/// and SetNumName, so reg registers seven instance methods before building the metatable with
/// MFUIFormBase as the base type. Its constructor differs: it picks an overload by stack height
/// alone, not by argument type, so argument types are checked only by the checkType calls inside
/// the chosen branch. Each member wrapper reads self from slot 1 and at most one argument from slot
/// 2, calls the C# method, pushes nothing back, and turns any exception into a Lua error.
/// </summary>
public class Lua_CommonItemInfoUI : SLua.LuaObject {
    public Lua_CommonItemInfoUI() {
    }
    [LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
    public static int constructor(System.IntPtr l) {
        try {
            int argc = LuaInterface.LuaDLL.lua_gettop(l);
            CommonItemInfoUI ui;
            // Stack height 2 means one argument after slot 1, read as PropsItemData.
            if (argc == 2) {
                PropsItemData itemData;
                SLua.LuaObject.checkType<PropsItemData>(l, 2, out itemData);
                ui = new CommonItemInfoUI(itemData);
                SLua.LuaObject.pushValue(l, (object)ui);
                return 1;
            }
            // Height 4 means three arguments: a PropsConfig, an int count and a bool; for example,
            // passing a config, 5 and true gives argc 4 and builds the UI from that config with
            // count 5. Height 3, or anything above 4, matches neither branch.
            if (argc == 4) {
                PropsConfig config;
                SLua.LuaObject.checkType<PropsConfig>(l, 2, out config);
                int count;
                SLua.LuaObject.checkType(l, 3, out count);
                bool flag;
                SLua.LuaObject.checkType(l, 4, out flag);
                ui = new CommonItemInfoUI(config, count, flag);
                SLua.LuaObject.pushValue(l, (object)ui);
                return 1;
            }
            // Any other stack height ends here and raises a Lua error; no object is pushed.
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
            CommonItemInfoUI self = (CommonItemInfoUI)SLua.LuaObject.checkSelf(l);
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
            // Show takes no arguments, so nothing after self is read from the stack.
            CommonItemInfoUI self = (CommonItemInfoUI)SLua.LuaObject.checkSelf(l);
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
            CommonItemInfoUI self = (CommonItemInfoUI)SLua.LuaObject.checkSelf(l);
            SLua.LuaFunction handler;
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
            CommonItemInfoUI self = (CommonItemInfoUI)SLua.LuaObject.checkSelf(l);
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
            CommonItemInfoUI self = (CommonItemInfoUI)SLua.LuaObject.checkSelf(l);
            string text;
            SLua.LuaObject.checkType(l, 2, out text);
            self.SetRichText(text);
            return 0;
        } catch (System.Exception ex) {
            LuaInterface.LuaDLL.luaL_error(l, ex.ToString());
            return 0;
        }
    }
    [LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
    public static int SetShowPrice(System.IntPtr l) {
        try {
            CommonItemInfoUI self = (CommonItemInfoUI)SLua.LuaObject.checkSelf(l);
            bool showPrice;
            // The Lua value at slot 2 is read as a bool and forwarded unchanged.
            SLua.LuaObject.checkType(l, 2, out showPrice);
            self.SetShowPrice(showPrice);
            return 0;
        } catch (System.Exception ex) {
            LuaInterface.LuaDLL.luaL_error(l, ex.ToString());
            return 0;
        }
    }
    [LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
    public static int SetNumName(System.IntPtr l) {
        try {
            CommonItemInfoUI self = (CommonItemInfoUI)SLua.LuaObject.checkSelf(l);
            string numName;
            SLua.LuaObject.checkType(l, 2, out numName);
            self.SetNumName(numName);
            return 0;
        } catch (System.Exception ex) {
            LuaInterface.LuaDLL.luaL_error(l, ex.ToString());
            return 0;
        }
    }
    /// <summary>
    /// Every wrapper added here is an instance method; the constructor is attached only through
    /// createTypeMetatable, which comes last because it finishes the table the addMember calls
    /// fill.
    /// </summary>
    public static void reg(System.IntPtr l) {
        SLua.LuaObject.getTypeTable(l, "CommonItemInfoUI");
        SLua.LuaObject.addMember(l, (LuaInterface.LuaCSFunction)Init);
        SLua.LuaObject.addMember(l, (LuaInterface.LuaCSFunction)Show);
        SLua.LuaObject.addMember(l, (LuaInterface.LuaCSFunction)SetSureHandler);
        SLua.LuaObject.addMember(l, (LuaInterface.LuaCSFunction)SetButtonText);
        SLua.LuaObject.addMember(l, (LuaInterface.LuaCSFunction)SetRichText);
        SLua.LuaObject.addMember(l, (LuaInterface.LuaCSFunction)SetShowPrice);
        SLua.LuaObject.addMember(l, (LuaInterface.LuaCSFunction)SetNumName);
        SLua.LuaObject.createTypeMetatable(l, (LuaInterface.LuaCSFunction)constructor, typeof(CommonItemInfoUI), typeof(MFUIFormBase));
    }
}
