/*
 * Exposes ItemSession's static calls to Lua, along with a constructor. The wrapped calls are
 * static, so the stack holds no self and arguments start at slot 1. Callback arguments are Lua
 * functions converted into the listed delegate types by checkDelegate, except in useItemForLua,
 * which keeps a raw LuaFunction. None of these wrappers pushes a result.
 */
using System;

public class Lua_ItemSession : SLua.LuaObject
{
    public Lua_ItemSession()
    {
    }

    /// <summary>
    /// Creates an ItemSession with its parameterless constructor and returns it as the only result.
    /// </summary>
    [LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
    static public int constructor(System.IntPtr l)
    {
        try
        {
            ItemSession o;
            o = new ItemSession();
            pushValue(l, o);
            return 1;
        }
        catch (System.Exception e)
        {
            LuaInterface.LuaDLL.luaL_error(l, e.ToString());
            return 0;
        }
    }

    [LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
    static public int sale_s(System.IntPtr l)
    {
        try
        {
            System.String a1;
            // With no self, a call with ("a", 3, f, g) fills a1 = "a", a2 = 3, a3 from f and a4
            // from g.
            checkType(l, 1, out a1);
            System.Int32 a2;
            checkType(l, 2, out a2);
            com.GardeVan.Protocol.Callback_Item_sale a3;
            // Slot 3 becomes the success callback and slot 4 the exception callback, both as
            // delegates.
            SLua.LuaDelegation.checkDelegate(l, 3, out a3);
            Ice.ExceptionCallback a4;
            SLua.LuaDelegation.checkDelegate(l, 4, out a4);
            ItemSession.sale(a1, a2, a3, a4);
            return 0;
        }
        catch (System.Exception e)
        {
            LuaInterface.LuaDLL.luaL_error(l, e.ToString());
            return 0;
        }
    }

    [LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
    static public int useItem_s(System.IntPtr l)
    {
        try
        {
            System.String a1;
            checkType(l, 1, out a1);
            System.Int32 a2;
            checkType(l, 2, out a2);
            System.String a3;
            // The string in slot 3 comes before the callback, which moves the callback to slot 4.
            checkType(l, 3, out a3);
            com.GardeVan.Protocol.Callback_Item_useItem a4;
            SLua.LuaDelegation.checkDelegate(l, 4, out a4);
            ItemSession.useItem(a1, a2, a3, a4);
            return 0;
        }
        catch (System.Exception e)
        {
            LuaInterface.LuaDLL.luaL_error(l, e.ToString());
            return 0;
        }
    }

    [LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
    static public int useItemForLua_s(System.IntPtr l)
    {
        try
        {
            System.String a1;
            checkType(l, 1, out a1);
            System.Int32 a2;
            checkType(l, 2, out a2);
            System.String a3;
            checkType(l, 3, out a3);
            SLua.LuaFunction a4;
            // Slot 4 stays a LuaFunction instead of becoming a delegate, so ItemSession receives
            // the Lua function itself.
            checkType(l, 4, out a4);
            ItemSession.useItemForLua(a1, a2, a3, a4);
            return 0;
        }
        catch (System.Exception e)
        {
            LuaInterface.LuaDLL.luaL_error(l, e.ToString());
            return 0;
        }
    }

    [LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
    static public int useChestItem_s(System.IntPtr l)
    {
        try
        {
            System.String a1;
            checkType(l, 1, out a1);
            System.Int32 a2;
            checkType(l, 2, out a2);
            com.GardeVan.Protocol.Callback_Item_useChestItem a3;
            // useChestItem takes only a success callback, in slot 3; no exception callback is
            // read.
            SLua.LuaDelegation.checkDelegate(l, 3, out a3);
            ItemSession.useChestItem(a1, a2, a3);
            return 0;
        }
        catch (System.Exception e)
        {
            LuaInterface.LuaDLL.luaL_error(l, e.ToString());
            return 0;
        }
    }

    /// <summary>
    /// Registers the four static wrappers on the ItemSession type table, then completes the type
    /// with constructor. As in any SLua type, the member additions must come between getTypeTable
    /// and createTypeMetatable.
    /// </summary>
    static public void reg(System.IntPtr l)
    {
        getTypeTable(l, "ItemSession");
        addMember(l, sale_s);
        addMember(l, useItem_s);
        addMember(l, useItemForLua_s);
        addMember(l, useChestItem_s);
        createTypeMetatable(l, constructor, typeof(ItemSession));
    }
}
