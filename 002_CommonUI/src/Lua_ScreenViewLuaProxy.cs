/*
 * Exposes ScreenViewLuaProxy to Lua through a two-argument constructor and a CreateView method,
 * and registers ScreenViewProxy<ScreenViewLua> as its base type. Each wrapper checks its
 * arguments, forwards the call, and turns any exception into a Lua error.
 */
using UnityEngine;
using System;
using LuaInterface;
using SLua;


public class Lua_ScreenViewLuaProxy : LuaObject {

	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
    static public int constructor(IntPtr l) {
        try {
            ScreenViewLuaProxy o;
            string a1;
            // Arguments start at index 2: first a string, then a Lua table, and both must pass
            // their type checks.
            LuaObject.checkType(l, 2, out a1);
            LuaTable a2;
            LuaObject.checkType(l, 3, out a2);
            o = new ScreenViewLuaProxy(a1, a2);
            LuaObject.pushValue(l, o);
            return 1;
        } catch (System.Exception e) {
            LuaDLL.luaL_error(l, e.ToString());
            return 0;
        }
    }

    [LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
    static public int CreateView(IntPtr l) {
        try {
            ScreenViewLuaProxy self = (ScreenViewLuaProxy)LuaObject.checkSelf(l);
            ScreenView a1;
            LuaObject.checkType<ScreenView>(l, 2, out a1);
            // The ScreenView returned by CreateView is pushed as the one result.
            ScreenView ret = self.CreateView(a1);
            LuaObject.pushValue(l, ret);
            return 1;
        } catch (System.Exception e) {
            LuaDLL.luaL_error(l, e.ToString());
            return 0;
        }
    }

    static public void reg(IntPtr l) {
        LuaObject.getTypeTable(l, "ScreenViewLuaProxy");
        LuaObject.addMember(l, CreateView);
        LuaObject.createTypeMetatable(l, constructor, typeof(ScreenViewLuaProxy), typeof(ScreenViewProxy<ScreenViewLua>));
    }
}
