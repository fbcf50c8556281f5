/*
 * Exposes LangManager to Lua through SLua. Each static function receives the Lua state, reads its
 * arguments from the stack, calls the matching LangManager member, pushes any result and returns
 * how many values it pushed. Instance members take the LangManager from stack slot 1 through
 * checkSelf, so their own arguments start at slot 2; the _s functions are static and read from
 * slot 1. Any exception becomes a Lua error carrying the exception text. reg gathers all the
 * functions into the LangManager type table.
 */
using System;
using SLua;
using LuaInterface;

public class Lua_LangManager : LuaObject {
    [MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
    public static int Awake(IntPtr l) {
        try {
            LangManager self = (LangManager)checkSelf(l);
            self.Awake();
            return 0;
        }
        catch (Exception e) {
            LuaDLL.luaL_error(l, e.ToString());
            return 0;
        }
    }
    [MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
    public static int Reload(IntPtr l) {
        try {
            LangManager self = (LangManager)checkSelf(l);
            bool reloadLang;
            checkType(l, 2, out reloadLang);
            self.Reload(reloadLang);
            return 0;
        }
        catch (Exception e) {
            LuaDLL.luaL_error(l, e.ToString());
            return 0;
        }
    }
    [MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
    public static int GetMessage(IntPtr l) {
        try {
            int argc = LuaDLL.lua_gettop(l);
            // argc counts self, so 2 means self and key, which reaches the plain key lookup, and 3
            // means self, group and key.
            if (argc == 2) {
                LangManager self = (LangManager)checkSelf(l);
                string key;
                checkType(l, 2, out key);
                string ret = self.GetMessage(key);
                pushValue(l, ret);
                return 1;
            }
            else if (argc == 3) {
                LangManager self = (LangManager)checkSelf(l);
                LangMsgType type;
                checkEnum(l, 2, out type);
                string key;
                checkType(l, 3, out key);
                string ret = self.GetMessage(type, key);
                pushValue(l, ret);
                return 1;
            }
            // Any other argument count, such as self alone, ends in this Lua error.
            LuaDLL.luaL_error(l, "No matched override function to call");
            return 0;
        }
        catch (Exception e) {
            LuaDLL.luaL_error(l, e.ToString());
            return 0;
        }
    }
    [MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
    public static int Load(IntPtr l) {
        try {
            LangManager self = (LangManager)checkSelf(l);
            string path;
            checkType(l, 2, out path);
            LangManager ret = self.Load(path);
            // Casting to UnityEngine.Object selects the pushValue overload for Unity objects, so
            // Lua receives the component as that kind of value.
            pushValue(l, (UnityEngine.Object)ret);
            return 1;
        }
        catch (Exception e) {
            LuaDLL.luaL_error(l, e.ToString());
            return 0;
        }
    }
    [MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
    public static int Keys(IntPtr l) {
        try {
            LangManager self = (LangManager)checkSelf(l);
            string[] ret = self.Keys();
            pushValue(l, ret);
            return 1;
        }
        catch (Exception e) {
            LuaDLL.luaL_error(l, e.ToString());
            return 0;
        }
    }
    [MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
    public static int GetMsg_s(IntPtr l) {
        try {
            // There is no self here: 2 arguments are group and key, and 3 add a value read as
            // object[] for the string.Format overload.
            int argc = LuaDLL.lua_gettop(l);
            if (argc == 2) {
                LangMsgType type;
                checkEnum(l, 1, out type);
                string key;
                checkType(l, 2, out key);
                string ret = LangManager.GetMsg(type, key);
                pushValue(l, ret);
                return 1;
            }
            else if (argc == 3) {
                LangMsgType type;
                checkEnum(l, 1, out type);
                string key;
                checkType(l, 2, out key);
                object[] param;
                checkType(l, 3, out param);
                string ret = LangManager.GetMsg(type, key, param);
                pushValue(l, ret);
                return 1;
            }
            LuaDLL.luaL_error(l, "No matched override function to call");
            return 0;
        }
        catch (Exception e) {
            LuaDLL.luaL_error(l, e.ToString());
            return 0;
        }
    }
    [MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
    public static int Get_s(IntPtr l) {
        try {
            string key;
            checkType(l, 1, out key);
            string ret = LangManager.Get(key);
            pushValue(l, ret);
            return 1;
        }
        catch (Exception e) {
            LuaDLL.luaL_error(l, e.ToString());
            return 0;
        }
    }
    [MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
    public static int get_buildInLang(IntPtr l) {
        try {
            LangManager self = (LangManager)checkSelf(l);
            // set_buildInLang replaces the whole array, and the next Reload then loads from the
            // new array.
            pushValue(l, self.buildInLang);
            return 1;
        }
        catch (Exception e) {
            LuaDLL.luaL_error(l, e.ToString());
            return 0;
        }
    }
    [MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
    public static int set_buildInLang(IntPtr l) {
        try {
            LangManager self = (LangManager)checkSelf(l);
            string[] value;
            checkType(l, 2, out value);
            self.buildInLang = value;
            return 0;
        }
        catch (Exception e) {
            LuaDLL.luaL_error(l, e.ToString());
            return 0;
        }
    }
    [MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
    public static int get_Language(IntPtr l) {
        try {
            LangManager self = (LangManager)checkSelf(l);
            // The enum is passed to Lua as its integer value.
            pushEnum(l, (int)self.Language);
            return 1;
        }
        catch (Exception e) {
            LuaDLL.luaL_error(l, e.ToString());
            return 0;
        }
    }
    [MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
    public static int set_Language(IntPtr l) {
        try {
            LangManager self = (LangManager)checkSelf(l);
            Lang.LanguageType value;
            checkEnum(l, 2, out value);
            // This goes through the Language setter, so setting the current language again changes
            // nothing.
            self.Language = value;
            return 0;
        }
        catch (Exception e) {
            LuaDLL.luaL_error(l, e.ToString());
            return 0;
        }
    }
    [MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
    public static int get_Instance(IntPtr l) {
        try {
            // Instance is null until some LangManager has run Awake.
            pushValue(l, (UnityEngine.Object)LangManager.Instance);
            return 1;
        }
        catch (Exception e) {
            LuaDLL.luaL_error(l, e.ToString());
            return 0;
        }
    }
    public static void reg(IntPtr l) {
        getTypeTable(l, "LangManager");
        addMember(l, Awake);
        addMember(l, Reload);
        addMember(l, GetMessage);
        addMember(l, Load);
        addMember(l, Keys);
        addMember(l, GetMsg_s);
        addMember(l, Get_s);
        // The last flag is true for the two instance properties and false for the static Instance.
        addMember(l, "buildInLang", get_buildInLang, set_buildInLang, true);
        addMember(l, "Language", get_Language, set_Language, true);
        // A null setter leaves Instance read-only from Lua.
        addMember(l, "Instance", get_Instance, null, false);
        // Unlike Lua_LoaderUtils, no constructor function is passed, and MonoBehaviour is named as
        // the base type.
        createTypeMetatable(l, null, typeof(LangManager), typeof(UnityEngine.MonoBehaviour));
    }
}
