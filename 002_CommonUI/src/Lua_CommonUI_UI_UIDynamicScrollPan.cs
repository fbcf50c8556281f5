/// <summary>
/// Exposes CommonUI.UI.UIDynamicScrollPan to Lua through SLua. Each static wrapper reads the target
/// object from Lua stack slot 1 and any arguments from slot 2 onward, forwards the call or property
/// access to the C# object, and returns how many values it pushed back. Any exception is caught and
/// reported to Lua as an error carrying the exception text, with zero results. reg builds the type
/// table, binds these wrappers by name and links the metatable to UIScrollBase so other members
/// resolve there.
/// </summary>
public class Lua_CommonUI_UI_UIDynamicScrollPan : SLua.LuaObject
{
    /// <summary>
    /// Instances carry no state; every binding method is static and receives the Lua state pointer
    /// as its only parameter.
    /// </summary>
    public Lua_CommonUI_UI_UIDynamicScrollPan()
    {
    }

    /// <summary>
    /// Lua-side constructor: reads no arguments, creates a new scroll pan with its parameterless
    /// constructor and leaves it on the stack as the single return value.
    /// </summary>
    [LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
    public static int constructor(System.IntPtr l)
    {
        // result is the count of values left on the Lua stack for the caller: 1 on success here, 0
        // after an error.
        int result;

        try
        {
            CommonUI.UI.UIDynamicScrollPan self = new CommonUI.UI.UIDynamicScrollPan();
            SLua.LuaObject.pushValue(l, self);
            result = 1;
        }
        catch (System.Exception ex)
        {
            // The failure is reported to the Lua caller with the exception's ToString text, which
            // includes its type, message and stack trace.
            LuaInterface.LuaDLL.luaL_error(l, ex.ToString());
            result = 0;
        }

        return result;
    }

    [LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
    public static int AddChild(System.IntPtr l)
    {
        int result;

        try
        {
            // Slot 1 must hold a UIDynamicScrollPan or a subclass; otherwise the cast throws and
            // the catch below reports it.
            CommonUI.UI.UIDynamicScrollPan self = (CommonUI.UI.UIDynamicScrollPan)SLua.LuaObject.checkSelf(l);
            CommonUI.Node.DisplayNode child = default(CommonUI.Node.DisplayNode);
            // Slot 2 supplies the child node. The call below goes through the DisplayNode cast, so
            // it binds to the DisplayNode member: an override in the scroll pan still runs, but a
            // method that only hides it with new would be skipped.
            SLua.LuaObject.checkType<CommonUI.Node.DisplayNode>(l, 2, out child);
            ((CommonUI.Node.DisplayNode)self).AddChild(child);
            result = 0;
        }
        catch (System.Exception ex)
        {
            LuaInterface.LuaDLL.luaL_error(l, ex.ToString());
            result = 0;
        }

        return result;
    }

    [LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
    public static int ClearRecord(System.IntPtr l)
    {
        int result;

        try
        {
            // ClearRecord takes no Lua arguments beyond self and returns nothing to Lua.
            CommonUI.UI.UIDynamicScrollPan self = (CommonUI.UI.UIDynamicScrollPan)SLua.LuaObject.checkSelf(l);
            self.ClearRecord();
            result = 0;
        }
        catch (System.Exception ex)
        {
            LuaInterface.LuaDLL.luaL_error(l, ex.ToString());
            result = 0;
        }

        return result;
    }

    [LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
    public static int SetDirection(System.IntPtr l)
    {
        int result;

        try
        {
            CommonUI.UI.UIDynamicScrollPan self = (CommonUI.UI.UIDynamicScrollPan)SLua.LuaObject.checkSelf(l);
            CommonUI.UI.UIDynamicScrollPan_Direction direction = default(CommonUI.UI.UIDynamicScrollPan_Direction);
            // The direction arrives as a Lua number, and checkEnum reads it into
            // UIDynamicScrollPan_Direction.
            SLua.LuaObject.checkEnum<CommonUI.UI.UIDynamicScrollPan_Direction>(l, 2, out direction);
            self.SetDirection(direction);
            result = 0;
        }
        catch (System.Exception ex)
        {
            LuaInterface.LuaDLL.luaL_error(l, ex.ToString());
            result = 0;
        }

        return result;
    }

    [LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
    public static int Dispose(System.IntPtr l)
    {
        int result;

        try
        {
            // Dispose is invoked through the DisplayNode cast, with the same binding rule as
            // AddChild.
            CommonUI.UI.UIDynamicScrollPan self = (CommonUI.UI.UIDynamicScrollPan)SLua.LuaObject.checkSelf(l);
            ((CommonUI.Node.DisplayNode)self).Dispose();
            result = 0;
        }
        catch (System.Exception ex)
        {
            LuaInterface.LuaDLL.luaL_error(l, ex.ToString());
            result = 0;
        }

        return result;
    }

    [LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
    public static int GetRecordList(System.IntPtr l)
    {
        int result;

        try
        {
            CommonUI.UI.UIDynamicScrollPan self = (CommonUI.UI.UIDynamicScrollPan)SLua.LuaObject.checkSelf(l);
            // The list returned by GetRecordList is pushed as the single return value.
            System.Collections.Generic.List<CommonUI.Node.DisplayNode> records = self.GetRecordList();
            SLua.LuaObject.pushValue(l, records);
            result = 1;
        }
        catch (System.Exception ex)
        {
            LuaInterface.LuaDLL.luaL_error(l, ex.ToString());
            result = 0;
        }

        return result;
    }

    [LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
    public static int get_IsAutoScroll(System.IntPtr l)
    {
        int result;

        try
        {
            CommonUI.UI.UIDynamicScrollPan self = (CommonUI.UI.UIDynamicScrollPan)SLua.LuaObject.checkSelf(l);
            // Property getters push one value and return 1; the setters read the new value from
            // slot 2, since slot 1 holds the object, and return 0.
            SLua.LuaObject.pushValue(l, self.IsAutoScroll);
            result = 1;
        }
        catch (System.Exception ex)
        {
            LuaInterface.LuaDLL.luaL_error(l, ex.ToString());
            result = 0;
        }

        return result;
    }

    [LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
    public static int set_IsAutoScroll(System.IntPtr l)
    {
        int result;

        try
        {
            CommonUI.UI.UIDynamicScrollPan self = (CommonUI.UI.UIDynamicScrollPan)SLua.LuaObject.checkSelf(l);
            bool v;
            // checkType reads slot 2 as a Lua boolean into v.
            SLua.LuaObject.checkType(l, 2, out v);
            self.IsAutoScroll = v;
            result = 0;
        }
        catch (System.Exception ex)
        {
            LuaInterface.LuaDLL.luaL_error(l, ex.ToString());
            result = 0;
        }

        return result;
    }

    [LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
    public static int get_CacheRecordNum(System.IntPtr l)
    {
        int result;

        try
        {
            CommonUI.UI.UIDynamicScrollPan self = (CommonUI.UI.UIDynamicScrollPan)SLua.LuaObject.checkSelf(l);
            SLua.LuaObject.pushValue(l, self.CacheRecordNum);
            result = 1;
        }
        catch (System.Exception ex)
        {
            LuaInterface.LuaDLL.luaL_error(l, ex.ToString());
            result = 0;
        }

        return result;
    }

    [LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
    public static int set_CacheRecordNum(System.IntPtr l)
    {
        int result;

        try
        {
            CommonUI.UI.UIDynamicScrollPan self = (CommonUI.UI.UIDynamicScrollPan)SLua.LuaObject.checkSelf(l);
            int v;
            // The Lua number in slot 2 is read as an int before it is assigned to CacheRecordNum.
            SLua.LuaObject.checkType(l, 2, out v);
            self.CacheRecordNum = v;
            result = 0;
        }
        catch (System.Exception ex)
        {
            LuaInterface.LuaDLL.luaL_error(l, ex.ToString());
            result = 0;
        }

        return result;
    }

    [LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
    public static int get_Gap(System.IntPtr l)
    {
        int result;

        try
        {
            CommonUI.UI.UIDynamicScrollPan self = (CommonUI.UI.UIDynamicScrollPan)SLua.LuaObject.checkSelf(l);
            SLua.LuaObject.pushValue(l, self.Gap);
            result = 1;
        }
        catch (System.Exception ex)
        {
            LuaInterface.LuaDLL.luaL_error(l, ex.ToString());
            result = 0;
        }

        return result;
    }

    [LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
    public static int set_Gap(System.IntPtr l)
    {
        int result;

        try
        {
            CommonUI.UI.UIDynamicScrollPan self = (CommonUI.UI.UIDynamicScrollPan)SLua.LuaObject.checkSelf(l);
            float f;
            // Gap is read from slot 2 as a float.
            SLua.LuaObject.checkType(l, 2, out f);
            self.Gap = f;
            result = 0;
        }
        catch (System.Exception ex)
        {
            LuaInterface.LuaDLL.luaL_error(l, ex.ToString());
            result = 0;
        }

        return result;
    }

    public static void reg(System.IntPtr l)
    {
        // getTypeTable opens the table named after the full C# type name; every addMember call
        // below adds to that table, so this call must come first.
        SLua.LuaObject.getTypeTable(l, "CommonUI.UI.UIDynamicScrollPan");
        SLua.LuaObject.addMember(l, AddChild);
        SLua.LuaObject.addMember(l, ClearRecord);
        SLua.LuaObject.addMember(l, SetDirection);
        SLua.LuaObject.addMember(l, Dispose);
        SLua.LuaObject.addMember(l, GetRecordList);
        // Properties are registered as getter and setter pairs, and the trailing true marks them
        // as instance members read from an object rather than from the type.
        SLua.LuaObject.addMember(l, "IsAutoScroll", get_IsAutoScroll, set_IsAutoScroll, true);
        SLua.LuaObject.addMember(l, "CacheRecordNum", get_CacheRecordNum, set_CacheRecordNum, true);
        SLua.LuaObject.addMember(l, "Gap", get_Gap, set_Gap, true);
        // createTypeMetatable finishes the table, attaching the constructor and naming
        // UIScrollBase as the parent so inherited members are found through that type's binding;
        // it must run last.
        SLua.LuaObject.createTypeMetatable(l, constructor, typeof(CommonUI.UI.UIDynamicScrollPan), typeof(CommonUI.UI.UIScrollBase));
    }
}
