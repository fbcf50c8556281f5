/*
 * Binds ScrollBar to Lua through SLua: a constructor that yields an unwired bar, Initialize to
 * wire it to a page, the static Create, and read-write access to its two public fields. Instance
 * functions take the bar from slot 1 and arguments from slot 2 onward, and every function turns
 * exceptions into Lua errors.
 */
using System;
using LuaInterface;
using SLua;

public class Lua_CommonUI_Editor_UI_ScrollBar : LuaObject
{
    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    public static int constructor(IntPtr l)
    {
        try
        {
            // The bar has no parts until Initialize is called on it with a page.
            CommonUI.Editor.UI.ScrollBar cBar = new CommonUI.Editor.UI.ScrollBar();
            pushValue(l, cBar);
            return 1;
        }
        catch (Exception e)
        {
            LuaDLL.luaL_error(l, e.ToString());
            return 0;
        }
    }

    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    public static int Initialize(IntPtr l)
    {
        try
        {
            CommonUI.Editor.UI.ScrollBar cSelf = (CommonUI.Editor.UI.ScrollBar)checkSelf(l);
            CommonUI.Editor.UI.UEScrollPanEx cPage;
            checkType<CommonUI.Editor.UI.UEScrollPanEx>(l, 2, out cPage);
            CommonUI.Editor.UI.UEImageBox cDownBtn;
            // Slot 3 is the down-arrow image; when it arrives as null, Initialize makes its own.
            checkType<CommonUI.Editor.UI.UEImageBox>(l, 3, out cDownBtn);
            cSelf.Initialize(cPage, cDownBtn);
            return 0;
        }
        catch (Exception e)
        {
            LuaDLL.luaL_error(l, e.ToString());
            return 0;
        }
    }

    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    public static int Create_s(IntPtr l)
    {
        try
        {
            CommonUI.Editor.UI.UEScrollPanEx cPage;
            // Create is static, so the page is taken from slot 1 rather than after a self.
            checkType<CommonUI.Editor.UI.UEScrollPanEx>(l, 1, out cPage);
            // The returned bar is built by Create without Initialize, so its hasScroll stays
            // false.
            CommonUI.Editor.UI.ScrollBar cBar = CommonUI.Editor.UI.ScrollBar.Create(cPage);
            pushValue(l, cBar);
            return 1;
        }
        catch (Exception e)
        {
            LuaDLL.luaL_error(l, e.ToString());
            return 0;
        }
    }

    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    public static int get_FADE_DURATION(IntPtr l)
    {
        try
        {
            CommonUI.Editor.UI.ScrollBar cSelf = (CommonUI.Editor.UI.ScrollBar)checkSelf(l);
            pushValue(l, cSelf.FADE_DURATION);
            return 1;
        }
        catch (Exception e)
        {
            LuaDLL.luaL_error(l, e.ToString());
            return 0;
        }
    }

    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    public static int set_FADE_DURATION(IntPtr l)
    {
        try
        {
            CommonUI.Editor.UI.ScrollBar cSelf = (CommonUI.Editor.UI.ScrollBar)checkSelf(l);
            float cValue;
            // Any float is accepted; no range check is applied before the write.
            checkType(l, 2, out cValue);
            cSelf.FADE_DURATION = cValue;
            return 0;
        }
        catch (Exception e)
        {
            LuaDLL.luaL_error(l, e.ToString());
            return 0;
        }
    }

    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    public static int get_hasScroll(IntPtr l)
    {
        try
        {
            CommonUI.Editor.UI.ScrollBar cSelf = (CommonUI.Editor.UI.ScrollBar)checkSelf(l);
            pushValue(l, cSelf.hasScroll);
            return 1;
        }
        catch (Exception e)
        {
            LuaDLL.luaL_error(l, e.ToString());
            return 0;
        }
    }

    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    public static int set_hasScroll(IntPtr l)
    {
        try
        {
            CommonUI.Editor.UI.ScrollBar cSelf = (CommonUI.Editor.UI.ScrollBar)checkSelf(l);
            bool cValue;
            checkType(l, 2, out cValue);
            // Writes the flag only; no bar parts are created or removed.
            cSelf.hasScroll = cValue;
            return 0;
        }
        catch (Exception e)
        {
            LuaDLL.luaL_error(l, e.ToString());
            return 0;
        }
    }

    public static void reg(IntPtr l)
    {
        getTypeTable(l, "CommonUI.Editor.UI.ScrollBar");
        addMember(l, (LuaCSFunction)Initialize);
        addMember(l, (LuaCSFunction)Create_s);
        // Both fields get a getter, a setter and true as the last argument, matching getters that
        // read a self.
        addMember(l, "FADE_DURATION", get_FADE_DURATION, set_FADE_DURATION, true);
        addMember(l, "hasScroll", get_hasScroll, set_hasScroll, true);
        // Passes UECanvasClip, the class ScrollBar derives from, as the base type.
        createTypeMetatable(l, constructor, typeof(CommonUI.Editor.UI.ScrollBar), typeof(CommonUI.Editor.UI.UECanvasClip));
    }
}
