/*
 * Exposes FormationBuffItem to Lua through SLua. Four zero-argument methods return int values
 * computed by the item, and the info and config properties read or replace its two data objects.
 * Each callback returns the count of pushed values and turns exceptions into Lua errors. reg
 * builds the type table with Item as its parent type.
 */
using System;
using com.GardeVan.Protocol;
using LuaInterface;
using SLua;

/// <summary>
/// All members are static callbacks marked for native invocation, and they follow the same stack
/// convention as the other generated bindings.
/// </summary>
public class Lua_FormationBuffItem : LuaObject
{
    [MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
    public static int constructor(IntPtr l)
    {
        try
        {
            FormationBuffItem item = new FormationBuffItem();
            pushValue(l, item);
            return 1;
        }
        catch (Exception e)
        {
            LuaDLL.luaL_error(l, e.ToString());
            return 0;
        }
    }

    [MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
    public static int GetProvideExp(IntPtr l)
    {
        try
        {
            FormationBuffItem self = (FormationBuffItem)checkSelf(l);
            int result = self.GetProvideExp();
            pushValue(l, result);
            return 1;
        }
        catch (Exception e)
        {
            LuaDLL.luaL_error(l, e.ToString());
            return 0;
        }
    }

    [MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
    public static int GetNextLvNeedExp(IntPtr l)
    {
        try
        {
            FormationBuffItem self = (FormationBuffItem)checkSelf(l);
            // The int returned by the C# method is pushed unchanged.
            int result = self.GetNextLvNeedExp();
            pushValue(l, result);
            return 1;
        }
        catch (Exception e)
        {
            LuaDLL.luaL_error(l, e.ToString());
            return 0;
        }
    }

    [MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
    public static int GetNeedMoney(IntPtr l)
    {
        try
        {
            FormationBuffItem self = (FormationBuffItem)checkSelf(l);
            int result = self.GetNeedMoney();
            pushValue(l, result);
            return 1;
        }
        catch (Exception e)
        {
            LuaDLL.luaL_error(l, e.ToString());
            return 0;
        }
    }

    [MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
    public static int GetNextLvNeedMoney(IntPtr l)
    {
        try
        {
            FormationBuffItem self = (FormationBuffItem)checkSelf(l);
            int result = self.GetNextLvNeedMoney();
            pushValue(l, result);
            return 1;
        }
        catch (Exception e)
        {
            LuaDLL.luaL_error(l, e.ToString());
            return 0;
        }
    }

    [MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
    public static int get_info(IntPtr l)
    {
        try
        {
            FormationBuffItem self = (FormationBuffItem)checkSelf(l);
            pushValue(l, self.info);
            return 1;
        }
        catch (Exception e)
        {
            LuaDLL.luaL_error(l, e.ToString());
            return 0;
        }
    }

    [MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
    public static int set_info(IntPtr l)
    {
        try
        {
            FormationBuffItem self = (FormationBuffItem)checkSelf(l);
            // The value at index 2 must convert to the protocol type FormationBuffView, or
            // checkType fails and the catch raises a Lua error.
            FormationBuffView value;
            checkType<FormationBuffView>(l, 2, out value);
            self.info = value;
            return 0;
        }
        catch (Exception e)
        {
            LuaDLL.luaL_error(l, e.ToString());
            return 0;
        }
    }

    [MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
    public static int get_config(IntPtr l)
    {
        try
        {
            FormationBuffItem self = (FormationBuffItem)checkSelf(l);
            // The pushed value is the item's config object.
            pushValue(l, self.config);
            return 1;
        }
        catch (Exception e)
        {
            LuaDLL.luaL_error(l, e.ToString());
            return 0;
        }
    }

    [MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
    public static int set_config(IntPtr l)
    {
        try
        {
            FormationBuffItem self = (FormationBuffItem)checkSelf(l);
            FormationBuffConfig value;
            // The value at index 2 must convert to FormationBuffConfig before it replaces the
            // item's config.
            checkType<FormationBuffConfig>(l, 2, out value);
            self.config = value;
            return 0;
        }
        catch (Exception e)
        {
            LuaDLL.luaL_error(l, e.ToString());
            return 0;
        }
    }

    /// <summary>
    /// The methods are registered first and then the info and config properties.
    /// createTypeMetatable runs last to close the type table.
    /// </summary>
    public static void reg(IntPtr l)
    {
        getTypeTable(l, "FormationBuffItem");
        addMember(l, GetProvideExp);
        addMember(l, GetNextLvNeedExp);
        addMember(l, GetNeedMoney);
        addMember(l, GetNextLvNeedMoney);
        addMember(l, "info", get_info, set_info, true);
        addMember(l, "config", get_config, set_config, true);
        // Item is given as the parent type, and the constructor callback is attached here.
        createTypeMetatable(l, constructor, typeof(FormationBuffItem), typeof(Item));
    }
}
