/*
 * Binds UEGauge to Lua through SLua. Each static function reads self and its arguments from the
 * Lua stack, calls the matching C# member, and returns how many values it pushed back. Exceptions
 * are caught and raised as Lua errors carrying the exception text. reg publishes the functions
 * under the type's full name.
 */
using System;
using System.Xml;
using LuaInterface;
using SLua;
using CommonUI.Editor;
using CommonUI.Editor.UI;
using CommonUI.UI;

public class Lua_CommonUI_Editor_UI_UEGauge : LuaObject
{
    [MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
    public static int constructor(IntPtr l)
    {
        try
        {
            UEGauge gauge = new UEGauge();
            pushValue(l, (object)gauge);
            return 1;
        }
        catch (Exception e)
        {
            LuaDLL.luaL_error(l, e.ToString());
            return 0;
        }
    }

    [MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
    public static int onRead(IntPtr l)
    {
        try
        {
            UEGauge self = (UEGauge)checkSelf(l);
            UIEditor editor;
            // Argument 2 must be a UIEditor, which is then passed where onRead expects a
            // UIFactory.
            checkType<UIEditor>(l, 2, out editor);
            XmlNode xmlNode;
            checkType<XmlNode>(l, 3, out xmlNode);
            UIEditorLoader loader;
            checkType<UIEditorLoader>(l, 4, out loader);
            self.onRead(editor, xmlNode, loader);
            return 0;
        }
        catch (Exception e)
        {
            LuaDLL.luaL_error(l, e.ToString());
            return 0;
        }
    }

    [MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
    public static int Dispose(IntPtr l)
    {
        try
        {
            UEGauge self = (UEGauge)checkSelf(l);
            self.Dispose();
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
        getTypeTable(l, "CommonUI.Editor.UI.UEGauge");
        addMember(l, onRead);
        addMember(l, Dispose);
        // Naming UIGauge as the parent links this table to the base type's bindings.
        createTypeMetatable(l, constructor, typeof(UEGauge), typeof(UIGauge));
    }
}
