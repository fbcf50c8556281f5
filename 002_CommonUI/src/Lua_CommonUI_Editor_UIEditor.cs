/*
 * Exposes UIEditor to Lua through SLua. Each static function pulls its arguments off the Lua
 * stack, calls the matching editor member, pushes any result and returns how many values it
 * pushed. Instance functions take the editor from stack slot 1 with checkSelf and their arguments
 * from slot 2 onward, while the constructor reads its root path from slot 2. Every function
 * catches exceptions and raises them as Lua errors carrying the exception text. reg binds all of
 * them into the type table for the class name, then builds its metatable with the constructor and
 * UIFactory as the base type.
 */
using System;
using LuaInterface;
using SLua;

public class Lua_CommonUI_Editor_UIEditor : LuaObject
{
    /// <summary>
    /// The attribute marks each of these static methods as a callback handed to native Lua code,
    /// which ahead-of-time compiled runtimes need in order to call them.
    /// </summary>
    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    public static int constructor(IntPtr l)
    {
        try
        {
            string cUIRoot;
            // Slot 1 is not read; the root path comes from slot 2.
            checkType(l, 2, out cUIRoot);
            // Constructing here also makes this editor the shared Instance.
            CommonUI.Editor.UIEditor cEditor = new CommonUI.Editor.UIEditor(cUIRoot);
            pushValue(l, cEditor);
            // One value, the new editor, is left for Lua.
            return 1;
        }
        catch (Exception e)
        {
            // Converts the exception into a Lua error whose text is ToString, so it includes the
            // stack trace.
            LuaDLL.luaL_error(l, e.ToString());
            return 0;
        }
    }

    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    public static int GetRoot(IntPtr l)
    {
        try
        {
            // checkSelf reads slot 1; if that holds something other than a UIEditor the cast
            // throws and the error path below reports it.
            CommonUI.Editor.UIEditor cSelf = (CommonUI.Editor.UIEditor)checkSelf(l);
            string cRoot = cSelf.GetRoot();
            pushValue(l, cRoot);
            return 1;
        }
        catch (Exception e)
        {
            LuaDLL.luaL_error(l, e.ToString());
            return 0;
        }
    }

    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    public static int Dispose(IntPtr l)
    {
        try
        {
            CommonUI.Editor.UIEditor cSelf = (CommonUI.Editor.UIEditor)checkSelf(l);
            cSelf.Dispose();
            // Returns 0 because Dispose pushes nothing.
            return 0;
        }
        catch (Exception e)
        {
            LuaDLL.luaL_error(l, e.ToString());
            return 0;
        }
    }

    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    public static int CreateFromFile(IntPtr l)
    {
        try
        {
            CommonUI.Editor.UIEditor cSelf = (CommonUI.Editor.UIEditor)checkSelf(l);
            string cFile;
            checkType(l, 2, out cFile);
            // A null path or a file that reads back as null gives nil on the Lua side.
            CommonUI.UI.UICompment cComp = cSelf.CreateFromFile(cFile);
            pushValue(l, cComp);
            return 1;
        }
        catch (Exception e)
        {
            LuaDLL.luaL_error(l, e.ToString());
            return 0;
        }
    }

    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    public static int CreateFromXml(IntPtr l)
    {
        try
        {
            CommonUI.Editor.UIEditor cSelf = (CommonUI.Editor.UIEditor)checkSelf(l);
            System.Xml.XmlNode cNode;
            // Slot 2 is read as an XmlNode object.
            checkType<System.Xml.XmlNode>(l, 2, out cNode);
            CommonUI.UI.UICompment cComp = cSelf.CreateFromXml(cNode);
            pushValue(l, cComp);
            return 1;
        }
        catch (Exception e)
        {
            LuaDLL.luaL_error(l, e.ToString());
            return 0;
        }
    }

    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    public static int CreateComponent(IntPtr l)
    {
        try
        {
            CommonUI.Editor.UIEditor cSelf = (CommonUI.Editor.UIEditor)checkSelf(l);
            System.Xml.XmlNode cNode;
            checkType<System.Xml.XmlNode>(l, 2, out cNode);
            // Same result as CreateFromXml, which only forwards to CreateComponent.
            CommonUI.UI.UICompment cComp = cSelf.CreateComponent(cNode);
            pushValue(l, cComp);
            return 1;
        }
        catch (Exception e)
        {
            LuaDLL.luaL_error(l, e.ToString());
            return 0;
        }
    }

    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    public static int CreateLayoutByImg(IntPtr l)
    {
        try
        {
            CommonUI.Editor.UIEditor cSelf = (CommonUI.Editor.UIEditor)checkSelf(l);
            string cImgFile;
            checkType(l, 2, out cImgFile);
            CommonUI.Layout.UILayout cLayout = cSelf.CreateLayoutByImg(cImgFile);
            pushValue(l, cLayout);
            return 1;
        }
        catch (Exception e)
        {
            LuaDLL.luaL_error(l, e.ToString());
            return 0;
        }
    }

    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    public static int CreateLayout(IntPtr l)
    {
        try
        {
            CommonUI.Editor.UIEditor cSelf = (CommonUI.Editor.UIEditor)checkSelf(l);
            System.Xml.XmlNode cNode;
            checkType<System.Xml.XmlNode>(l, 2, out cNode);
            CommonUI.Layout.UILayout cLayout = cSelf.CreateLayout(cNode);
            pushValue(l, cLayout);
            return 1;
        }
        catch (Exception e)
        {
            LuaDLL.luaL_error(l, e.ToString());
            return 0;
        }
    }

    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    public static int CreateAtlas(IntPtr l)
    {
        try
        {
            CommonUI.Editor.UIEditor cSelf = (CommonUI.Editor.UIEditor)checkSelf(l);
            string cCpeFile;
            // The CPE name comes from slot 2 and the CPJ name from slot 3; a null in either makes
            // the editor return nil.
            checkType(l, 2, out cCpeFile);
            string cCpjFile;
            checkType(l, 3, out cCpjFile);
            CommonUI.Cell.CPJAtlas cAtlas = cSelf.CreateAtlas(cCpeFile, cCpjFile);
            pushValue(l, cAtlas);
            return 1;
        }
        catch (Exception e)
        {
            LuaDLL.luaL_error(l, e.ToString());
            return 0;
        }
    }

    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    public static int AddImage(IntPtr l)
    {
        try
        {
            CommonUI.Editor.UIEditor cSelf = (CommonUI.Editor.UIEditor)checkSelf(l);
            string cRootLink;
            checkType(l, 2, out cRootLink);
            // If no root has been loaded, the editor's use of mRoot throws and the exception
            // reaches Lua as an error.
            CommonUI.Loader.AbstractLoader cLoader = cSelf.AddImage(cRootLink);
            pushValue(l, cLoader);
            return 1;
        }
        catch (Exception e)
        {
            LuaDLL.luaL_error(l, e.ToString());
            return 0;
        }
    }

    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    public static int AddAtlas(IntPtr l)
    {
        try
        {
            CommonUI.Editor.UIEditor cSelf = (CommonUI.Editor.UIEditor)checkSelf(l);
            string cCpeFile;
            checkType(l, 2, out cCpeFile);
            // Pushes the CPE loader when there is one, else the CPJ loader, else nil.
            CommonUI.Loader.AbstractLoader cLoader = cSelf.AddAtlas(cCpeFile);
            pushValue(l, cLoader);
            return 1;
        }
        catch (Exception e)
        {
            LuaDLL.luaL_error(l, e.ToString());
            return 0;
        }
    }

    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    public static int CleanMap(IntPtr l)
    {
        try
        {
            CommonUI.Editor.UIEditor cSelf = (CommonUI.Editor.UIEditor)checkSelf(l);
            // The editor also forces a full garbage collection here, so this call is costly.
            cSelf.CleanMap();
            return 0;
        }
        catch (Exception e)
        {
            LuaDLL.luaL_error(l, e.ToString());
            return 0;
        }
    }

    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    public static int ReadFields(IntPtr l)
    {
        try
        {
            CommonUI.Editor.UIEditor cSelf = (CommonUI.Editor.UIEditor)checkSelf(l);
            System.Xml.XmlNode cNode;
            checkType<System.Xml.XmlNode>(l, 2, out cNode);
            CommonUI.UI.UICompment cComp;
            // Slot 3 holds the component that is filled from the node in slot 2.
            checkType<CommonUI.UI.UICompment>(l, 3, out cComp);
            cSelf.ReadFields(cNode, cComp);
            return 0;
        }
        catch (Exception e)
        {
            LuaDLL.luaL_error(l, e.ToString());
            return 0;
        }
    }

    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    public static int get_UERoot_ClassName(IntPtr l)
    {
        try
        {
            pushValue(l, CommonUI.Editor.UIEditor.UERoot_ClassName);
            return 1;
        }
        catch (Exception e)
        {
            LuaDLL.luaL_error(l, e.ToString());
            return 0;
        }
    }

    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    public static int get_UEButton_ClassName(IntPtr l)
    {
        try
        {
            pushValue(l, CommonUI.Editor.UIEditor.UEButton_ClassName);
            return 1;
        }
        catch (Exception e)
        {
            LuaDLL.luaL_error(l, e.ToString());
            return 0;
        }
    }

    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    public static int get_UEToggleButton_ClassName(IntPtr l)
    {
        try
        {
            pushValue(l, CommonUI.Editor.UIEditor.UEToggleButton_ClassName);
            return 1;
        }
        catch (Exception e)
        {
            LuaDLL.luaL_error(l, e.ToString());
            return 0;
        }
    }

    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    public static int get_UEImageBox_ClassName(IntPtr l)
    {
        try
        {
            pushValue(l, CommonUI.Editor.UIEditor.UEImageBox_ClassName);
            return 1;
        }
        catch (Exception e)
        {
            LuaDLL.luaL_error(l, e.ToString());
            return 0;
        }
    }

    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    public static int get_UELabel_ClassName(IntPtr l)
    {
        try
        {
            pushValue(l, CommonUI.Editor.UIEditor.UELabel_ClassName);
            return 1;
        }
        catch (Exception e)
        {
            LuaDLL.luaL_error(l, e.ToString());
            return 0;
        }
    }

    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    public static int get_UECanvas_ClassName(IntPtr l)
    {
        try
        {
            pushValue(l, CommonUI.Editor.UIEditor.UECanvas_ClassName);
            return 1;
        }
        catch (Exception e)
        {
            LuaDLL.luaL_error(l, e.ToString());
            return 0;
        }
    }

    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    public static int get_UETextInput_ClassName(IntPtr l)
    {
        try
        {
            pushValue(l, CommonUI.Editor.UIEditor.UETextInput_ClassName);
            return 1;
        }
        catch (Exception e)
        {
            LuaDLL.luaL_error(l, e.ToString());
            return 0;
        }
    }

    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    public static int get_UETextBox_ClassName(IntPtr l)
    {
        try
        {
            pushValue(l, CommonUI.Editor.UIEditor.UETextBox_ClassName);
            return 1;
        }
        catch (Exception e)
        {
            LuaDLL.luaL_error(l, e.ToString());
            return 0;
        }
    }

    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    public static int get_UETextBoxHtml_ClassName(IntPtr l)
    {
        try
        {
            pushValue(l, CommonUI.Editor.UIEditor.UETextBoxHtml_ClassName);
            return 1;
        }
        catch (Exception e)
        {
            LuaDLL.luaL_error(l, e.ToString());
            return 0;
        }
    }

    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    public static int get_UEFileNode_ClassName(IntPtr l)
    {
        try
        {
            pushValue(l, CommonUI.Editor.UIEditor.UEFileNode_ClassName);
            return 1;
        }
        catch (Exception e)
        {
            LuaDLL.luaL_error(l, e.ToString());
            return 0;
        }
    }

    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    public static int get_UEScrollPan_ClassName(IntPtr l)
    {
        try
        {
            pushValue(l, CommonUI.Editor.UIEditor.UEScrollPan_ClassName);
            return 1;
        }
        catch (Exception e)
        {
            LuaDLL.luaL_error(l, e.ToString());
            return 0;
        }
    }

    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    public static int get_UEGauge_ClassName(IntPtr l)
    {
        try
        {
            pushValue(l, CommonUI.Editor.UIEditor.UEGauge_ClassName);
            return 1;
        }
        catch (Exception e)
        {
            LuaDLL.luaL_error(l, e.ToString());
            return 0;
        }
    }

    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    public static int get_Instance(IntPtr l)
    {
        try
        {
            // Pushes nil before any editor is constructed and after Dispose.
            pushValue(l, CommonUI.Editor.UIEditor.Instance);
            return 1;
        }
        catch (Exception e)
        {
            LuaDLL.luaL_error(l, e.ToString());
            return 0;
        }
    }

