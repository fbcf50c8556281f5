/*
 * Registers UnityEngine.WaitForSeconds with Lua through SLua: reg builds the type table and a
 * metatable whose constructor reads a float from stack slot 2, pushes a new WaitForSeconds and
 * reports one return value.
 */
using System;
using LuaInterface;
using SLua;
using UnityEngine;
public class Lua_UnityEngine_WaitForSeconds : LuaObject {
    public Lua_UnityEngine_WaitForSeconds() {
    }
    [MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
    public static int constructor(IntPtr l) {
        try {
            UnityEngine.WaitForSeconds o;
            System.Single a1;
            checkType(l, 2, out a1);
            o = new UnityEngine.WaitForSeconds(a1);
            pushValue(l, o);
            return 1;
        }
        catch(Exception e) {
            // Exceptions from checkType or the constructor are reported as a Lua error carrying
            // their text.
            LuaDLL.luaL_error(l, e.ToString());
            return 0;
        }
    }
    public static void reg(IntPtr l) {
        getTypeTable(l,"UnityEngine.WaitForSeconds");
        createTypeMetatable(l,constructor, typeof(UnityEngine.WaitForSeconds),typeof(UnityEngine.YieldInstruction));
    }
}
