/*
 * Exposes three static ResManLua loaders to Lua. Each callback reads a name, a Lua function and,
 * for two of them, a root GameObject from stack slots 1 to 3, then passes them straight to
 * ResManLua and returns no values to Lua.
 */
using UnityEngine;
using System;
using LuaInterface;
using SLua;

public class Lua_ResManLua : LuaObject
{
    [MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
    public static int LoadGameObject_s(IntPtr l)
    {
        // The _s suffix marks a static binding: no self is read, so arguments begin at slot 1.
        try
        {
            string uiName;
            checkType(l, 1, out uiName);
            LuaFunction callback;
            // The Lua function is captured as a LuaFunction object so ResManLua can hold it and
            // call it later.
            checkType(l, 2, out callback);
            GameObject root;
            checkType<GameObject>(l, 3, out root);
            ResManLua.LoadGameObject(uiName, callback, root);
            return 0;
        }
        catch (Exception e)
        {
            LuaDLL.luaL_error(l, e.ToString());
            return 0;
        }
    }

    [MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
    public static int LoadGameObjectConstant_s(IntPtr l)
    {
        try
        {
            string uiName;
            checkType(l, 1, out uiName);
            LuaFunction callback;
            checkType(l, 2, out callback);
            GameObject root;
            checkType<GameObject>(l, 3, out root);
            ResManLua.LoadGameObjectConstant(uiName, callback, root);
            return 0;
        }
        catch (Exception e)
        {
            LuaDLL.luaL_error(l, e.ToString());
            return 0;
        }
    }

    [MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
    public static int PreLoadGameObject_s(IntPtr l)
    {
        try
        {
            string uiName;
            checkType(l, 1, out uiName);
            LuaFunction callback;
            checkType(l, 2, out callback);
            // No root is read here; the preload path takes only the name and the callback.
            ResManLua.PreLoadGameObject(uiName, callback);
            return 0;
        }
        catch (Exception e)
        {
            LuaDLL.luaL_error(l, e.ToString());
            return 0;
        }
    }

    public static void reg(IntPtr l)
    {
        // Builds the ResManLua table from the three static callbacks, with no constructor exposed
        // to Lua.
        getTypeTable(l, "ResManLua");
        addMember(l, LoadGameObject_s);
        addMember(l, LoadGameObjectConstant_s);
        addMember(l, PreLoadGameObject_s);
        createTypeMetatable(l, null, typeof(ResManLua));
    }
}