    public static void reg(IntPtr l)
    {
        // Members go into the table for the full class name before the metatable is built at the
        // end.
        getTypeTable(l, "CommonUI.Editor.UIEditor");
        // Methods register under their own function names.
        addMember(l, (LuaCSFunction)GetRoot);
        addMember(l, (LuaCSFunction)Dispose);
        addMember(l, (LuaCSFunction)CreateFromFile);
        addMember(l, (LuaCSFunction)CreateFromXml);
        addMember(l, (LuaCSFunction)CreateComponent);
        addMember(l, (LuaCSFunction)CreateLayoutByImg);
        addMember(l, (LuaCSFunction)CreateLayout);
        addMember(l, (LuaCSFunction)CreateAtlas);
        addMember(l, (LuaCSFunction)AddImage);
        addMember(l, (LuaCSFunction)AddAtlas);
        addMember(l, (LuaCSFunction)CleanMap);
        addMember(l, (LuaCSFunction)ReadFields);
        // Constants and Instance get a getter, no setter and false as the last argument; the
        // ScrollBar fields, whose getters read a self, pass true instead.
        addMember(l, "UERoot_ClassName", get_UERoot_ClassName, null, false);
        addMember(l, "UEButton_ClassName", get_UEButton_ClassName, null, false);
        addMember(l, "UEToggleButton_ClassName", get_UEToggleButton_ClassName, null, false);
        addMember(l, "UEImageBox_ClassName", get_UEImageBox_ClassName, null, false);
        addMember(l, "UELabel_ClassName", get_UELabel_ClassName, null, false);
        addMember(l, "UECanvas_ClassName", get_UECanvas_ClassName, null, false);
        addMember(l, "UETextInput_ClassName", get_UETextInput_ClassName, null, false);
        addMember(l, "UETextBox_ClassName", get_UETextBox_ClassName, null, false);
        addMember(l, "UETextBoxHtml_ClassName", get_UETextBoxHtml_ClassName, null, false);
        addMember(l, "UEFileNode_ClassName", get_UEFileNode_ClassName, null, false);
        addMember(l, "UEScrollPan_ClassName", get_UEScrollPan_ClassName, null, false);
        addMember(l, "UEGauge_ClassName", get_UEGauge_ClassName, null, false);
        addMember(l, "Instance", get_Instance, null, false);
        // The constructor is the function Lua calls to make an editor, and UIFactory is passed as
        // the base type.
        createTypeMetatable(l, constructor, typeof(CommonUI.Editor.UIEditor), typeof(CommonUI.UIFactory));
    }
}
