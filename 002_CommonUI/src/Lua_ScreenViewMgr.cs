/*
 * Exposes ScreenViewMgr to Lua with a constructor and two static properties, instance and
 * Instance, and registers ScreenViewLayer as its base type. The getters read the static members
 * directly, so they use no receiver from the stack.
 */
using UnityEngine;
using System;
using LuaInterface;
using SLua;


public class Lua_ScreenViewMgr : LuaObject {

	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
    static public int constructor(IntPtr l) {
        try {
            ScreenViewMgr o;
            o = new ScreenViewMgr();
            LuaObject.pushValue(l, o);
            return 1;
        } catch (System.Exception e) {
            LuaDLL.luaL_error(l, e.ToString());
            return 0;
        }
    }

    [LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
    static public int get_instance(IntPtr l) {
        try {

            LuaObject.pushValue(l, ScreenViewMgr.instance);
            return 1;
        } catch (System.Exception e) {
            LuaDLL.luaL_error(l, e.ToString());
            return 0;
        }
    }

    [LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
    static public int set_instance(IntPtr l) {
        try {
            ScreenViewMgr v;
            // The new value comes from index 2. A value that is not a ScreenViewMgr throws before
            // the assignment, so the field keeps its old value and Lua gets an error.
            LuaObject.checkType<ScreenViewMgr>(l, 2, out v);
            ScreenViewMgr.instance = v;
            return 0;
        } catch (System.Exception e) {
            LuaDLL.luaL_error(l, e.ToString());
            return 0;
        }
    }

    [LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
    static public int get_Instance(IntPtr l) {
        try {

            LuaObject.pushValue(l, ScreenViewMgr.Instance);
            return 1;
        } catch (System.Exception e) {
            LuaDLL.luaL_error(l, e.ToString());
            return 0;
        }
    }

    static public void reg(IntPtr l) {
        LuaObject.getTypeTable(l, "ScreenViewMgr");

        // The false flag registers both as static members. Instance has no setter, so Lua can only
        // read it, while instance can also be replaced from Lua.
        LuaObject.addMember(l, "instance", get_instance, set_instance, false);
        LuaObject.addMember(l, "Instance", get_Instance, null, false);
        LuaObject.createTypeMetatable(l, constructor, typeof(ScreenViewMgr), typeof(ScreenViewLayer));
    }
}
