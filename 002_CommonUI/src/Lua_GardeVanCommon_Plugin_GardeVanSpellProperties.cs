/// <summary>
/// Exposes GardeVanSpellProperties to Lua scripts through SLua. Each static callback receives the
/// Lua state, reads the C# instance and any arguments from the Lua stack, forwards the call, and
/// pushes any result back. The int each callback returns is the number of values it pushed for Lua.
/// Exceptions are caught and raised as Lua errors with luaL_error, so they never propagate into
/// native code. reg must run against a live state to build the type table, attach the members, and
/// install the metatable whose constructor creates instances.
/// </summary>
public class Lua_GardeVanCommon_Plugin_GardeVanSpellProperties : SLua.LuaObject
{
    public Lua_GardeVanCommon_Plugin_GardeVanSpellProperties()
    {
    }
    
    /// <summary>
    /// The attribute lets this static method be handed to native Lua as a LuaCSFunction callback,
    /// which AOT runtimes require.
    /// </summary>
    [LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
    public static int constructor(System.IntPtr l)
    {
        try
        {
            GardeVanCommon.Plugin.GardeVanSpellProperties o;
            o = new GardeVanCommon.Plugin.GardeVanSpellProperties();
            // The new object is pushed as userdata, and returning 1 tells Lua that one value was
            // produced.
            SLua.LuaObject.pushValue(l, o);
            return 1;
        }
        catch (System.Exception e)
        {
            LuaInterface.LuaDLL.luaL_error(l, e.ToString());
            // The 0 reports that no results were pushed after the error was raised.
            return 0;
        }
    }
    
    [LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
    public static int WriteExternal(System.IntPtr l)
    {
        try
        {
            // checkSelf takes the instance from stack index 1, the receiver of a colon call such
            // as obj:WriteExternal(stream).
            GardeVanCommon.Plugin.GardeVanSpellProperties self = (GardeVanCommon.Plugin.GardeVanSpellProperties)SLua.LuaObject.checkSelf(l);
            CommonLang.IO.IOutputStream a1;
            // The stream argument is read from index 2 because index 1 holds self.
            SLua.LuaObject.checkType<CommonLang.IO.IOutputStream>(l, 2, out a1);
            self.WriteExternal(a1);
            // WriteExternal returns nothing, so no values are pushed.
            return 0;
        }
        catch (System.Exception e)
        {
            LuaInterface.LuaDLL.luaL_error(l, e.ToString());
            return 0;
        }
    }
    
    [LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
    public static int ReadExternal(System.IntPtr l)
    {
        try
        {
            GardeVanCommon.Plugin.GardeVanSpellProperties self = (GardeVanCommon.Plugin.GardeVanSpellProperties)SLua.LuaObject.checkSelf(l);
            CommonLang.IO.IInputStream a1;
            SLua.LuaObject.checkType<CommonLang.IO.IInputStream>(l, 2, out a1);
            self.ReadExternal(a1);
            return 0;
        }
        catch (System.Exception e)
        {
            LuaInterface.LuaDLL.luaL_error(l, e.ToString());
            return 0;
        }
    }
    
    [LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
    public static int get_HeightOffset(System.IntPtr l)
    {
        try
        {
            GardeVanCommon.Plugin.GardeVanSpellProperties self = (GardeVanCommon.Plugin.GardeVanSpellProperties)SLua.LuaObject.checkSelf(l);
            // The float property is pushed as a Lua number, giving one return value.
            SLua.LuaObject.pushValue(l, self.HeightOffset);
            return 1;
        }
        catch (System.Exception e)
        {
            LuaInterface.LuaDLL.luaL_error(l, e.ToString());
            return 0;
        }
    }
    
    [LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
    public static int set_HeightOffset(System.IntPtr l)
    {
        try
        {
            GardeVanCommon.Plugin.GardeVanSpellProperties self = (GardeVanCommon.Plugin.GardeVanSpellProperties)SLua.LuaObject.checkSelf(l);
            System.Single v;
            // Argument 2 is the value assigned on the Lua side, converted to Single.
            SLua.LuaObject.checkType(l, 2, out v);
            self.HeightOffset = v;
            // Setters push nothing back to Lua.
            return 0;
        }
        catch (System.Exception e)
        {
            LuaInterface.LuaDLL.luaL_error(l, e.ToString());
            return 0;
        }
    }
    
    [LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
    public static int get_WidthOffset(System.IntPtr l)
    {
        try
        {
            GardeVanCommon.Plugin.GardeVanSpellProperties self = (GardeVanCommon.Plugin.GardeVanSpellProperties)SLua.LuaObject.checkSelf(l);
            SLua.LuaObject.pushValue(l, self.WidthOffset);
            return 1;
        }
        catch (System.Exception e)
        {
            LuaInterface.LuaDLL.luaL_error(l, e.ToString());
            return 0;
        }
    }
    
    [LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
    public static int set_WidthOffset(System.IntPtr l)
    {
        try
        {
            GardeVanCommon.Plugin.GardeVanSpellProperties self = (GardeVanCommon.Plugin.GardeVanSpellProperties)SLua.LuaObject.checkSelf(l);
            System.Single v;
            SLua.LuaObject.checkType(l, 2, out v);
            self.WidthOffset = v;
            return 0;
        }
        catch (System.Exception e)
        {
            LuaInterface.LuaDLL.luaL_error(l, e.ToString());
            return 0;
        }
    }
    
    public static void reg(System.IntPtr l)
    {
        // Members are added to this table, so it must be fetched before any addMember call.
        SLua.LuaObject.getTypeTable(l, "GardeVanCommon.Plugin.GardeVanSpellProperties");
        // These overloads take the member name from the delegate's method name.
        SLua.LuaObject.addMember(l, WriteExternal);
        SLua.LuaObject.addMember(l, ReadExternal);
        // The getter and setter pair is registered as one property, and true marks it as an
        // instance member.
        SLua.LuaObject.addMember(l, "HeightOffset", get_HeightOffset, set_HeightOffset, true);
        SLua.LuaObject.addMember(l, "WidthOffset", get_WidthOffset, set_WidthOffset, true);
        // This comes after all members are added because it finalizes the type table and binds the
        // constructor callback.
        SLua.LuaObject.createTypeMetatable(l, constructor, typeof(GardeVanCommon.Plugin.GardeVanSpellProperties));
    }
}
