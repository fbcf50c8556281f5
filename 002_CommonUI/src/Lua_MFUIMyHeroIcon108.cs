/*
 * Binds MFUIMyHeroIcon108 to Lua through SLua with the same wrapper pattern as the other icon
 * binding. It adds refreshLevel, a method that takes no argument. Each wrapper resolves the
 * instance with checkSelf, reads any value argument from stack index 2, forwards the call to the
 * C# object and returns the count of values it pushed, which is 0 for every method and setter and
 * 1 for the constructor and the Hero getter. reg registers the methods, then the write-only
 * properties and the readable and writable Hero, and finally builds a metatable whose parent is
 * MFUIQualityBox.
 */
using LuaInterface;

public class Lua_MFUIMyHeroIcon108 : SLua.LuaObject {
    /// <summary>
    /// The attribute is needed so ahead-of-time compiled builds can pass this static method to Lua
    /// as a native callback.
    /// </summary>
    [MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
    static public int constructor(System.IntPtr l) {
        try {
            MFUIMyHeroIcon108 o;
            // No Lua arguments are read; the fresh instance is the one pushed result, so the
            // method returns 1.
            o=new MFUIMyHeroIcon108();
            SLua.LuaObject.pushValue(l,o);
            return 1;
        }
        catch(System.Exception e) {
            // Converting the exception to a Lua error keeps managed exceptions from crossing into
            // native code and shows the full exception text to the script.
            LuaDLL.luaL_error(l, e.ToString());
            return 0;
        }
    }
    [MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
    static public int SetInactive(System.IntPtr l) {
        try {
            // A wrong object type at index 1 makes the cast or checkSelf throw, and the catch
            // block reports it as a Lua error.
            MFUIMyHeroIcon108 self=(MFUIMyHeroIcon108)checkSelf(l);
            System.Boolean a1;
            checkType(l,2,out a1);
            self.SetInactive(a1);
            return 0;
        }
        catch(System.Exception e) {
            LuaDLL.luaL_error(l, e.ToString());
            return 0;
        }
    }
    [MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
    static public int refreshLevel(System.IntPtr l) {
        try {
            MFUIMyHeroIcon108 self=(MFUIMyHeroIcon108)checkSelf(l);
            // Unlike setLevel, this call reads nothing from the stack beyond the instance, so
            // extra Lua arguments are ignored.
            self.refreshLevel();
            return 0;
        }
        catch(System.Exception e) {
            LuaDLL.luaL_error(l, e.ToString());
            return 0;
        }
    }
    [MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
    static public int setLevel(System.IntPtr l) {
        try {
            MFUIMyHeroIcon108 self=(MFUIMyHeroIcon108)checkSelf(l);
            System.Int32 a1;
            checkType(l,2,out a1);
            self.setLevel(a1);
            return 0;
        }
        catch(System.Exception e) {
            LuaDLL.luaL_error(l, e.ToString());
            return 0;
        }
    }
    [MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
    static public int set_StarNum(System.IntPtr l) {
        try {
            MFUIMyHeroIcon108 self=(MFUIMyHeroIcon108)checkSelf(l);
            System.Int32 v;
            checkType(l,2,out v);
            self.StarNum=v;
            return 0;
        }
        catch(System.Exception e) {
            LuaDLL.luaL_error(l, e.ToString());
            return 0;
        }
    }
    [MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
    static public int set_StarOffsetY(System.IntPtr l) {
        try {
            MFUIMyHeroIcon108 self=(MFUIMyHeroIcon108)checkSelf(l);
            System.Single v;
            checkType(l,2,out v);
            self.StarOffsetY=v;
            return 0;
        }
        catch(System.Exception e) {
            LuaDLL.luaL_error(l, e.ToString());
            return 0;
        }
    }
    [MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
    static public int set_StarOffsetX(System.IntPtr l) {
        try {
            MFUIMyHeroIcon108 self=(MFUIMyHeroIcon108)checkSelf(l);
            System.Single v;
            checkType(l,2,out v);
            self.StarOffsetX=v;
            return 0;
        }
        catch(System.Exception e) {
            LuaDLL.luaL_error(l, e.ToString());
            return 0;
        }
    }
    [MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
    static public int set_Quality(System.IntPtr l) {
        try {
            MFUIMyHeroIcon108 self=(MFUIMyHeroIcon108)checkSelf(l);
            com.GardeVan.Protocol.QualityColor v;
            // checkEnum turns the Lua number at index 2 into a QualityColor value.
            checkEnum(l,2,out v);
            self.Quality=v;
            return 0;
        }
        catch(System.Exception e) {
            LuaDLL.luaL_error(l, e.ToString());
            return 0;
        }
    }
    [MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
    static public int set_HeroImageName(System.IntPtr l) {
        try {
            MFUIMyHeroIcon108 self=(MFUIMyHeroIcon108)checkSelf(l);
            System.String v;
            checkType(l,2,out v);
            self.HeroImageName=v;
            return 0;
        }
        catch(System.Exception e) {
            LuaDLL.luaL_error(l, e.ToString());
            return 0;
        }
    }
    [MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
    static public int get_Hero(System.IntPtr l) {
        try {
            MFUIMyHeroIcon108 self=(MFUIMyHeroIcon108)checkSelf(l);
            pushValue(l,self.Hero);
            return 1;
        }
        catch(System.Exception e) {
            LuaDLL.luaL_error(l, e.ToString());
            return 0;
        }
    }
    [MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
    static public int set_Hero(System.IntPtr l) {
        try {
            MFUIMyHeroIcon108 self=(MFUIMyHeroIcon108)checkSelf(l);
            HeroData v;
            // The generic overload reads an object reference of type HeroData from index 2 and
            // throws if the value there is of another type.
            checkType<HeroData>(l,2,out v);
            self.Hero=v;
            return 0;
        }
        catch(System.Exception e) {
            LuaDLL.luaL_error(l, e.ToString());
            return 0;
        }
    }
    static public void reg(System.IntPtr l) {
        // getTypeTable opens the table for this name, so it must run before the addMember calls
        // that fill it.
        getTypeTable(l,"MFUIMyHeroIcon108");
        addMember(l,SetInactive);
        addMember(l,refreshLevel);
        addMember(l,setLevel);
        // With a null getter these properties can only be assigned from Lua; reading them does not
        // go through any wrapper here. The true flag makes each one an instance member.
        addMember(l,"StarNum",null,set_StarNum,true);
        addMember(l,"StarOffsetY",null,set_StarOffsetY,true);
        addMember(l,"StarOffsetX",null,set_StarOffsetX,true);
        addMember(l,"Quality",null,set_Quality,true);
        addMember(l,"HeroImageName",null,set_HeroImageName,true);
        addMember(l,"Hero",get_Hero,set_Hero,true);
        // Built last, once all members are in the table; MFUIQualityBox as the parent gives Lua
        // access to the base type's bindings for members not registered here.
        createTypeMetatable(l,constructor, typeof(MFUIMyHeroIcon108),typeof(MFUIQualityBox));
    }
}
