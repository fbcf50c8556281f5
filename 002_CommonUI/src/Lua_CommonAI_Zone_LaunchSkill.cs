/*
 * Exposes CommonAI.Zone.LaunchSkill to Lua scripts through SLua. reg builds the type's Lua table
 * with the two stream methods and getter/setter pairs for SkillID, Priority and AutoLaunch, then
 * creates the metatable with constructor as the creation callback and ISNData as the base type.
 * Each callback reads its inputs from the Lua stack passed as l, gets the wrapped object with
 * checkSelf, and returns how many values it pushed. Any .NET exception inside a callback is caught
 * and raised again as a Lua error carrying the exception text.
 */
using System;
using SLua;
using LuaInterface;
public class Lua_CommonAI_Zone_LaunchSkill : LuaObject {

    [MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
    static public int constructor(IntPtr l) {
        try {
            // The argument count picks the overload: 1 means no user arguments, and 2 means one
            // integer at stack index 2. For example, a count of 2 with 5 at index 2 builds new
            // LaunchSkill(5).
            int argc = LuaDLL.lua_gettop(l);
            CommonAI.Zone.LaunchSkill o;
            if(argc==1){
                o=new CommonAI.Zone.LaunchSkill();
                pushValue(l,o);
                return 1;
            }
            else if(argc==2){
                System.Int32 arg0;
                checkType(l,2,out arg0);
                o=new CommonAI.Zone.LaunchSkill(arg0);
                pushValue(l,o);
                return 1;
            }
            // Any other count, such as 3, falls through to here and raises a Lua error instead of
            // creating an object.
            LuaDLL.luaL_error(l, "New object failed.");
        }
        catch(Exception e) {
            LuaDLL.luaL_error(l, e.ToString());
        }
        // Every path that pushes no object ends here, which reports zero results to Lua and gives
        // C# a return value on each path.
        return 0;
    }

    [MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
    static public int WriteExternal(IntPtr l) {
        try {
            CommonAI.Zone.LaunchSkill self=(CommonAI.Zone.LaunchSkill)checkSelf(l);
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
            CommonAI.Zone.LaunchSkill self=(CommonAI.Zone.LaunchSkill)checkSelf(l);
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
    static public int get_SkillID(IntPtr l) {
        try {
            CommonAI.Zone.LaunchSkill self=(CommonAI.Zone.LaunchSkill)checkSelf(l);
            // A getter pushes one value, hence return 1, while the setters push nothing and return
            // 0.
            pushValue(l,self.SkillID);
            return 1;
        }
        catch(Exception e) {
            LuaDLL.luaL_error(l, e.ToString());
        }
        return 0;
    }

    [MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
    static public int set_SkillID(IntPtr l) {
        try {
            CommonAI.Zone.LaunchSkill self=(CommonAI.Zone.LaunchSkill)checkSelf(l);
            System.Int32 v;
            // The new value comes from index 2 because index 1 holds the object. A value that
            // cannot convert to Int32 makes checkType throw, the catch turns that into a Lua
            // error, and SkillID is left unchanged.
            checkType(l,2,out v);
            self.SkillID=v;
            return 0;
        }
        catch(Exception e) {
            LuaDLL.luaL_error(l, e.ToString());
        }
        return 0;
    }

    [MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
    static public int get_Priority(IntPtr l) {
        try {
            CommonAI.Zone.LaunchSkill self=(CommonAI.Zone.LaunchSkill)checkSelf(l);
            pushValue(l,self.Priority);
            return 1;
        }
        catch(Exception e) {
            LuaDLL.luaL_error(l, e.ToString());
        }
        return 0;
    }

    [MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
    static public int set_Priority(IntPtr l) {
        try {
            CommonAI.Zone.LaunchSkill self=(CommonAI.Zone.LaunchSkill)checkSelf(l);
            System.Int32 v;
            checkType(l,2,out v);
            self.Priority=v;
            return 0;
        }
        catch(Exception e) {
            LuaDLL.luaL_error(l, e.ToString());
        }
        return 0;
    }

    [MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
    static public int get_AutoLaunch(IntPtr l) {
        try {
            CommonAI.Zone.LaunchSkill self=(CommonAI.Zone.LaunchSkill)checkSelf(l);
            pushValue(l,self.AutoLaunch);
            return 1;
        }
        catch(Exception e) {
            LuaDLL.luaL_error(l, e.ToString());
        }
        return 0;
    }

    [MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
    static public int set_AutoLaunch(IntPtr l) {
        try {
            CommonAI.Zone.LaunchSkill self=(CommonAI.Zone.LaunchSkill)checkSelf(l);
            System.Boolean v;
            checkType(l,2,out v);
            self.AutoLaunch=v;
            return 0;
        }
        catch(Exception e) {
            LuaDLL.luaL_error(l, e.ToString());
        }
        return 0;
    }
    static public void reg(IntPtr l) {
        // The addMember calls below fill the table opened here, so this call must come first and
        // createTypeMetatable must end the sequence.
        getTypeTable(l,"CommonAI.Zone.LaunchSkill");
        addMember(l,WriteExternal);
        addMember(l,ReadExternal);
        addMember(l,"SkillID",get_SkillID,set_SkillID,true);
        addMember(l,"Priority",get_Priority,set_Priority,true);
        addMember(l,"AutoLaunch",get_AutoLaunch,set_AutoLaunch,true);
        // The constructor registered here runs when Lua creates a LaunchSkill, and ISNData is
        // given as the base type.
        createTypeMetatable(l,constructor, typeof(CommonAI.Zone.LaunchSkill),typeof(CommonAI.Zone.ISNData));
    }
}
