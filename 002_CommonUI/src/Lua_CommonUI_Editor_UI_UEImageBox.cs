/*
 * Exposes UEImageBox to Lua scripts via SLua through a constructor, onRead and Dispose. Each
 * wrapper pulls self from the first stack slot and its typed arguments from the following slots,
 * invokes the C# method, and returns the number of results pushed. Any exception becomes a Lua
 * error carrying its text.
 */
using System;
using System.Xml;
using LuaInterface;
using SLua;
using CommonUI.Editor;
using CommonUI.Editor.UI;
using CommonUI.UI;

public class Lua_CommonUI_Editor_UI_UEImageBox : LuaObject
{
    [MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
    public static int constructor(IntPtr l)
    {
        try
        {
            UEImageBox imageBox = new UEImageBox();
            pushValue(l, (object)imageBox);
            // One result: the new box, pushed as an object.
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
            UEImageBox self = (UEImageBox)checkSelf(l);
            UIEditor editor;
            // Lua must supply a UIEditor, the editor-side factory, in slot 2, then an XmlNode and
            // a UIEditorLoader in slots 3 and 4.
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
            UEImageBox self = (UEImageBox)checkSelf(l);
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
        getTypeTable(l, "CommonUI.Editor.UI.UEImageBox");
        addMember(l, onRead);
        addMember(l, Dispose);
        // UIImageBox is named as the parent type for the registered metatable.
        createTypeMetatable(l, constructor, typeof(UEImageBox), typeof(UIImageBox));
    }
}
