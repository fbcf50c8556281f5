/*
 * Exposes MFUIMyHeroIcon to Lua through SLua so Lua scripts can create the icon, call its level
 * and inactive methods, write its star, quality and image properties, and read and write its Hero
 * data. Every wrapper follows one pattern: it takes the instance from the Lua stack, reads any
 * argument at stack index 2, forwards the call to the C# object, and returns how many values it
 * left on the stack. Any exception is turned into a Lua error. reg ties the wrappers together by
 * filling the type table in order and then building the metatable, which chains to the
 * MFUIQualityBox bindings.
 */
using LuaInterface;

public class Lua_MFUIMyHeroIcon : SLua.LuaObject {
    /// <summary>
    /// The attribute marks the static method as callable from native Lua code, which Mono and
    /// IL2CPP ahead-of-time builds need in order to hand the method to the Lua runtime as a C
    /// function pointer.
    /// </summary>
    [MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
    static public int constructor(System.IntPtr l) {
        try {
            MFUIMyHeroIcon o;
            // Any arguments passed from Lua are ignored; the new object is pushed as the single
            // return value, which is why the method returns 1.
            o=new MFUIMyHeroIcon();
            SLua.LuaObject.pushValue(l,o);
            return 1;
        }
        catch(System.Exception e) {
            // The exception's full text, including its stack trace, becomes the Lua error message,
            // so a failing cast or a bad argument surfaces in the calling script rather than
            // escaping into native code.
            LuaDLL.luaL_error(l, e.ToString());
            return 0;
        }
    }
    [MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
    static public int setLevel(System.IntPtr l) {
        try {
            // Stack index 1 holds the Lua-side instance and the first real argument sits at index
            // 2. A call made with a dot instead of a colon shifts the arguments, so checkSelf or
            // checkType throws and the catch block reports it.
            MFUIMyHeroIcon self=(MFUIMyHeroIcon)checkSelf(l);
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
    static public int SetInactive(System.IntPtr l) {
        try {
            MFUIMyHeroIcon self=(MFUIMyHeroIcon)checkSelf(l);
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
    static public int set_StarNum(System.IntPtr l) {
        try {
            MFUIMyHeroIcon self=(MFUIMyHeroIcon)checkSelf(l);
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
            MFUIMyHeroIcon self=(MFUIMyHeroIcon)checkSelf(l);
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
            MFUIMyHeroIcon self=(MFUIMyHeroIcon)checkSelf(l);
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
            MFUIMyHeroIcon self=(MFUIMyHeroIcon)checkSelf(l);
            com.GardeVan.Protocol.QualityColor v;
            // QualityColor is an enum, so it is read with checkEnum, which converts the Lua number
            // into the enum type instead of reading a plain Int32.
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
            MFUIMyHeroIcon self=(MFUIMyHeroIcon)checkSelf(l);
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
            MFUIMyHeroIcon self=(MFUIMyHeroIcon)checkSelf(l);
            // Hero is the only property with a getter, and it pushes exactly one value, hence the
            // return of 1.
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
            MFUIMyHeroIcon self=(MFUIMyHeroIcon)checkSelf(l);
            HeroData v;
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
        getTypeTable(l,"MFUIMyHeroIcon");
        addMember(l,setLevel);
        addMember(l,SetInactive);
        // A null getter makes these properties write-only from Lua; true registers them as
        // instance members rather than static ones.
        addMember(l,"StarNum",null,set_StarNum,true);
        addMember(l,"StarOffsetY",null,set_StarOffsetY,true);
        addMember(l,"StarOffsetX",null,set_StarOffsetX,true);
        addMember(l,"Quality",null,set_Quality,true);
        addMember(l,"HeroImageName",null,set_HeroImageName,true);
        addMember(l,"Hero",get_Hero,set_Hero,true);
        // Runs after every addMember call so the metatable is built from the finished member
        // table; naming MFUIQualityBox as the parent lets lookups that miss here fall through to
        // the base class bindings.
        createTypeMetatable(l,constructor, typeof(MFUIMyHeroIcon),typeof(MFUIQualityBox));
    }
}
