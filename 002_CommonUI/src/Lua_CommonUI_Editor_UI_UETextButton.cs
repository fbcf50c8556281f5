/*
 * Gives Lua access to the editor text button: construction, loading from an editor XML node
 * through onRead, and Dispose. reg adds both methods. It then creates the metatable with
 * UITextButton as the parent type. Each wrapper reads the instance from slot 1, returns how many
 * values it pushed, and converts exceptions into Lua errors with the exception text.
 */
using System;
using LuaInterface;

public class Lua_CommonUI_Editor_UI_UETextButton : SLua.LuaObject
{
    static public void reg(IntPtr l)
    {
        SLua.LuaObject.getTypeTable(l, "CommonUI.Editor.UI.UETextButton");
        SLua.LuaObject.addMember(l, onRead);
        SLua.LuaObject.addMember(l, Dispose);
        SLua.LuaObject.createTypeMetatable(l, constructor, typeof(CommonUI.Editor.UI.UETextButton), typeof(CommonUI.UI.UITextButton));
    }

    /// <summary>
    /// Creates the button with its parameterless constructor; Lua gets one value back.
    /// </summary>
    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    static public int constructor(IntPtr l)
    {
        try
        {
            CommonUI.Editor.UI.UETextButton o;
            o = new CommonUI.Editor.UI.UETextButton();
            SLua.LuaObject.pushValue(l, o);
            return 1;
        }
        catch (Exception e)
        {
            LuaDLL.luaL_error(l, e.ToString());
            return 0;
        }
    }

    [MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
    static public int onRead(IntPtr l)
    {
        try
        {
            // Expects self plus three arguments: the UIEditor, the XmlNode and the UIEditorLoader
            // at slots 2, 3 and 4. A failed type check in any slot raises a Lua error and onRead
            // is not reached.
            CommonUI.Editor.UI.UETextButton self = (CommonUI.Editor.UI.UETextButton)SLua.LuaObject.checkSelf(l);
            CommonUI.Editor.UIEditor a1;
            checkType<CommonUI.Editor.UIEditor>(l, 2, out a1);
            System.Xml.XmlNode a2;
            checkType<System.Xml.XmlNode>(l, 3, out a2);
            CommonUI.Editor.UIEditorLoader a3;
            checkType<CommonUI.Editor.UIEditorLoader>(l, 4, out a3);
            self.onRead(a1, a2, a3);
            return 0;
        }
        catch(Exception e)
        {
            LuaDLL.luaL_error(l, e.ToString());
            return 0;
        }
    }
    [MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
    static public int Dispose(IntPtr l)
    {
        try
        {
            // Disposes the instance from slot 1; zero values go back to Lua.
            CommonUI.Editor.UI.UETextButton self = (CommonUI.Editor.UI.UETextButton)SLua.LuaObject.checkSelf(l);
            self.Dispose();
            return 0;
        }
        catch(Exception e)
        {
            LuaDLL.luaL_error(l, e.ToString());
            return 0;
        }
    }
}
