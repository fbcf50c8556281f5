/// <summary>
/// Binds CommonUI.Action.ActionBase for Lua with a no-argument constructor, lifecycle calls that
/// take an IActionCompment (start, per-frame update with a float delta, stop with a bool), two
/// queries whose results are pushed back, and a write-only ActionFinishCallBack delegate. reg
/// registers these members and builds the metatable with no base type, unlike the UI bindings. As
/// in the other bindings, every wrapper turns a thrown exception into a Lua error and returns the
/// count of values it pushed.
/// </summary>
public class Lua_CommonUI_Action_ActionBase : SLua.LuaObject {
    public Lua_CommonUI_Action_ActionBase() {
    }
    [LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
    public static int constructor(System.IntPtr l) {
        try {
            // Any arguments passed from Lua are ignored; the parameterless constructor is always
            // used.
            CommonUI.Action.ActionBase action = new CommonUI.Action.ActionBase();
            SLua.LuaObject.pushValue(l, (object)action);
            return 1;
        } catch (System.Exception ex) {
            LuaInterface.LuaDLL.luaL_error(l, ex.ToString());
            return 0;
        }
    }
    [LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
    public static int onUpdate(System.IntPtr l) {
        try {
            CommonUI.Action.ActionBase self = (CommonUI.Action.ActionBase)SLua.LuaObject.checkSelf(l);
            CommonUI.Action.IActionCompment component;
            SLua.LuaObject.checkType<CommonUI.Action.IActionCompment>(l, 2, out component);
            float deltaTime;
            // The delta is read as a float from slot 3, after the component at slot 2.
            SLua.LuaObject.checkType(l, 3, out deltaTime);
            self.onUpdate(component, deltaTime);
            return 0;
        } catch (System.Exception ex) {
            LuaInterface.LuaDLL.luaL_error(l, ex.ToString());
            return 0;
        }
    }
    [LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
    public static int onStart(System.IntPtr l) {
        try {
            CommonUI.Action.ActionBase self = (CommonUI.Action.ActionBase)SLua.LuaObject.checkSelf(l);
            CommonUI.Action.IActionCompment component;
            SLua.LuaObject.checkType<CommonUI.Action.IActionCompment>(l, 2, out component);
            self.onStart(component);
            return 0;
        } catch (System.Exception ex) {
            LuaInterface.LuaDLL.luaL_error(l, ex.ToString());
            return 0;
        }
    }
    [LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
    public static int onStop(System.IntPtr l) {
        try {
            CommonUI.Action.ActionBase self = (CommonUI.Action.ActionBase)SLua.LuaObject.checkSelf(l);
            CommonUI.Action.IActionCompment component;
            SLua.LuaObject.checkType<CommonUI.Action.IActionCompment>(l, 2, out component);
            bool flag;
            // The bool at slot 3 is forwarded to onStop unchanged.
            SLua.LuaObject.checkType(l, 3, out flag);
            self.onStop(component, flag);
            return 0;
        } catch (System.Exception ex) {
            LuaInterface.LuaDLL.luaL_error(l, ex.ToString());
            return 0;
        }
    }
    [LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
    public static int IsEnd(System.IntPtr l) {
        try {
            CommonUI.Action.ActionBase self = (CommonUI.Action.ActionBase)SLua.LuaObject.checkSelf(l);
            bool result = self.IsEnd();
            // Pushes the bool result, so the wrapper returns 1 to report one return value.
            SLua.LuaObject.pushValue(l, result);
            return 1;
        } catch (System.Exception ex) {
            LuaInterface.LuaDLL.luaL_error(l, ex.ToString());
            return 0;
        }
    }
    [LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
    public static int GetActionType(System.IntPtr l) {
        try {
            CommonUI.Action.ActionBase self = (CommonUI.Action.ActionBase)SLua.LuaObject.checkSelf(l);
            string result = self.GetActionType();
            SLua.LuaObject.pushValue(l, result);
            return 1;
        } catch (System.Exception ex) {
            LuaInterface.LuaDLL.luaL_error(l, ex.ToString());
            return 0;
        }
    }
    [LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
    public static int set_ActionFinishCallBack(System.IntPtr l) {
        try {
            CommonUI.Action.ActionBase self = (CommonUI.Action.ActionBase)SLua.LuaObject.checkSelf(l);
            CommonUI.Action.ActionBase.ActionFinishHandler handler;
            // checkDelegate converts the Lua value at slot 2 into a handler and reports in op how
            // to apply it: 0 replaces the whole callback list, 1 adds the handler and 2 removes
            // it; any other op leaves the callback untouched.
            int op = SLua.LuaDelegation.checkDelegate(l, 2, out handler);
            if (op == 0) {
                self.ActionFinishCallBack = handler;
            } else if (op == 1) {
                self.ActionFinishCallBack += handler;
            } else if (op == 2) {
                self.ActionFinishCallBack -= handler;
            }
            return 0;
        } catch (System.Exception ex) {
            LuaInterface.LuaDLL.luaL_error(l, ex.ToString());
            return 0;
        }
    }
    public static void reg(System.IntPtr l) {
        SLua.LuaObject.getTypeTable(l, "CommonUI.Action.ActionBase");
        SLua.LuaObject.addMember(l, (LuaInterface.LuaCSFunction)onUpdate);
        SLua.LuaObject.addMember(l, (LuaInterface.LuaCSFunction)onStart);
        SLua.LuaObject.addMember(l, (LuaInterface.LuaCSFunction)onStop);
        SLua.LuaObject.addMember(l, (LuaInterface.LuaCSFunction)IsEnd);
        SLua.LuaObject.addMember(l, (LuaInterface.LuaCSFunction)GetActionType);
        // Registered as a property with a null getter, so Lua can assign ActionFinishCallBack but
        // has no getter to read it; the final true marks it as an instance member.
        SLua.LuaObject.addMember(l, "ActionFinishCallBack", (LuaInterface.LuaCSFunction)null, (LuaInterface.LuaCSFunction)set_ActionFinishCallBack, true);
        // No base type is passed, so no other type's members are inherited on the Lua side.
        SLua.LuaObject.createTypeMetatable(l, (LuaInterface.LuaCSFunction)constructor, typeof(CommonUI.Action.ActionBase));
    }
}
