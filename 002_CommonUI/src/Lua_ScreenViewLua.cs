/*
 * Lua bindings for ScreenViewLua, built on SLua. reg builds the type table, attaches six instance
 * methods and a constructor, and links the table to ScreenView as its base type. Each wrapper
 * takes the receiver from stack index 1 through checkSelf, converts the remaining Lua arguments
 * starting at index 2, forwards the call, and returns how many values it pushed back (0 or 1). Any
 * .NET exception, including a failed type check, is raised to Lua as an error carrying the
 * exception text.
 */
using System;
using UnityEngine;
using LuaInterface;
using SLua;

public class Lua_ScreenViewLua : LuaObject {
    public Lua_ScreenViewLua() {
    }

	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
    static public int constructor(IntPtr l) {
        try {
            ScreenViewLua o;
            o=new ScreenViewLua();
            LuaObject.pushValue(l,o);
            return 1;
        }
        catch(Exception e) {
            LuaDLL.luaL_error(l, e.ToString());
            return 0;
        }
    }

    [LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
    static public int SetLuaClass(IntPtr l) {
        try {
            ScreenViewLua self=(ScreenViewLua)LuaObject.checkSelf(l);
            LuaTable a1;
            LuaObject.checkType(l,2,out a1);
            self.SetLuaClass(a1);
            return 0;
        }
        catch(Exception e) {
            LuaDLL.luaL_error(l, e.ToString());
            return 0;
        }
    }

    [LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
    static public int CallLua(IntPtr l) {
        try {
            ScreenViewLua self=(ScreenViewLua)LuaObject.checkSelf(l);
            System.String a1;
            LuaObject.checkType(l,2,out a1);
            System.Object[] a2;
            // checkParams gathers every argument from index 3 up to the top of the stack into one
            // array, so view:CallLua("f", 1, true) forwards "f" and {1, true}.
            LuaObject.checkParams(l,3,out a2);
            self.CallLua(a1,a2);
            return 0;
        }
        catch(Exception e) {
            LuaDLL.luaL_error(l, e.ToString());
            return 0;
        }
    }

    [LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
    static public int OnEnter(IntPtr l) {
        try {
            ScreenViewLua self=(ScreenViewLua)LuaObject.checkSelf(l);
            self.OnEnter();
            return 0;
        }
        catch(Exception e) {
            LuaDLL.luaL_error(l, e.ToString());
            return 0;
        }
    }

    [LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
    static public int OnExit(IntPtr l) {
        try {
            ScreenViewLua self=(ScreenViewLua)LuaObject.checkSelf(l);
            self.OnExit();
            return 0;
        }
        catch(Exception e) {
            LuaDLL.luaL_error(l, e.ToString());
            return 0;
        }
    }

    [LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
    static public int OnAppPause(IntPtr l) {
        try {
            ScreenViewLua self=(ScreenViewLua)LuaObject.checkSelf(l);
            System.Boolean a1;
            LuaObject.checkType(l,2,out a1);
            // The boolean at index 2 is passed through unchanged as the pause flag.
            self.OnAppPause(a1);
            return 0;
        }
        catch(Exception e) {
            LuaDLL.luaL_error(l, e.ToString());
            return 0;
        }
    }

    [LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
    static public int OnDispose(IntPtr l) {
        try {
            ScreenViewLua self=(ScreenViewLua)LuaObject.checkSelf(l);
            self.OnDispose();
            return 0;
        }
        catch(Exception e) {
            LuaDLL.luaL_error(l, e.ToString());
            return 0;
        }
    }

    /// <summary>
    /// The order matters: getTypeTable opens the table that the addMember calls fill, and
    /// createTypeMetatable then finishes it with the constructor and ScreenView as the base type.
    /// </summary>
    static public void reg(IntPtr l) {
        LuaObject.getTypeTable(l,"ScreenViewLua");
        LuaObject.addMember(l,SetLuaClass);
        LuaObject.addMember(l,CallLua);
        LuaObject.addMember(l,OnEnter);
        LuaObject.addMember(l,OnExit);
        LuaObject.addMember(l,OnAppPause);
        LuaObject.addMember(l,OnDispose);
        LuaObject.createTypeMetatable(l,constructor, typeof(ScreenViewLua),typeof(ScreenView));
    }
}
