/*
 * Exposes the red-dot manager to Lua through SLua. Each method callback reads its arguments from
 * the Lua stack, calls the same-named method on the RedDotManager object passed as the first
 * argument, and returns how many values it pushed back for Lua. The TYPE_ constants and the
 * Instance singleton are exposed as read-only static properties. All the TYPE_ getters share one
 * push helper. reg builds the RedDotManager type table that makes all of these reachable from Lua.
 * Every callback turns a thrown exception into a Lua error instead of letting it escape.
 */
using System;
using LuaInterface;
using SLua;
using com.GardeVan.Protocol;

/// <summary>
/// Static-only binding class. Its callbacks follow SLua's convention of taking the raw Lua state
/// and returning the count of results left on the stack.
/// </summary>
public class Lua_RedDotManager : LuaObject
{
    /// <summary>
    /// The attribute lets this static method be handed to native Lua as a function pointer under
    /// ahead-of-time compilation, where Mono requires such callbacks to be marked.
    /// </summary>
    [MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
    public static int RegisteRedDot(IntPtr l)
    {
        try
        {
            // checkSelf reads stack slot 1, the object the method was called on with Lua colon
            // syntax, so explicit arguments start at slot 2.
            RedDotManager self = (RedDotManager)checkSelf(l);
            int uiid;
            checkType(l, 2, out uiid);
            object tagType;
            // Typed as object, so the binding puts no type requirement on the third argument and
            // leaves that decision to RegisteRedDot.
            checkType<object>(l, 3, out tagType);
            self.RegisteRedDot(uiid, tagType);
            // Nothing is pushed, so Lua sees no return values from this call.
            return 0;
        }
        catch (Exception e)
        {
            // Raises a Lua error carrying the full exception text, stack trace included, rather
            // than letting a managed exception cross into native code. The return that follows
            // only satisfies the signature.
            LuaDLL.luaL_error(l, e.ToString());
            return 0;
        }
    }

    [MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
    public static int UpdateStateWhenUIOpen(IntPtr l)
    {
        try
        {
            RedDotManager self = (RedDotManager)checkSelf(l);
            int uiid;
            checkType(l, 2, out uiid);
            self.UpdateStateWhenUIOpen(uiid);
            return 0;
        }
        catch (Exception e)
        {
            LuaDLL.luaL_error(l, e.ToString());
            return 0;
        }
    }

    [MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
    public static int UpdateStateInMainState(IntPtr l)
    {
        try
        {
            RedDotManager self = (RedDotManager)checkSelf(l);
            // No argument beyond self is read; any extra Lua arguments are ignored.
            self.UpdateStateInMainState();
            return 0;
        }
        catch (Exception e)
        {
            LuaDLL.luaL_error(l, e.ToString());
            return 0;
        }
    }

    [MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
    public static int UpdateState(IntPtr l)
    {
        try
        {
            RedDotManager self = (RedDotManager)checkSelf(l);
            int type;
            checkType(l, 2, out type);
            bool flag;
            checkType(l, 3, out flag);
            // The int type comes from slot 2 and the flag from slot 3, in that order. Swapping
            // them in a Lua call makes the bool read fail.
            self.UpdateState(type, flag);
            return 0;
        }
        catch (Exception e)
        {
            LuaDLL.luaL_error(l, e.ToString());
            return 0;
        }
    }

    [MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
    public static int IsOpen(IntPtr l)
    {
        try
        {
            RedDotManager self = (RedDotManager)checkSelf(l);
            int id;
            checkType(l, 2, out id);
            // The bool is pushed before returning 1, so Lua receives exactly one result from
            // IsOpen(id).
            bool result = self.IsOpen(id);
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
    public static int UpdateStates(IntPtr l)
    {
        try
        {
            RedDotManager self = (RedDotManager)checkSelf(l);
            MajorUIRedPointNote[] rednode;
            // The Lua value in slot 2 is converted to a MajorUIRedPointNote array, and the manager
            // receives the whole batch in one call.
            checkType<MajorUIRedPointNote[]>(l, 2, out rednode);
            self.UpdateStates(rednode);
            return 0;
        }
        catch (Exception e)
        {
            LuaDLL.luaL_error(l, e.ToString());
            return 0;
        }
    }

    [MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
    public static int UpdateClearWhenOpen(IntPtr l)
    {
        try
        {
            RedDotManager self = (RedDotManager)checkSelf(l);
            int type;
            checkType(l, 2, out type);
            bool flag;
            checkType(l, 3, out flag);
            // Same argument layout as UpdateState (int in slot 2, bool in slot 3) but routed to a
            // different manager method.
            self.UpdateClearWhenOpen(type, flag);
            return 0;
        }
        catch (Exception e)
        {
            LuaDLL.luaL_error(l, e.ToString());
            return 0;
        }
    }

    [MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
    public static int updateActivity(IntPtr l)
    {
        try
        {
            RedDotManager self = (RedDotManager)checkSelf(l);
            // Unlike the other calls that take no arguments, this one returns an int, which is
            // pushed as the single result.
            int result = self.updateActivity();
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
    public static int isMenuOpen(IntPtr l)
    {
        try
        {
            RedDotManager self = (RedDotManager)checkSelf(l);
            int id;
            checkType(l, 2, out id);
            // This is a separate member from IsOpen; Lua sees both names, and each calls its own
            // manager method.
            bool result = self.isMenuOpen(id);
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
    public static int Clear(IntPtr l)
    {
        try
        {
            RedDotManager self = (RedDotManager)checkSelf(l);
            // Takes no arguments beyond self and returns nothing to Lua.
            self.Clear();
            return 0;
        }
        catch (Exception e)
        {
            LuaDLL.luaL_error(l, e.ToString());
            return 0;
        }
    }

    /// <summary>
    /// 把常量值压入lua栈
    /// </summary>
    private static int PushConstant(IntPtr l, int value)
    {
        try
        {
            // Shared by every TYPE_ getter so each stays one line. It pushes the int and reports
            // one result, or raises a Lua error if pushing throws.
            pushValue(l, value);
            return 1;
        }
        catch (Exception e)
        {
            LuaDLL.luaL_error(l, e.ToString());
            return 0;
        }
    }

    /// <summary>
    /// Each TYPE_ getter pushes the current value of the matching RedDotManager constant. Lua reads
    /// it as a static property, so no self is read from the stack.
    /// </summary>
    [MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
    public static int get_TYPE_PILLAGE(IntPtr l)
    {
        return PushConstant(l, RedDotManager.TYPE_PILLAGE);
    }

    [MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
    public static int get_TYPE_FORMATION(IntPtr l)
    {
        return PushConstant(l, RedDotManager.TYPE_FORMATION);
    }

    [MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
    public static int get_TYPE_HERO(IntPtr l)
    {
        return PushConstant(l, RedDotManager.TYPE_HERO);
    }

    [MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
    public static int get_TYPE_EQUIP(IntPtr l)
    {
        return PushConstant(l, RedDotManager.TYPE_EQUIP);
    }

    [MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
    public static int get_TYPE_BAG(IntPtr l)
    {
        return PushConstant(l, RedDotManager.TYPE_BAG);
    }

    [MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
    public static int get_TYPE_MISSION(IntPtr l)
    {
        return PushConstant(l, RedDotManager.TYPE_MISSION);
    }

    [MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
    public static int get_TYPE_ACTIVITY(IntPtr l)
    {
        return PushConstant(l, RedDotManager.TYPE_ACTIVITY);
    }

    [MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
    public static int get_TYPE_RECRUIT(IntPtr l)
    {
        return PushConstant(l, RedDotManager.TYPE_RECRUIT);
    }

    [MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
    public static int get_TYPE_MAIL(IntPtr l)
    {
        return PushConstant(l, RedDotManager.TYPE_MAIL);
    }

    [MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
    public static int get_TYPE_PVP_OVO(IntPtr l)
    {
        return PushConstant(l, RedDotManager.TYPE_PVP_OVO);
    }

    [MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
    public static int get_TYPE_PVP_MVM(IntPtr l)
    {
        return PushConstant(l, RedDotManager.TYPE_PVP_MVM);
    }

    [MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
    public static int get_TYPE_SIGN(IntPtr l)
    {
        return PushConstant(l, RedDotManager.TYPE_SIGN);
    }

    [MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
    public static int get_TYPE_FRIEND(IntPtr l)
    {
        return PushConstant(l, RedDotManager.TYPE_FRIEND);
    }

    [MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
    public static int get_TYPE_EVENTS(IntPtr l)
    {
        return PushConstant(l, RedDotManager.TYPE_EVENTS);
    }

    [MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
    public static int get_TYPE_MALL(IntPtr l)
    {
        return PushConstant(l, RedDotManager.TYPE_MALL);
    }

    [MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
    public static int get_TYPE_FACTION(IntPtr l)
    {
        return PushConstant(l, RedDotManager.TYPE_FACTION);
    }

    [MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
    public static int get_TYPE_MONTH_BATTLE(IntPtr l)
    {
        return PushConstant(l, RedDotManager.TYPE_MONTH_BATTLE);
    }

    [MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
    public static int get_TYPE_ACTIVITY_VIP(IntPtr l)
    {
        return PushConstant(l, RedDotManager.TYPE_ACTIVITY_VIP);
    }

    [MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
    public static int get_TYPE_ACTIVITY_ADMIRE(IntPtr l)
    {
        return PushConstant(l, RedDotManager.TYPE_ACTIVITY_ADMIRE);
    }

    [MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
    public static int get_TYPE_ACTIVITY_CHARGE(IntPtr l)
    {
        return PushConstant(l, RedDotManager.TYPE_ACTIVITY_CHARGE);
    }

    [MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
    public static int get_TYPE_ACTIVITY_CONSUME(IntPtr l)
    {
        return PushConstant(l, RedDotManager.TYPE_ACTIVITY_CONSUME);
    }

    [MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
    public static int get_TYPE_ACTIVITY_COLLECTHEROSOUL(IntPtr l)
    {
        return PushConstant(l, RedDotManager.TYPE_ACTIVITY_COLLECTHEROSOUL);
    }

    [MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
    public static int get_TYPE_ACTIVITY_ALL(IntPtr l)
    {
        return PushConstant(l, RedDotManager.TYPE_ACTIVITY_ALL);
    }

    [MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
    public static int get_TYPE_TIME_PVE(IntPtr l)
    {
        return PushConstant(l, RedDotManager.TYPE_TIME_PVE);
    }

    [MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
    public static int get_TYPE_ACTIVITY_INVITE(IntPtr l)
    {
        return PushConstant(l, RedDotManager.TYPE_ACTIVITY_INVITE);
    }

    [MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
    public static int get_TYPE_XUNBAO(IntPtr l)
    {
        return PushConstant(l, RedDotManager.TYPE_XUNBAO);
    }

    [MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
    public static int get_Instance(IntPtr l)
    {
        try
        {
            // The cast to object selects the general pushValue overload for the singleton
            // reference.
            pushValue(l, (object)RedDotManager.Instance);
            return 1;
        }
        catch (Exception e)
        {
            LuaDLL.luaL_error(l, e.ToString());
            return 0;
        }
    }

    /// <summary>
    /// 注册到lua
    /// </summary>
    public static void reg(IntPtr l)
    {
        // getTypeTable starts the table named RedDotManager that the following addMember calls
        // fill, and createTypeMetatable finishes it. Members must therefore be added between those
        // two calls.
        getTypeTable(l, "RedDotManager");
        // This overload registers each callback under its own method name. Lua must use the names
        // exactly as spelled, including RegisteRedDot and the lowercase updateActivity and
        // isMenuOpen.
        addMember(l, RegisteRedDot);
        addMember(l, UpdateStateWhenUIOpen);
        addMember(l, UpdateStateInMainState);
        addMember(l, UpdateState);
        addMember(l, IsOpen);
        addMember(l, UpdateStates);
        addMember(l, UpdateClearWhenOpen);
        addMember(l, updateActivity);
        addMember(l, isMenuOpen);
        addMember(l, Clear);
        // The named form registers a property: the getter, a null setter so Lua cannot assign it,
        // and false to mark it static rather than per instance.
        addMember(l, "TYPE_PILLAGE", get_TYPE_PILLAGE, null, false);
        addMember(l, "TYPE_FORMATION", get_TYPE_FORMATION, null, false);
        addMember(l, "TYPE_HERO", get_TYPE_HERO, null, false);
        addMember(l, "TYPE_EQUIP", get_TYPE_EQUIP, null, false);
        addMember(l, "TYPE_BAG", get_TYPE_BAG, null, false);
        addMember(l, "TYPE_MISSION", get_TYPE_MISSION, null, false);
        addMember(l, "TYPE_ACTIVITY", get_TYPE_ACTIVITY, null, false);
        addMember(l, "TYPE_RECRUIT", get_TYPE_RECRUIT, null, false);
        addMember(l, "TYPE_MAIL", get_TYPE_MAIL, null, false);
        addMember(l, "TYPE_PVP_OVO", get_TYPE_PVP_OVO, null, false);
        addMember(l, "TYPE_PVP_MVM", get_TYPE_PVP_MVM, null, false);
        addMember(l, "TYPE_SIGN", get_TYPE_SIGN, null, false);
        addMember(l, "TYPE_FRIEND", get_TYPE_FRIEND, null, false);
        addMember(l, "TYPE_EVENTS", get_TYPE_EVENTS, null, false);
        addMember(l, "TYPE_MALL", get_TYPE_MALL, null, false);
        addMember(l, "TYPE_FACTION", get_TYPE_FACTION, null, false);
        addMember(l, "TYPE_MONTH_BATTLE", get_TYPE_MONTH_BATTLE, null, false);
        addMember(l, "TYPE_ACTIVITY_VIP", get_TYPE_ACTIVITY_VIP, null, false);
        addMember(l, "TYPE_ACTIVITY_ADMIRE", get_TYPE_ACTIVITY_ADMIRE, null, false);
        addMember(l, "TYPE_ACTIVITY_CHARGE", get_TYPE_ACTIVITY_CHARGE, null, false);
        addMember(l, "TYPE_ACTIVITY_CONSUME", get_TYPE_ACTIVITY_CONSUME, null, false);
        addMember(l, "TYPE_ACTIVITY_COLLECTHEROSOUL", get_TYPE_ACTIVITY_COLLECTHEROSOUL, null, false);
        addMember(l, "TYPE_ACTIVITY_ALL", get_TYPE_ACTIVITY_ALL, null, false);
        addMember(l, "TYPE_TIME_PVE", get_TYPE_TIME_PVE, null, false);
        addMember(l, "TYPE_ACTIVITY_INVITE", get_TYPE_ACTIVITY_INVITE, null, false);
        addMember(l, "TYPE_XUNBAO", get_TYPE_XUNBAO, null, false);
        // Registered like the constants, so Lua reaches the singleton as the read-only static
        // RedDotManager.Instance.
        addMember(l, "Instance", get_Instance, null, false);
        // The null constructor argument gives Lua no way to create a RedDotManager. The typeof
        // argument ties the table to the managed type.
        createTypeMetatable(l, null, typeof(RedDotManager));
    }
}
