/*
 * Exposes ItemData to Lua scripts. Each static wrapper reads its arguments from the Lua stack,
 * calls the matching ItemData member, and pushes any result back. Stack slot 1 holds the ItemData
 * instance (read by checkSelf), so the real arguments start at slot 2. Each wrapper catches .NET
 * exceptions and turns them into Lua errors that carry the exception text. reg has to run on a Lua
 * state before Lua can reach any of these functions, because it builds the ItemData type table,
 * attaches the members and installs the constructor.
 */
using System;
using System.Collections.Generic;

public class Lua_ItemData : SLua.LuaObject
{
    public Lua_ItemData()
    {
    }

    /// <summary>
    /// Runs when Lua constructs an ItemData. It builds a new instance with the parameterless
    /// constructor and returns it as the only result; any arguments on the stack are ignored.
    /// </summary>
    [LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
    static public int constructor(System.IntPtr l)
    {
        try
        {
            ItemData o;
            o = new ItemData();
            pushValue(l, o);
            // The return value is the number of results left on the Lua stack for the caller,
            // which is one here.
            return 1;
        }
        catch (System.Exception e)
        {
            // luaL_error raises a Lua error whose message is the full exception text, stack trace
            // included, so the failure reaches the Lua caller as a script error. The return after
            // it only satisfies the int signature.
            LuaInterface.LuaDLL.luaL_error(l, e.ToString());
            return 0;
        }
    }

    [LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
    static public int GetItemByTemplateId(System.IntPtr l)
    {
        try
        {
            // A colon call such as data:GetItemByTemplateId(id) puts data in slot 1 and id in slot
            // 2.
            ItemData self = (ItemData)checkSelf(l);
            System.String a1;
            // Slot 2 is read as a string and passed unchanged to the lookup.
            checkType(l, 2, out a1);
            PropsItemData _thret = self.GetItemByTemplateId(a1);
            pushValue(l, _thret);
            return 1;
        }
        catch (System.Exception e)
        {
            LuaInterface.LuaDLL.luaL_error(l, e.ToString());
            return 0;
        }
    }

    [LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
    static public int GetItemNum(System.IntPtr l)
    {
        try
        {
            ItemData self = (ItemData)checkSelf(l);
            System.String a1;
            checkType(l, 2, out a1);
            // The Int32 count is pushed as a single Lua number.
            System.Int32 _thret = self.GetItemNum(a1);
            pushValue(l, _thret);
            return 1;
        }
        catch (System.Exception e)
        {
            LuaInterface.LuaDLL.luaL_error(l, e.ToString());
            return 0;
        }
    }

    [LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
    static public int GetItemById(System.IntPtr l)
    {
        try
        {
            ItemData self = (ItemData)checkSelf(l);
            System.String a1;
            checkType(l, 2, out a1);
            PropsItemData _thret = self.GetItemById(a1);
            pushValue(l, _thret);
            return 1;
        }
        catch (System.Exception e)
        {
            LuaInterface.LuaDLL.luaL_error(l, e.ToString());
            return 0;
        }
    }

    [LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
    static public int UpdateItemNum(System.IntPtr l)
    {
        try
        {
            ItemData self = (ItemData)checkSelf(l);
            System.String a1;
            checkType(l, 2, out a1);
            System.Int32 a2;
            // The two arguments after self are read in order. For example, data:UpdateItemNum("x",
            // 5) gives a1 = "x" and a2 = 5.
            checkType(l, 3, out a2);
            self.UpdateItemNum(a1, a2);
            // Returning 0 means the Lua call yields no values.
            return 0;
        }
        catch (System.Exception e)
        {
            LuaInterface.LuaDLL.luaL_error(l, e.ToString());
            return 0;
        }
    }

    [LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
    static public int GetItemByType(System.IntPtr l)
    {
        try
        {
            ItemData self = (ItemData)checkSelf(l);
            PropsType a1;
            // Slot 2 is read as a PropsType enum value rather than a string.
            checkEnum(l, 2, out a1);
            // The whole list is pushed as one result.
            System.Collections.Generic.List<PropsItemData> _thret = self.GetItemByType(a1);
            pushValue(l, _thret);
            return 1;
        }
        catch (System.Exception e)
        {
            LuaInterface.LuaDLL.luaL_error(l, e.ToString());
            return 0;
        }
    }

    [LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
    static public int GetItemByPropValue(System.IntPtr l)
    {
        try
        {
            ItemData self = (ItemData)checkSelf(l);
            System.String a1;
            checkType(l, 2, out a1);
            System.Collections.Generic.List<PropsItemData> _thret = self.GetItemByPropValue(a1);
            pushValue(l, _thret);
            return 1;
        }
        catch (System.Exception e)
        {
            LuaInterface.LuaDLL.luaL_error(l, e.ToString());
            return 0;
        }
    }

    [LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
    static public int GetItemByPropery(System.IntPtr l)
    {
        try
        {
            ItemData self = (ItemData)checkSelf(l);
            System.String a1;
            checkType(l, 2, out a1);
            System.Collections.Generic.List<PropsItemData> _thret = self.GetItemByPropery(a1);
            pushValue(l, _thret);
            return 1;
        }
        catch (System.Exception e)
        {
            LuaInterface.LuaDLL.luaL_error(l, e.ToString());
            return 0;
        }
    }

    [LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
    static public int IsComposable(System.IntPtr l)
    {
        try
        {
            ItemData self = (ItemData)checkSelf(l);
            System.String a1;
            checkType(l, 2, out a1);
            System.Int32 a2;
            // IsComposable takes three arguments after self: a string and two Int32 values, read
            // from slots 2, 3 and 4 in that order.
            checkType(l, 3, out a2);
            System.Int32 a3;
            checkType(l, 4, out a3);
            System.Boolean _thret = self.IsComposable(a1, a2, a3);
            pushValue(l, _thret);
            return 1;
        }
        catch (System.Exception e)
        {
            LuaInterface.LuaDLL.luaL_error(l, e.ToString());
            return 0;
        }
    }

    [LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
    static public int GetItemNumByPropValue(System.IntPtr l)
    {
        try
        {
            ItemData self = (ItemData)checkSelf(l);
            System.String a1;
            checkType(l, 2, out a1);
            System.Int32 _thret = self.GetItemNumByPropValue(a1);
            pushValue(l, _thret);
            return 1;
        }
        catch (System.Exception e)
        {
            LuaInterface.LuaDLL.luaL_error(l, e.ToString());
            return 0;
        }
    }

    [LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
    static public int ItemChange(System.IntPtr l)
    {
        try
        {
            ItemData self = (ItemData)checkSelf(l);
            com.GardeVan.Protocol.ItemView a1;
            // Slot 2 must hold an ItemView object that already lives on the Lua side; it is handed
            // straight to ItemChange.
            checkType(l, 2, out a1);
            self.ItemChange(a1);
            return 0;
        }
        catch (System.Exception e)
        {
            LuaInterface.LuaDLL.luaL_error(l, e.ToString());
            return 0;
        }
    }

    [LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
    static public int soulItemRefreash(System.IntPtr l)
    {
        try
        {
            ItemData self = (ItemData)checkSelf(l);
            com.GardeVan.Protocol.ItemView a1;
            checkType(l, 2, out a1);
            // Same shape as ItemChange: one ItemView argument and no return value.
            self.soulItemRefreash(a1);
            return 0;
        }
        catch (System.Exception e)
        {
            LuaInterface.LuaDLL.luaL_error(l, e.ToString());
            return 0;
        }
    }

    [LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
    static public int LoadConfig(System.IntPtr l)
    {
        try
        {
            ItemData self = (ItemData)checkSelf(l);
            // LoadConfig uses nothing on the stack beyond self.
            self.LoadConfig();
            return 0;
        }
        catch (System.Exception e)
        {
            LuaInterface.LuaDLL.luaL_error(l, e.ToString());
            return 0;
        }
    }

    [LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
    static public int HasCanOpenChest(System.IntPtr l)
    {
        try
        {
            // The stack size counts self. So data:HasCanOpenChest() gives argc 1 and calls the
            // parameterless overload, and data:HasCanOpenChest(item) gives argc 2 and calls the
            // PropsItemData overload.
            int argc = LuaInterface.LuaDLL.lua_gettop(l);

            if (argc == 1)
            {

                ItemData self = (ItemData)checkSelf(l);
                System.Boolean _thret = self.HasCanOpenChest();
                pushValue(l, _thret);
                return 1;
            }
            else if (argc == 2)
            {
                ItemData self = (ItemData)checkSelf(l);
                PropsItemData a1;
                checkType(l, 2, out a1);
                System.Boolean _thret = self.HasCanOpenChest(a1);
                pushValue(l, _thret);
                return 1;
            }
            // Any other count, such as 0 or 3, matches neither overload and raises this Lua error.
            LuaInterface.LuaDLL.luaL_error(l, "No matched override function to call");
            return 0;

        }
        catch (System.Exception e)
        {
            LuaInterface.LuaDLL.luaL_error(l, e.ToString());
            return 0;
        }
    }

    [LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
    static public int get_items(System.IntPtr l)
    {
        try
        {
            ItemData self = (ItemData)checkSelf(l);
            // The items list is pushed as a single value under the property name items.
            pushValue(l, self.items);
            return 1;
        }
        catch (System.Exception e)
        {
            LuaInterface.LuaDLL.luaL_error(l, e.ToString());
            return 0;
        }
    }

    [LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
    static public int set_items(System.IntPtr l)
    {
        try
        {
            ItemData self = (ItemData)checkSelf(l);
            System.Collections.Generic.List<PropsItemData> v;
            // An assignment such as data.items = list replaces the whole list with the value read
            // from slot 2.
            checkType(l, 2, out v);
            self.items = v;
            return 0;
        }
        catch (System.Exception e)
        {
            LuaInterface.LuaDLL.luaL_error(l, e.ToString());
            return 0;
        }
    }


    [LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
    static public int get_souls(System.IntPtr l)
    {
        try
        {
            ItemData self = (ItemData)checkSelf(l);
            pushValue(l, self.souls);
            return 1;
        }
        catch (System.Exception e)
        {
            LuaInterface.LuaDLL.luaL_error(l, e.ToString());
            return 0;
        }
    }

    [LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
    static public int set_souls(System.IntPtr l)
    {
        try
        {
            ItemData self = (ItemData)checkSelf(l);
            // The souls value is read as a Dictionary keyed by Int32 and replaces the existing
            // one.
            System.Collections.Generic.Dictionary<System.Int32, PropsItemData> v;
            checkType(l, 2, out v);
            self.souls = v;
            return 0;
        }
        catch (System.Exception e)
        {
            LuaInterface.LuaDLL.luaL_error(l, e.ToString());
            return 0;
        }
    }


    /// <summary>
    /// reg passes null as the getter for itemChanged. Lua can therefore assign, add or remove
    /// handlers on it, but cannot read the current delegate.
    /// </summary>
    [LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
    static public int set_itemChanged(System.IntPtr l)
    {
        try
        {
            ItemData self = (ItemData)checkSelf(l);
            ItemData.DelegateItemChanged v;
            // checkDelegate also reports how Lua changed the handler. 0 replaces the delegate, 1
            // adds v to it and 2 removes v from it; any other value leaves itemChanged as it was.
            int op = SLua.LuaDelegation.checkDelegate(l, 2, out v);
            if (op == 0) self.itemChanged = v;
            else if (op == 1) self.itemChanged += v;
            else if (op == 2) self.itemChanged -= v;
            return 0;
        }
        catch (System.Exception e)
        {
            LuaInterface.LuaDLL.luaL_error(l, e.ToString());
            return 0;
        }
    }

    [LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
    static public int get_LuaOnItemChange(System.IntPtr l)
    {
        try
        {
            ItemData self = (ItemData)checkSelf(l);
            pushValue(l, self.LuaOnItemChange);
            return 1;
        }
        catch (System.Exception e)
        {
            LuaInterface.LuaDLL.luaL_error(l, e.ToString());
            return 0;
        }
    }

    [LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
    static public int set_LuaOnItemChange(System.IntPtr l)
    {
        try
        {
            ItemData self = (ItemData)checkSelf(l);
            LuaEvent v;
            // Slot 2 is read as a LuaEvent and replaces the current one; there is no add or remove
            // form as there is for itemChanged.
            checkType(l, 2, out v);
            self.LuaOnItemChange = v;
            return 0;
        }
        catch (System.Exception e)
        {
            LuaInterface.LuaDLL.luaL_error(l, e.ToString());
            return 0;
        }
    }

    [LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
    static public int get_LuaOnItemChangeChange(System.IntPtr l)
    {
        try
        {
            ItemData self = (ItemData)checkSelf(l);
            pushValue(l, self.LuaOnItemChangeChange);
            return 1;
        }
        catch (System.Exception e)
        {
            LuaInterface.LuaDLL.luaL_error(l, e.ToString());
            return 0;
        }
    }

    [LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
    static public int set_LuaOnItemChangeChange(System.IntPtr l)
    {
        try
        {
            ItemData self = (ItemData)checkSelf(l);
            LuaEvent v;
            checkType(l, 2, out v);
            // Same as LuaOnItemChange: the LuaEvent read from slot 2 replaces the current value.
            self.LuaOnItemChangeChange = v;
            return 0;
        }
        catch (System.Exception e)
        {
            LuaInterface.LuaDLL.luaL_error(l, e.ToString());
            return 0;
        }
    }

    /// <summary>
    /// Binds every wrapper above into the Lua state. getTypeTable opens the ItemData table, the
    /// addMember calls attach to it, and createTypeMetatable completes the type with constructor as
    /// the creation function, so the order of these calls matters.
    /// </summary>
    static public void reg(System.IntPtr l)
    {
        getTypeTable(l, "ItemData");
        // Methods are registered by delegate alone, and Lua sees them under their method names.
        addMember(l, GetItemByTemplateId);
        addMember(l, GetItemNum);
        addMember(l, GetItemById);
        addMember(l, UpdateItemNum);
        addMember(l, GetItemByType);
        addMember(l, GetItemByPropValue);
        addMember(l, GetItemByPropery);
        addMember(l, IsComposable);
        addMember(l, GetItemNumByPropValue);
        addMember(l, ItemChange);
        addMember(l, soulItemRefreash);
        addMember(l, LoadConfig);
        addMember(l, HasCanOpenChest);
        // Properties are registered by name with a getter and setter pair.
        addMember(l, "items", get_items, set_items, true);
        addMember(l, "souls", get_souls, set_souls, true);
        // The null getter is what makes itemChanged write-only from Lua.
        addMember(l, "itemChanged", null, set_itemChanged, true);
        addMember(l, "LuaOnItemChange", get_LuaOnItemChange, set_LuaOnItemChange, true);
        addMember(l, "LuaOnItemChangeChange", get_LuaOnItemChangeChange, set_LuaOnItemChangeChange, true);
        createTypeMetatable(l, constructor, typeof(ItemData));
    }
}
