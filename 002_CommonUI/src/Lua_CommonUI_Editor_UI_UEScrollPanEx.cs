/*
 * Exposes the editor scroll pane to Lua: scripts can construct one, call either overload of
 * Initialize, query the viewport, content size and auto-scroll flag, and attach handlers to
 * OnInitialize. reg builds the Lua type table, adds each static wrapper and then creates the
 * metatable. Each wrapper takes the instance from stack slot 1 with checkSelf, reads further
 * arguments by position, calls the C# member and pushes any result. The int it returns is the
 * number of values left for Lua, and a thrown exception becomes a Lua error carrying the exception
 * text.
 */
using System;
using LuaInterface;

public class Lua_CommonUI_Editor_UI_UEScrollPanEx : SLua.LuaObject
{
    static public void reg(IntPtr l)
    {
        // Members are added between getTypeTable and createTypeMetatable; every reg method in
        // these bindings keeps this order.
        SLua.LuaObject.getTypeTable(l, "CommonUI.Editor.UI.UEScrollPanEx");
        SLua.LuaObject.addMember(l, Initialize);
        SLua.LuaObject.addMember(l, GetViewPort);
        SLua.LuaObject.addMember(l, GetContentRealSize);
        SLua.LuaObject.addMember(l, isAutoScroll);
        // The getter is null, so Lua can assign or combine handlers on OnInitialize but cannot
        // read the delegate back.
        SLua.LuaObject.addMember(l, "OnInitialize", null, set_OnInitialize, true);
        // UEScrollPan is passed as the parent type, linking this metatable to the base pane's
        // bindings.
        SLua.LuaObject.createTypeMetatable(l, constructor, typeof(CommonUI.Editor.UI.UEScrollPanEx), typeof(CommonUI.Editor.UI.UEScrollPan));
    }

    /// <summary>
    /// Builds a UEScrollPanEx with its parameterless constructor and hands Lua exactly one value,
    /// the new instance.
    /// </summary>
    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    static public int constructor(IntPtr l)
    {
        try
        {
            CommonUI.Editor.UI.UEScrollPanEx o;
            o = new CommonUI.Editor.UI.UEScrollPanEx();
            SLua.LuaObject.pushValue(l, o);
            return 1;
        }
        catch (Exception e)
        {
            LuaDLL.luaL_error(l, e.ToString());
            return 0;
        }
    }

    [MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
    static public int Initialize(IntPtr l)
    {
        try
        {
            // The overload is picked by stack size, and the size includes self. pan:Initialize()
            // gives 1. pan:Initialize(100, 200, 3, 4) gives 5, so 100 and 200 are read as floats
            // and 3 and 4 as ints.
            int count = LuaDLL.lua_gettop(l);

            if (count == 1) {
                CommonUI.Editor.UI.UEScrollPanEx self = (CommonUI.Editor.UI.UEScrollPanEx)SLua.LuaObject.checkSelf(l);
                self.Initialize();
                return 0;
            }
            else if (count == 5) {
                CommonUI.Editor.UI.UEScrollPanEx self = (CommonUI.Editor.UI.UEScrollPanEx)SLua.LuaObject.checkSelf(l);
                System.Single a1;
                checkType(l, 2, out a1);
                System.Single a2;
                checkType(l, 3, out a2);
                System.Int32 a3;
                checkType(l, 4, out a3);
                System.Int32 a4;
                checkType(l, 5, out a4);
                self.Initialize(a1, a2, a3, a4);
                return 0;
            }
            // Any other count, such as 3, reaches this error without calling Initialize.
            LuaDLL.luaL_error(l, "No matched override function to call");
            return 0;
        }
        catch(Exception e)
        {
            LuaDLL.luaL_error(l, e.ToString());
            return 0;
        }
    }
    /// <summary>
    /// Reads nothing beyond self and returns the Rectangle2D from GetViewPort as a single Lua
    /// value.
    /// </summary>
    [MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
    static public int GetViewPort(IntPtr l)
    {
        try
        {
            CommonUI.Editor.UI.UEScrollPanEx self = (CommonUI.Editor.UI.UEScrollPanEx)SLua.LuaObject.checkSelf(l);
            CommonUI.Gemo.Rectangle2D o;
            o = self.GetViewPort();
            SLua.LuaObject.pushValue(l, o);
            return 1;
        }
        catch(Exception e)
        {
            LuaDLL.luaL_error(l, e.ToString());
            return 0;
        }
    }
    /// <summary>
    /// Returns the Size2D from GetContentRealSize as one value; no extra arguments are read.
    /// </summary>
    [MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
    static public int GetContentRealSize(IntPtr l)
    {
        try
        {
            CommonUI.Editor.UI.UEScrollPanEx self = (CommonUI.Editor.UI.UEScrollPanEx)SLua.LuaObject.checkSelf(l);
            CommonUI.Gemo.Size2D o;
            o = self.GetContentRealSize();
            SLua.LuaObject.pushValue(l, o);
            return 1;
        }
        catch(Exception e)
        {
            LuaDLL.luaL_error(l, e.ToString());
            return 0;
        }
    }
    /// <summary>
    /// Pushes the boolean from isAutoScroll, so Lua receives true or false as its single result.
    /// </summary>
    [MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
    static public int isAutoScroll(IntPtr l)
    {
        try
        {
            CommonUI.Editor.UI.UEScrollPanEx self = (CommonUI.Editor.UI.UEScrollPanEx)SLua.LuaObject.checkSelf(l);
            System.Boolean o;
            o = self.isAutoScroll();
            SLua.LuaObject.pushValue(l, o);
            return 1;
        }
        catch(Exception e)
        {
            LuaDLL.luaL_error(l, e.ToString());
            return 0;
        }
    }
    [MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
    static public int set_OnInitialize(IntPtr l)
    {
        try
        {
            CommonUI.Editor.UI.UEScrollPanEx self = (CommonUI.Editor.UI.UEScrollPanEx)SLua.LuaObject.checkSelf(l);
            CommonUI.UI.UIScrollBase.UIEventHandler v;
            // The op from checkDelegate selects the action: 0 replaces the handler, 1 adds v and 2
            // removes it. Any other op leaves OnInitialize unchanged, and the wrapper still
            // returns no values.
            int op = SLua.LuaDelegation.checkDelegate(l, 2, out v);
            if(op==0)self.OnInitialize = v;
            else if(op==1) self.OnInitialize += v;
            else if(op==2) self.OnInitialize -= v;
            return 0;
        }
        catch(Exception e)
        {
            LuaDLL.luaL_error(l, e.ToString());
            return 0;
        }
    }
}
