/*
 * Exposes CommonAI.Zone.LaunchSpell to Lua through SLua. reg opens the type table, adds
 * WriteExternal and ReadExternal, adds getter/setter pairs for ten properties, and finishes the
 * metatable with constructor and ISNData as the base type. Getters push one value and return 1,
 * while setters read the new value from stack index 2, assign it, and return 0. Integers, floats
 * and booleans pass as plain Lua values, and PType passes as the integer form of its PosType enum.
 * Exceptions are caught and raised again as Lua errors with the exception text.
 */
using System;
using SLua;
using LuaInterface;
public class Lua_CommonAI_Zone_LaunchSpell : LuaObject {

    [MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
    static public int constructor(IntPtr l) {
        try {
            // Only the parameterless constructor is bound, and the stack count is never checked,
            // so a creation call with extra arguments still succeeds and ignores them.
            CommonAI.Zone.LaunchSpell o;
            o=new CommonAI.Zone.LaunchSpell();
            pushValue(l,o);
            return 1;
        }
        catch(Exception e) {
            // luaL_error raises the error on the Lua side, and the trailing return 0 gives C# a
            // value on every path.
            LuaDLL.luaL_error(l, e.ToString());
        }
        return 0;
    }

    [MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
    static public int WriteExternal(IntPtr l) {
        try {
            CommonAI.Zone.LaunchSpell self=(CommonAI.Zone.LaunchSpell)checkSelf(l);
            CommonLang.IO.IOutputStream a1;
            checkType(l,2,out a1);
            ((CommonAI.Zone.ISNData)self).WriteExternal(a1);
            return 0;
        }
        catch(Exception e) {
            LuaDLL.luaL_error(l, e.ToString());
        }
        return 0;
    }

    [MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
    static public int ReadExternal(IntPtr l) {
        try {
            CommonAI.Zone.LaunchSpell self=(CommonAI.Zone.LaunchSpell)checkSelf(l);
            CommonLang.IO.IInputStream a1;
            checkType(l,2,out a1);
            ((CommonAI.Zone.ISNData)self).ReadExternal(a1);
            return 0;
        }
        catch(Exception e) {
            LuaDLL.luaL_error(l, e.ToString());
        }
        return 0;
    }
    [MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
    static public int get_SpellID(IntPtr l) {
        try {
            CommonAI.Zone.LaunchSpell self=(CommonAI.Zone.LaunchSpell)checkSelf(l);
            // SpellID is an Int32 pushed by value, so changing the result in Lua does not change
            // the object; only set_SpellID does.
            pushValue(l,self.SpellID);
            return 1;
        }
        catch(Exception e) {
            LuaDLL.luaL_error(l, e.ToString());
        }
        return 0;
    }

    [MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
    static public int set_SpellID(IntPtr l) {
        try {
            CommonAI.Zone.LaunchSpell self=(CommonAI.Zone.LaunchSpell)checkSelf(l);
            System.Int32 v;
            checkType(l,2,out v);
            self.SpellID=v;
            return 0;
        }
        catch(Exception e) {
            LuaDLL.luaL_error(l, e.ToString());
        }
        return 0;
    }

    [MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
    static public int get_LaunchPercent(IntPtr l) {
        try {
            CommonAI.Zone.LaunchSpell self=(CommonAI.Zone.LaunchSpell)checkSelf(l);
            pushValue(l,self.LaunchPercent);
            return 1;
        }
        catch(Exception e) {
            LuaDLL.luaL_error(l, e.ToString());
        }
        return 0;
    }

    [MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
    static public int set_LaunchPercent(IntPtr l) {
        try {
            CommonAI.Zone.LaunchSpell self=(CommonAI.Zone.LaunchSpell)checkSelf(l);
            System.Single v;
            // LaunchPercent is a Single, so a Lua number is narrowed to float precision. For
            // example, 0.1 becomes the nearest float, about 0.100000001.
            checkType(l,2,out v);
            self.LaunchPercent=v;
            return 0;
        }
        catch(Exception e) {
            LuaDLL.luaL_error(l, e.ToString());
        }
        return 0;
    }

    [MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
    static public int get_PType(IntPtr l) {
        try {
            CommonAI.Zone.LaunchSpell self=(CommonAI.Zone.LaunchSpell)checkSelf(l);
            // The enum is pushed as its underlying integer, so Lua code compares PType against
            // numbers rather than names.
            pushEnum(l,(int)self.PType);
            return 1;
        }
        catch(Exception e) {
            LuaDLL.luaL_error(l, e.ToString());
        }
        return 0;
    }

    [MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
    static public int set_PType(IntPtr l) {
        try {
            CommonAI.Zone.LaunchSpell self=(CommonAI.Zone.LaunchSpell)checkSelf(l);
            CommonAI.Zone.LaunchSpell.PosType v;
            // checkEnum converts the value at index 2 into a PosType before assignment, the
            // counterpart of the integer push in get_PType.
            checkEnum(l,2,out v);
            self.PType=v;
            return 0;
        }
        catch(Exception e) {
            LuaDLL.luaL_error(l, e.ToString());
        }
        return 0;
    }

    [MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
    static public int get_Count(IntPtr l) {
        try {
            CommonAI.Zone.LaunchSpell self=(CommonAI.Zone.LaunchSpell)checkSelf(l);
            pushValue(l,self.Count);
            return 1;
        }
        catch(Exception e) {
            LuaDLL.luaL_error(l, e.ToString());
        }
        return 0;
    }

    [MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
    static public int set_Count(IntPtr l) {
        try {
            CommonAI.Zone.LaunchSpell self=(CommonAI.Zone.LaunchSpell)checkSelf(l);
            System.Int32 v;
            // If the value cannot convert to Int32, checkType throws before the assignment, so
            // Count keeps its old value and Lua receives an error.
            checkType(l,2,out v);
            self.Count=v;
            return 0;
        }
        catch(Exception e) {
            LuaDLL.luaL_error(l, e.ToString());
        }
        return 0;
    }

    [MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
    static public int get_Angle(IntPtr l) {
        try {
            CommonAI.Zone.LaunchSpell self=(CommonAI.Zone.LaunchSpell)checkSelf(l);
            pushValue(l,self.Angle);
            return 1;
        }
        catch(Exception e) {
            LuaDLL.luaL_error(l, e.ToString());
        }
        return 0;
    }

    [MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
    static public int set_Angle(IntPtr l) {
        try {
            CommonAI.Zone.LaunchSpell self=(CommonAI.Zone.LaunchSpell)checkSelf(l);
            System.Single v;
            // Angle, StartAngle, LaunchSpellHeight and LaunchSpellRadius follow the same
            // float-narrowing pattern as LaunchPercent.
            checkType(l,2,out v);
            self.Angle=v;
            return 0;
        }
        catch(Exception e) {
            LuaDLL.luaL_error(l, e.ToString());
        }
        return 0;
    }

    [MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
    static public int get_StartAngle(IntPtr l) {
        try {
            CommonAI.Zone.LaunchSpell self=(CommonAI.Zone.LaunchSpell)checkSelf(l);
            pushValue(l,self.StartAngle);
            return 1;
        }
        catch(Exception e) {
            LuaDLL.luaL_error(l, e.ToString());
        }
        return 0;
    }

    [MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
    static public int set_StartAngle(IntPtr l) {
        try {
            CommonAI.Zone.LaunchSpell self=(CommonAI.Zone.LaunchSpell)checkSelf(l);
            System.Single v;
            checkType(l,2,out v);
            self.StartAngle=v;
            return 0;
        }
        catch(Exception e) {
            LuaDLL.luaL_error(l, e.ToString());
        }
        return 0;
    }

    [MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
    static public int get_FromUnitBody(IntPtr l) {
        try {
            CommonAI.Zone.LaunchSpell self=(CommonAI.Zone.LaunchSpell)checkSelf(l);
            pushValue(l,self.FromUnitBody);
            return 1;
        }
        catch(Exception e) {
            LuaDLL.luaL_error(l, e.ToString());
        }
        return 0;
    }

    [MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
    static public int set_FromUnitBody(IntPtr l) {
        try {
            CommonAI.Zone.LaunchSpell self=(CommonAI.Zone.LaunchSpell)checkSelf(l);
            System.Boolean v;
            // Booleans are read through the same checkType path as numbers, so the Lua value at
            // index 2 must convert to System.Boolean.
            checkType(l,2,out v);
            self.FromUnitBody=v;
            return 0;
        }
        catch(Exception e) {
            LuaDLL.luaL_error(l, e.ToString());
        }
        return 0;
    }

    [MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
    static public int get_LaunchSpellHeight(IntPtr l) {
        try {
            CommonAI.Zone.LaunchSpell self=(CommonAI.Zone.LaunchSpell)checkSelf(l);
            pushValue(l,self.LaunchSpellHeight);
            return 1;
        }
        catch(Exception e) {
            LuaDLL.luaL_error(l, e.ToString());
        }
        return 0;
    }

    [MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
    static public int set_LaunchSpellHeight(IntPtr l) {
        try {
            CommonAI.Zone.LaunchSpell self=(CommonAI.Zone.LaunchSpell)checkSelf(l);
            System.Single v;
            checkType(l,2,out v);
            self.LaunchSpellHeight=v;
            return 0;
        }
        catch(Exception e) {
            LuaDLL.luaL_error(l, e.ToString());
        }
        return 0;
    }

    [MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
    static public int get_LaunchSpellRadius(IntPtr l) {
        try {
            CommonAI.Zone.LaunchSpell self=(CommonAI.Zone.LaunchSpell)checkSelf(l);
            pushValue(l,self.LaunchSpellRadius);
            return 1;
        }
        catch(Exception e) {
            LuaDLL.luaL_error(l, e.ToString());
        }
        return 0;
    }

    [MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
    static public int set_LaunchSpellRadius(IntPtr l) {
        try {
            CommonAI.Zone.LaunchSpell self=(CommonAI.Zone.LaunchSpell)checkSelf(l);
            System.Single v;
            checkType(l,2,out v);
            self.LaunchSpellRadius=v;
            return 0;
        }
        catch(Exception e) {
            LuaDLL.luaL_error(l, e.ToString());
        }
        return 0;
    }

    [MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
    static public int get_ChainLevel(IntPtr l) {
        try {
            CommonAI.Zone.LaunchSpell self=(CommonAI.Zone.LaunchSpell)checkSelf(l);
            pushValue(l,self.ChainLevel);
            return 1;
        }
        catch(Exception e) {
            LuaDLL.luaL_error(l, e.ToString());
        }
        return 0;
    }

    [MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
    static public int set_ChainLevel(IntPtr l) {
        try {
            CommonAI.Zone.LaunchSpell self=(CommonAI.Zone.LaunchSpell)checkSelf(l);
            System.Int32 v;
            checkType(l,2,out v);
            // ChainLevel, like SpellID and Count, is stored as Int32, and this binding applies no
            // range limits of its own.
            self.ChainLevel=v;
            return 0;
        }
        catch(Exception e) {
            LuaDLL.luaL_error(l, e.ToString());
        }
        return 0;
    }
    static public void reg(IntPtr l) {
        // This follows the same order as the LaunchSkill binding: the table opened here receives
        // every addMember entry, and createTypeMetatable closes it.
        getTypeTable(l,"CommonAI.Zone.LaunchSpell");
        addMember(l,WriteExternal);
        addMember(l,ReadExternal);
        // Each name string is the key Lua code uses for the property. Changing one here changes
        // the name scripts see, while the C# property stays the same.
        addMember(l,"SpellID",get_SpellID,set_SpellID,true);
        addMember(l,"LaunchPercent",get_LaunchPercent,set_LaunchPercent,true);
        addMember(l,"PType",get_PType,set_PType,true);
        addMember(l,"Count",get_Count,set_Count,true);
        addMember(l,"Angle",get_Angle,set_Angle,true);
        addMember(l,"StartAngle",get_StartAngle,set_StartAngle,true);
        addMember(l,"FromUnitBody",get_FromUnitBody,set_FromUnitBody,true);
        addMember(l,"LaunchSpellHeight",get_LaunchSpellHeight,set_LaunchSpellHeight,true);
        addMember(l,"LaunchSpellRadius",get_LaunchSpellRadius,set_LaunchSpellRadius,true);
        addMember(l,"ChainLevel",get_ChainLevel,set_ChainLevel,true);
        // constructor becomes the creation callback, and ISNData is recorded as the base type,
        // matching the interface casts in the stream methods.
        createTypeMetatable(l,constructor, typeof(CommonAI.Zone.LaunchSpell),typeof(CommonAI.Zone.ISNData));
    }
}
