/*
 * Exposes MFUIFormManager to Lua scripts through SLua. Each static function takes the target
 * object from stack slot 1 and any argument from slot 2, forwards the call to the C# instance, and
 * pushes back zero or one result. reg must run against a Lua state before script code can reach
 * any of these functions, because it builds the type table, binds each function to a Lua name and
 * installs the metatable. Every wrapper catches exceptions and reports them as Lua errors, so they
 * do not cross the native boundary.
 */
using System;

public class Lua_MFUIFormManager : SLua.LuaObject
{
    #region Methods

    [LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
    public static int Dispose(System.IntPtr l)
    {
        try
        {
            // checkSelf takes the receiver from slot 1, so the manager has to be the first value
            // passed, as colon-call syntax supplies; the boolean flag then comes from slot 2.
            MFUIFormManager self = (MFUIFormManager)checkSelf(l);
            bool arg0;
            SLua.LuaObject.checkType(l, 2, out arg0);
            self.Dispose(arg0);
            // The return value tells Lua how many results were pushed; 0 means the call yields
            // nothing.
            return 0;
        }
        catch (Exception e)
        {
            // luaL_error raises a Lua error carrying the full exception text, so a failed cast, a
            // bad argument or an exception inside the manager all reach the script as ordinary Lua
            // errors.
            LuaInterface.LuaDLL.luaL_error(l, e.ToString());
            return 0;
        }
    }

    [LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
    public static int HasUIOpened(System.IntPtr l)
    {
        try
        {
            MFUIFormManager self = (MFUIFormManager)checkSelf(l);
            var ret = self.HasUIOpened();
            SLua.LuaObject.pushValue(l, ret);
            // Returns 1 because exactly one value, the result of HasUIOpened, was pushed.
            return 1;
        }
        catch (Exception e)
        {
            LuaInterface.LuaDLL.luaL_error(l, e.ToString());
            return 0;
        }
    }

    [LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
    public static int AddToHUDStack(System.IntPtr l)
    {
        try
        {
            MFUIFormManager self = (MFUIFormManager)checkSelf(l);
            MFUIFormBase arg0;
            // The form to add is read from slot 2 and handed to the manager unchanged.
            SLua.LuaObject.checkType(l, 2, out arg0);
            self.AddToHUDStack(arg0);
            return 0;
        }
        catch (Exception e)
        {
            LuaInterface.LuaDLL.luaL_error(l, e.ToString());
            return 0;
        }
    }

    [LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
    public static int AddToUIList(System.IntPtr l)
    {
        try
        {
            MFUIFormManager self = (MFUIFormManager)checkSelf(l);
            MFUIFormBase arg0;
            // Same shape as AddToHUDStack: the receiver is in slot 1 and the form in slot 2.
            SLua.LuaObject.checkType(l, 2, out arg0);
            self.AddToUIList(arg0);
            return 0;
        }
        catch (Exception e)
        {
            LuaInterface.LuaDLL.luaL_error(l, e.ToString());
            return 0;
        }
    }

    [LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
    public static int AddUIToStage(System.IntPtr l)
    {
        try
        {
            MFUIFormManager self = (MFUIFormManager)checkSelf(l);
            MFUIFormBase arg0;
            // The form in slot 2 is passed straight to AddUIToStage; RemoveUIFromStage below takes
            // the same argument layout.
            SLua.LuaObject.checkType(l, 2, out arg0);
            self.AddUIToStage(arg0);
            return 0;
        }
        catch (Exception e)
        {
            LuaInterface.LuaDLL.luaL_error(l, e.ToString());
            return 0;
        }
    }

    [LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
    public static int RemoveUIFromStage(System.IntPtr l)
    {
        try
        {
            MFUIFormManager self = (MFUIFormManager)checkSelf(l);
            MFUIFormBase arg0;
            SLua.LuaObject.checkType(l, 2, out arg0);
            self.RemoveUIFromStage(arg0);
            return 0;
        }
        catch (Exception e)
        {
            LuaInterface.LuaDLL.luaL_error(l, e.ToString());
            return 0;
        }
    }

    #endregion

    #region Properties

    [LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
    public static int get_mHUDStack(System.IntPtr l)
    {
        try
        {
            MFUIFormManager self = (MFUIFormManager)checkSelf(l);
            // Lua receives the manager's current HUD stack list as a single return value.
            SLua.LuaObject.pushValue(l, self.mHUDStack);
            return 1;
        }
        catch (Exception e)
        {
            LuaInterface.LuaDLL.luaL_error(l, e.ToString());
            return 0;
        }
    }

    [LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
    public static int set_mHUDStack(System.IntPtr l)
    {
        try
        {
            MFUIFormManager self = (MFUIFormManager)checkSelf(l);
            System.Collections.Generic.List<MFUIFormBase> v;
            SLua.LuaObject.checkType(l, 2, out v);
            // Assigns the list read from slot 2 to the field, replacing the whole reference rather
            // than editing the existing list.
            self.mHUDStack = v;
            return 0;
        }
        catch (Exception e)
        {
            LuaInterface.LuaDLL.luaL_error(l, e.ToString());
            return 0;
        }
    }

    [LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
    public static int get_Instance(System.IntPtr l)
    {
        try
        {
            // Static property, so there is no checkSelf call: the singleton is read directly and
            // the call needs no receiver.
            SLua.LuaObject.pushValue(l, MFUIFormManager.Instance);
            return 1;
        }
        catch (Exception e)
        {
            LuaInterface.LuaDLL.luaL_error(l, e.ToString());
            return 0;
        }
    }

    #endregion

    #region Registration
    public static void reg(System.IntPtr l)
    {
        // Opens the Lua table named MFUIFormManager, which the following addMember calls fill.
        getTypeTable(l, "MFUIFormManager");
        // Only the delegate is passed, so the Lua name is taken from the wrapper method's own
        // name.
        addMember(l, Dispose);
        addMember(l, HasUIOpened);
        addMember(l, AddToHUDStack);
        addMember(l, AddToUIList);
        addMember(l, AddUIToStage);
        addMember(l, RemoveUIFromStage);
        // true registers mHUDStack as an instance member with both getter and setter; Instance
        // below is static (false) and read-only, since its setter is null.
        addMember(l, "mHUDStack", get_mHUDStack, set_mHUDStack, true);
        addMember(l, "Instance", get_Instance, null, false);
        // A null constructor means Lua scripts cannot create a manager themselves and reach it
        // through Instance instead.
        createTypeMetatable(l, null, typeof(MFUIFormManager));
    }
    #endregion
}
