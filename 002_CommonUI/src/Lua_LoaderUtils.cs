/*
 * Exposes LoaderUtils to Lua through SLua. The static loaders read path, suffix and name strings
 * from Lua stack slots starting at 1, call the C# method and push the resulting Image back.
 * LoadImage_s picks the C# overload from the argument count, and the suffix constant is offered as
 * a read-only field. Exceptions thrown inside become Lua errors carrying the exception text.
 */
using System;
using SLua;
using LuaInterface;

public class Lua_LoaderUtils : LuaObject {
    [MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
    public static int constructor(IntPtr l) {
        try {
            // Every member of LoaderUtils is static, but Lua can still create an instance through
            // this constructor.
            LoaderUtils obj = new LoaderUtils();
            pushValue(l, (object)obj);
            return 1;
        }
        catch (Exception e) {
            LuaDLL.luaL_error(l, e.ToString());
            return 0;
        }
    }
    [MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
    public static int LoadImage_s(IntPtr l) {
        try {
            int argc = LuaDLL.lua_gettop(l);
            // Two arguments use the default .png suffix, and three pass a caller suffix in slot 2.
            // For example, path "ui/icons" with ".jpg" and a name builds from "ui/icons.jpg".
            if (argc == 2) {
                string path;
                checkType(l, 1, out path);
                string name;
                checkType(l, 2, out name);
                CommonUI.Display.Image ret = LoaderUtils.LoadImage(path, name);
                pushValue(l, (object)ret);
                return 1;
            }
            else if (argc == 3) {
                string path;
                checkType(l, 1, out path);
                string suffix;
                checkType(l, 2, out suffix);
                string name;
                checkType(l, 3, out name);
                CommonUI.Display.Image ret = LoaderUtils.LoadImage(path, suffix, name);
                pushValue(l, (object)ret);
                return 1;
            }
            // Any other argument count, such as a single argument, fails here.
            LuaDLL.luaL_error(l, "No matched override function to call");
            return 0;
        }
        catch (Exception e) {
            LuaDLL.luaL_error(l, e.ToString());
            return 0;
        }
    }
    [MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
    public static int LoadImageDirect_s(IntPtr l) {
        try {
            string path;
            checkType(l, 1, out path);
            string name;
            checkType(l, 2, out name);
            string fullImg;
            checkType(l, 3, out fullImg);
            // All three strings pass unchanged to Image.CreateDirect.
            CommonUI.Display.Image ret = LoaderUtils.LoadImageDirect(path, name, fullImg);
            pushValue(l, (object)ret);
            return 1;
        }
        catch (Exception e) {
            LuaDLL.luaL_error(l, e.ToString());
            return 0;
        }
    }
    [MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
    public static int get_IMG_DEFAULT_SUFFIX(IntPtr l) {
        try {
            pushValue(l, LoaderUtils.IMG_DEFAULT_SUFFIX);
            return 1;
        }
        catch (Exception e) {
            LuaDLL.luaL_error(l, e.ToString());
            return 0;
        }
    }
    public static void reg(IntPtr l) {
        getTypeTable(l, "LoaderUtils");
        addMember(l, LoadImage_s);
        addMember(l, LoadImageDirect_s);
        addMember(l, "IMG_DEFAULT_SUFFIX", get_IMG_DEFAULT_SUFFIX, null, false);
        // Unlike the LangManager table, this one registers a constructor and gives no base type.
        createTypeMetatable(l, constructor, typeof(LoaderUtils));
    }
}
