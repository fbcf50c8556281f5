/*
 * Exposes FormationBreakConfig to Lua through SLua. Each callback reads its arguments from the Lua
 * stack, calls the matching C# member and pushes any result. Its return value is the number of
 * values pushed. Exceptions are caught and reported to Lua through luaL_error, with 0 returned.
 * Instance callbacks take self from stack index 1 and arguments from index 2. The _s callbacks are
 * static and start reading at index 1. reg registers everything on the type table and then builds
 * the metatable.
 */
using System;
using System.Collections.Generic;
using LuaInterface;
using SLua;

/// <summary>
/// Every member is static; the MonoPInvokeCallback attribute lets each callback be handed to native
/// Lua as a function pointer under ahead-of-time compilation.
/// </summary>
public class Lua_FormationBreakConfig : LuaObject
{
    [MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
    public static int constructor(IntPtr l)
    {
        try
        {
            FormationBreakConfig config = new FormationBreakConfig();
            pushValue(l, config);
            return 1;
        }
        catch (Exception e)
        {
            // The exception text becomes the Lua error message. Returning 0 means no values were
            // pushed.
            LuaDLL.luaL_error(l, e.ToString());
            return 0;
        }
    }

    [MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
    public static int InitInstance(IntPtr l)
    {
        try
        {
            FormationBreakConfig self = (FormationBreakConfig)checkSelf(l);
            self.InitInstance();
            return 0;
        }
        catch (Exception e)
        {
            LuaDLL.luaL_error(l, e.ToString());
            return 0;
        }
    }

    [MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
    public static int GetData(IntPtr l)
    {
        try
        {
            // The overload is chosen purely by stack size, and self counts as one value. A size of
            // 2 means self plus a PairsKey, and 3 means self plus two ints.
            int argc = LuaDLL.lua_gettop(l);
            if (argc == 2)
            {
                FormationBreakConfig self = (FormationBreakConfig)checkSelf(l);
                PairsKey key;
                // The generic form converts the value at index 2 to a PairsKey.
                checkType<PairsKey>(l, 2, out key);
                FormationBreakConfig result = self.GetData(key);
                // When the key does not match, GetData returns null and that null is pushed as the
                // single result.
                pushValue(l, result);
                return 1;
            }
            if (argc == 3)
            {
                FormationBreakConfig self = (FormationBreakConfig)checkSelf(l);
                int id1;
                checkType(l, 2, out id1);
                int id2;
                checkType(l, 3, out id2);
                FormationBreakConfig result = self.GetData(id1, id2);
                pushValue(l, result);
                return 1;
            }
            // Any other argument count raises a Lua error instead of calling either overload.
            LuaDLL.luaL_error(l, "No matched override function to call");
            return 0;
        }
        catch (Exception e)
        {
            LuaDLL.luaL_error(l, e.ToString());
            return 0;
        }
    }

    [MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
    public static int Parse(IntPtr l)
    {
        try
        {
            FormationBreakConfig self = (FormationBreakConfig)checkSelf(l);
            SortedDictionary<int, XSanguoUnitDimic> dicts;
            // If the converted dictionary is null, Parse returns without touching any field.
            checkType<SortedDictionary<int, XSanguoUnitDimic>>(l, 2, out dicts);
            // Parse fills the fields of this same object, so Lua reads the new values through the
            // property getters afterwards.
            self.Parse(dicts);
            return 0;
        }
        catch (Exception e)
        {
            LuaDLL.luaL_error(l, e.ToString());
            return 0;
        }
    }

    [MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
    public static int GetBreakData_s(IntPtr l)
    {
        try
        {
            int brokelv;
            // There is no self, so the level is the first stack value.
            checkType(l, 1, out brokelv);
            // The list can be empty, and a level with no rows falls back to the highest lower
            // level. pushValue hands the whole list to Lua as one value.
            List<FormationBreakConfig> result = FormationBreakConfig.GetBreakData(brokelv);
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
    public static int GetDataStatic_s(IntPtr l)
    {
        try
        {
            int id1;
            // The two keys are read in the order level, then direction.
            checkType(l, 1, out id1);
            int id2;
            checkType(l, 2, out id2);
            // When no row matches, the result is null.
            FormationBreakConfig result = FormationBreakConfig.GetDataStatic(id1, id2);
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
    public static int get_BrokeLv(IntPtr l)
    {
        try
        {
            FormationBreakConfig self = (FormationBreakConfig)checkSelf(l);
            pushValue(l, self.BrokeLv);
            return 1;
        }
        catch (Exception e)
        {
            LuaDLL.luaL_error(l, e.ToString());
            return 0;
        }
    }

    [MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
    public static int set_BrokeLv(IntPtr l)
    {
        try
        {
            FormationBreakConfig self = (FormationBreakConfig)checkSelf(l);
            int value;
            checkType(l, 2, out value);
            self.BrokeLv = value;
            return 0;
        }
        catch (Exception e)
        {
            LuaDLL.luaL_error(l, e.ToString());
            return 0;
        }
    }

    [MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
    public static int get_Direction(IntPtr l)
    {
        try
        {
            FormationBreakConfig self = (FormationBreakConfig)checkSelf(l);
            pushValue(l, self.Direction);
            return 1;
        }
        catch (Exception e)
        {
            LuaDLL.luaL_error(l, e.ToString());
            return 0;
        }
    }

    [MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
    public static int set_Direction(IntPtr l)
    {
        try
        {
            FormationBreakConfig self = (FormationBreakConfig)checkSelf(l);
            int value;
            checkType(l, 2, out value);
            // Any int is accepted here; nothing limits Direction to the values listed beside the
            // field.
            self.Direction = value;
            return 0;
        }
        catch (Exception e)
        {
            LuaDLL.luaL_error(l, e.ToString());
            return 0;
        }
    }

    [MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
    public static int get_PositionNum(IntPtr l)
    {
        try
        {
            FormationBreakConfig self = (FormationBreakConfig)checkSelf(l);
            pushValue(l, self.PositionNum);
            return 1;
        }
        catch (Exception e)
        {
            LuaDLL.luaL_error(l, e.ToString());
            return 0;
        }
    }

    [MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
    public static int set_PositionNum(IntPtr l)
    {
        try
        {
            FormationBreakConfig self = (FormationBreakConfig)checkSelf(l);
            int value;
            checkType(l, 2, out value);
            self.PositionNum = value;
            return 0;
        }
        catch (Exception e)
        {
            LuaDLL.luaL_error(l, e.ToString());
            return 0;
        }
    }

    [MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
    public static int get_Name(IntPtr l)
    {
        try
        {
            FormationBreakConfig self = (FormationBreakConfig)checkSelf(l);
            // The string is pushed as stored, and it is null until Parse or set_Name assigns it.
            pushValue(l, self.Name);
            return 1;
        }
        catch (Exception e)
        {
            LuaDLL.luaL_error(l, e.ToString());
            return 0;
        }
    }

    [MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
    public static int set_Name(IntPtr l)
    {
        try
        {
            FormationBreakConfig self = (FormationBreakConfig)checkSelf(l);
            string value;
            checkType(l, 2, out value);
            self.Name = value;
            return 0;
        }
        catch (Exception e)
        {
            LuaDLL.luaL_error(l, e.ToString());
            return 0;
        }
    }

    [MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
    public static int get_Discription(IntPtr l)
    {
        try
        {
            FormationBreakConfig self = (FormationBreakConfig)checkSelf(l);
            pushValue(l, self.Discription);
            return 1;
        }
        catch (Exception e)
        {
            LuaDLL.luaL_error(l, e.ToString());
            return 0;
        }
    }

    [MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
    public static int set_Discription(IntPtr l)
    {
        try
        {
            FormationBreakConfig self = (FormationBreakConfig)checkSelf(l);
            string value;
            checkType(l, 2, out value);
            self.Discription = value;
            return 0;
        }
        catch (Exception e)
        {
            LuaDLL.luaL_error(l, e.ToString());
            return 0;
        }
    }

    [MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
    public static int get_NeedItem(IntPtr l)
    {
        try
        {
            FormationBreakConfig self = (FormationBreakConfig)checkSelf(l);
            // Lua receives the raw delimited string, and splitting it into item ids and counts is
            // left to the caller.
            pushValue(l, self.NeedItem);
            return 1;
        }
        catch (Exception e)
        {
            LuaDLL.luaL_error(l, e.ToString());
            return 0;
        }
    }

    [MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
    public static int set_NeedItem(IntPtr l)
    {
        try
        {
            FormationBreakConfig self = (FormationBreakConfig)checkSelf(l);
            string value;
            checkType(l, 2, out value);
            self.NeedItem = value;
            return 0;
        }
        catch (Exception e)
        {
            LuaDLL.luaL_error(l, e.ToString());
            return 0;
        }
    }

    [MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
    public static int get_Gold(IntPtr l)
    {
        try
        {
            FormationBreakConfig self = (FormationBreakConfig)checkSelf(l);
            pushValue(l, self.Gold);
            return 1;
        }
        catch (Exception e)
        {
            LuaDLL.luaL_error(l, e.ToString());
            return 0;
        }
    }

    [MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
    public static int set_Gold(IntPtr l)
    {
        try
        {
            FormationBreakConfig self = (FormationBreakConfig)checkSelf(l);
            int value;
            checkType(l, 2, out value);
            // The Lua number is converted to int by checkType before it is assigned.
            self.Gold = value;
            return 0;
        }
        catch (Exception e)
        {
            LuaDLL.luaL_error(l, e.ToString());
            return 0;
        }
    }

    [MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
    public static int get_Relief1(IntPtr l)
    {
        try
        {
            FormationBreakConfig self = (FormationBreakConfig)checkSelf(l);
            pushValue(l, self.Relief1);
            return 1;
        }
        catch (Exception e)
        {
            LuaDLL.luaL_error(l, e.ToString());
            return 0;
        }
    }

    [MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
    public static int set_Relief1(IntPtr l)
    {
        try
        {
            FormationBreakConfig self = (FormationBreakConfig)checkSelf(l);
            string value;
            checkType(l, 2, out value);
            self.Relief1 = value;
            return 0;
        }
        catch (Exception e)
        {
            LuaDLL.luaL_error(l, e.ToString());
            return 0;
        }
    }

    [MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
    public static int get_Relief2(IntPtr l)
    {
        try
        {
            FormationBreakConfig self = (FormationBreakConfig)checkSelf(l);
            pushValue(l, self.Relief2);
            return 1;
        }
        catch (Exception e)
        {
            LuaDLL.luaL_error(l, e.ToString());
            return 0;
        }
    }

    [MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
    public static int set_Relief2(IntPtr l)
    {
        try
        {
            FormationBreakConfig self = (FormationBreakConfig)checkSelf(l);
            string value;
            checkType(l, 2, out value);
            self.Relief2 = value;
            return 0;
        }
        catch (Exception e)
        {
            LuaDLL.luaL_error(l, e.ToString());
            return 0;
        }
    }

    [MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
    public static int get_Relief3(IntPtr l)
    {
        try
        {
            FormationBreakConfig self = (FormationBreakConfig)checkSelf(l);
            pushValue(l, self.Relief3);
            return 1;
        }
        catch (Exception e)
        {
            LuaDLL.luaL_error(l, e.ToString());
            return 0;
        }
    }

    [MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
    public static int set_Relief3(IntPtr l)
    {
        try
        {
            FormationBreakConfig self = (FormationBreakConfig)checkSelf(l);
            string value;
            checkType(l, 2, out value);
            // Like the other string setters, this replaces the field with whatever string Lua
            // passes.
            self.Relief3 = value;
            return 0;
        }
        catch (Exception e)
        {
            LuaDLL.luaL_error(l, e.ToString());
            return 0;
        }
    }

    /// <summary>
    /// getTypeTable has to come first and createTypeMetatable last, because the members are added
    /// to the table that getTypeTable opens.
    /// </summary>
    public static void reg(IntPtr l)
    {
        getTypeTable(l, "FormationBreakConfig");
        addMember(l, InitInstance);
        addMember(l, GetData);
        addMember(l, Parse);
        addMember(l, GetBreakData_s);
        addMember(l, GetDataStatic_s);
        // Each property is registered with its getter and setter pair, and the final true marks it
        // as an instance member.
        addMember(l, "BrokeLv", get_BrokeLv, set_BrokeLv, true);
        addMember(l, "Direction", get_Direction, set_Direction, true);
        addMember(l, "PositionNum", get_PositionNum, set_PositionNum, true);
        addMember(l, "Name", get_Name, set_Name, true);
        addMember(l, "Discription", get_Discription, set_Discription, true);
        addMember(l, "NeedItem", get_NeedItem, set_NeedItem, true);
        addMember(l, "Gold", get_Gold, set_Gold, true);
        addMember(l, "Relief1", get_Relief1, set_Relief1, true);
        addMember(l, "Relief2", get_Relief2, set_Relief2, true);
        addMember(l, "Relief3", get_Relief3, set_Relief3, true);
        // The constructor callback is attached here. Singleton<FormationBreakConfig> is given as
        // the parent type for the Lua type.
        createTypeMetatable(l, constructor, typeof(FormationBreakConfig), typeof(Singleton<FormationBreakConfig>));
    }
}
