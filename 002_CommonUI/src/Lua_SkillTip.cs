/*
 * Lets Lua build SkillTip nodes and initialise them, and registers DisplayNode as the base type.
 */
using System;
using UnityEngine;
using LuaInterface;
using SLua;
using CommonUI.Node;
using Object = UnityEngine.Object;


public class Lua_SkillTip : LuaObject {

	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
    static public int constructor(IntPtr l) {
        try {
            SkillTip o;
            string a1;
            // The constructor needs six values in order from index 2: a string, an int, then four
            // floats. Any missing or mistyped value raises a Lua error before the SkillTip is
            // built.
            LuaObject.checkType(l, 2, out a1);
            int a2;
            LuaObject.checkType(l, 3, out a2);
            float a3;
            LuaObject.checkType(l, 4, out a3);
            float a4;
            LuaObject.checkType(l, 5, out a4);
            float a5;
            LuaObject.checkType(l, 6, out a5);
            float a6;
            LuaObject.checkType(l, 7, out a6);
            o = new SkillTip(a1, a2, a3, a4, a5, a6);
            LuaObject.pushValue(l, o);
            return 1;
        } catch (System.Exception e) {
            LuaDLL.luaL_error(l, e.ToString());
            return 0;
        }
    }

    [LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
    static public int Init(IntPtr l) {
        try {
            SkillTip self = (SkillTip)LuaObject.checkSelf(l);
            // The constructor wrapper does not call Init, so Lua has to call it separately on the
            // new tip.
            self.Init();
            return 0;
        } catch (System.Exception e) {
            LuaDLL.luaL_error(l, e.ToString());
            return 0;
        }
    }

    static public void reg(IntPtr l) {
        LuaObject.getTypeTable(l, "SkillTip");
        LuaObject.addMember(l, Init);
        LuaObject.createTypeMetatable(l, constructor, typeof(SkillTip), typeof(DisplayNode));
    }
}
