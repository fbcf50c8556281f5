/*
 * Exposes a StateCrossBattleMono component to Lua: the GetTest method, the mousePush flag as a
 * read-write property, and the delegate field s as a write-only property. No constructor is passed
 * to createTypeMetatable, and MonoBehaviour is given as the base type. Each wrapper takes the
 * component from stack index 1.
 */
using UnityEngine;
using LuaInterface;
using SLua;
using System;


public class Lua_StateCrossBattleMono : LuaObject {

	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
    static public int GetTest(IntPtr l) {
        try {
            StateCrossBattleMono self = (StateCrossBattleMono)LuaObject.checkSelf(l);
            // The string returned by GetTest is pushed as the single Lua result.
            string ret = self.GetTest();
            LuaObject.pushValue(l, ret);
            return 1;
        } catch (System.Exception e) {
            LuaDLL.luaL_error(l, e.ToString());
            return 0;
        }
    }

    [LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
    static public int get_mousePush(IntPtr l) {
        try {
            StateCrossBattleMono self = (StateCrossBattleMono)LuaObject.checkSelf(l);
            LuaObject.pushValue(l, self.mousePush);
            return 1;
        } catch (System.Exception e) {
            LuaDLL.luaL_error(l, e.ToString());
            return 0;
        }
    }

    [LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
    static public int set_mousePush(IntPtr l) {
        try {
            StateCrossBattleMono self = (StateCrossBattleMono)LuaObject.checkSelf(l);
            bool v;
            // The flag value is read from index 2, after the receiver at index 1.
            LuaObject.checkType(l, 2, out v);
            self.mousePush = v;
            return 0;
        } catch (System.Exception e) {
            LuaDLL.luaL_error(l, e.ToString());
            return 0;
        }
    }

    [LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
    static public int set_s(IntPtr l) {
        try {
            StateCrossBattleMono self = (StateCrossBattleMono)LuaObject.checkSelf(l);
            StateCrossBattleMono.SimpleDelegate v;
            // checkDelegate turns the Lua value at index 2 into a SimpleDelegate and returns an
            // operation code that decides how it is combined with the current field.
            int op = LuaDelegation.checkDelegate(l, 2, out v);
            // Code 0 replaces all existing handlers, 1 adds v to the invocation list and 2 removes
            // it. Any other code leaves s unchanged.
            if (op == 0) {
                self.s = v;
            }
            else if (op == 1) {
                self.s += v;
            }
            else if (op == 2) {
                self.s -= v;
            }
            return 0;
        } catch (System.Exception e) {
            LuaDLL.luaL_error(l, e.ToString());
            return 0;
        }
    }

    static public void reg(IntPtr l) {
        LuaObject.getTypeTable(l, "StateCrossBattleMono");
        LuaObject.addMember(l, GetTest);
        LuaObject.addMember(l, "mousePush", get_mousePush, set_mousePush, true);
        // With null as the getter, s can only be written from Lua. The true flag marks both of
        // these properties as instance members.
        LuaObject.addMember(l, "s", null, set_s, true);

        LuaObject.createTypeMetatable(l, null, typeof(StateCrossBattleMono), typeof(MonoBehaviour));
    }
}
