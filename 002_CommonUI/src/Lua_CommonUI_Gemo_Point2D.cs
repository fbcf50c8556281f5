/*
 * Exposes the 2D point type to Lua. Scripts can construct points, read and write x and y, read
 * Length, call swap and flip on an instance, and measure the distance between two points. reg
 * registers these members and creates the metatable with no parent type. Instance wrappers take
 * the point from slot 1 with checkSelf, while Distance_s reads both points as plain arguments.
 * Each wrapper returns the number of values it pushed, and any exception becomes a Lua error
 * carrying the exception text.
 */
using System;
using LuaInterface;

public class Lua_CommonUI_Gemo_Point2D : SLua.LuaObject
{
    static public void reg(IntPtr l)
    {
        SLua.LuaObject.getTypeTable(l, "CommonUI.Gemo.Point2D");
        SLua.LuaObject.addMember(l, swap);
        SLua.LuaObject.addMember(l, flip);
        SLua.LuaObject.addMember(l, Distance_s);
        // The last true marks x and y as instance members, with both a getter and a setter.
        SLua.LuaObject.addMember(l, "x", get_x, set_x, true);
        SLua.LuaObject.addMember(l, "y", get_y, set_y, true);
        // Length gets a null setter, so Lua can read it but cannot assign to it.
        SLua.LuaObject.addMember(l, "Length", get_Length, null, true);
        SLua.LuaObject.createTypeMetatable(l, constructor, typeof(CommonUI.Gemo.Point2D));
    }

    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    static public int constructor(IntPtr l)
    {
        try
        {
            // Slot 1 is not a user argument, since the floats are read from slots 2 and 3. A count
            // of 1 means Point2D() with no arguments, and 3 means Point2D(3, 4), giving a1 = 3 and
            // a2 = 4. A count of 2 or 4 reaches the "New object failed." error.
            int count = LuaDLL.lua_gettop(l);

            if(count==1)
            {
                CommonUI.Gemo.Point2D o;
                o = new CommonUI.Gemo.Point2D();
                pushValue(l, o);
                return 1;
            }
            else if(count==3)
            {
                System.Single a1;
                checkType(l, 2, out a1);
                System.Single a2;
                checkType(l, 3, out a2);
                CommonUI.Gemo.Point2D o;
                o = new CommonUI.Gemo.Point2D(a1, a2);
                pushValue(l, o);
                return 1;
            }
            else
                LuaDLL.luaL_error(l, "New object failed.");
        }
        catch (Exception e)
        {
            LuaDLL.luaL_error(l, e.ToString());
        }
        // Reached after either error path; nothing is returned to Lua.
        return 0;
    }

    [MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
    static public int swap(IntPtr l)
    {
        try
        {
            // swap and flip take no arguments beyond self and return nothing. Their effect is
            // whatever the C# methods do to the point.
            CommonUI.Gemo.Point2D self = (CommonUI.Gemo.Point2D)checkSelf(l);
            self.swap();
            return 0;
        }
        catch(Exception e)
        {
            LuaDLL.luaL_error(l, e.ToString());
            return 0;
        }
    }
    [MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
    static public int flip(IntPtr l)
    {
        try
        {
            CommonUI.Gemo.Point2D self = (CommonUI.Gemo.Point2D)checkSelf(l);
            self.flip();
            return 0;
        }
        catch(Exception e)
        {
            LuaDLL.luaL_error(l, e.ToString());
            return 0;
        }
    }
    /// <summary>
    /// No self is read here. Both points come from slots 1 and 2, and the single float from
    /// Point2D.Distance is pushed back.
    /// </summary>
    [MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
    static public int Distance_s(IntPtr l)
    {
        try
        {
            CommonUI.Gemo.Point2D a1;
            checkType<CommonUI.Gemo.Point2D>(l, 1, out a1);
            CommonUI.Gemo.Point2D a2;
            checkType<CommonUI.Gemo.Point2D>(l, 2, out a2);
            System.Single o;
            o = CommonUI.Gemo.Point2D.Distance(a1, a2);
            pushValue(l, o);
            return 1;
        }
        catch(Exception e)
        {
            LuaDLL.luaL_error(l, e.ToString());
            return 0;
        }
    }
    [MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
    static public int get_x(IntPtr l)
    {
        try
        {
            CommonUI.Gemo.Point2D self = (CommonUI.Gemo.Point2D)checkSelf(l);
            // The current x is pushed as the one return value.
            pushValue(l, self.x);
            return 1;
        }
        catch(Exception e)
        {
            LuaDLL.luaL_error(l, e.ToString());
            return 0;
        }
    }
    
    [MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
    static public int set_x(IntPtr l)
    {
        try
        {
            // The new value is in slot 2, after the point in slot 1. It is read as a float before
            // being stored in x.
            CommonUI.Gemo.Point2D self = (CommonUI.Gemo.Point2D)checkSelf(l);
            System.Single v;
            checkType(l, 2, out v);
            self.x = v;
            return 0;
        }
        catch(Exception e)
        {
            LuaDLL.luaL_error(l, e.ToString());
            return 0;
        }
    }
    [MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
    static public int get_y(IntPtr l)
    {
        try
        {
            // Returns the point's y as a single value.
            CommonUI.Gemo.Point2D self = (CommonUI.Gemo.Point2D)checkSelf(l);
            pushValue(l, self.y);
            return 1;
        }
        catch(Exception e)
        {
            LuaDLL.luaL_error(l, e.ToString());
            return 0;
        }
    }
    
    [MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
    static public int set_y(IntPtr l)
    {
        try
        {
            // Reads a float from slot 2 and assigns it to y. A non-number value fails the check
            // and becomes a Lua error.
            CommonUI.Gemo.Point2D self = (CommonUI.Gemo.Point2D)checkSelf(l);
            System.Single v;
            checkType(l, 2, out v);
            self.y = v;
            return 0;
        }
        catch(Exception e)
        {
            LuaDLL.luaL_error(l, e.ToString());
            return 0;
        }
    }
    [MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
    static public int get_Length(IntPtr l)
    {
        try
        {
            // Length is read from the C# property each time, not cached, so it reflects the
            // current x and y on every access.
            CommonUI.Gemo.Point2D self = (CommonUI.Gemo.Point2D)checkSelf(l);
            System.Single v;
            v=self.Length;
            pushValue(l, v);
            return 1;
        }
        catch(Exception e)
        {
            LuaDLL.luaL_error(l, e.ToString());
            return 0;
        }
    }
}
