/// <summary>
/// Binds UICompment for Lua scripts. The constructor needs a UILayout, and the registered members
/// cover sizing and placement, image assignment, lookup of child nodes by name, drawing and
/// disposal. Among the properties, UserTag, EditName, UserData and Layout can be read and written,
/// while Width and Height are read-only. reg collects these into the type table and parents the
/// metatable to ActionNode so inherited members resolve there. Each callback fetches the instance
/// from slot 1, reads the remaining arguments from slot 2 upward, and reports failures to Lua by
/// turning the caught exception into a Lua error.
/// </summary>
public class Lua_CommonUI_UI_UICompment : SLua.LuaObject {
    public Lua_CommonUI_UI_UICompment() {
    }
    [LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
    public static int constructor(System.IntPtr l) {
        try {
            CommonUI.UI.UICompment compment;
            CommonUI.Layout.UILayout layout;
            // Slot 1 is not read here; the layout argument is taken from slot 2.
            SLua.LuaObject.checkType<CommonUI.Layout.UILayout>(l, 2, out layout);
            // The component is built around the given layout, and Lua receives the new object as
            // its single result.
            compment = new CommonUI.UI.UICompment(layout);
            SLua.LuaObject.pushValue(l, (object)compment);
            return 1;
        } catch (System.Exception e) {
            LuaInterface.LuaDLL.luaL_error(l, e.ToString());
            return 0;
        }
    }
    [LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
    public static int setSize(System.IntPtr l) {
        try {
            // checkSelf takes the component from slot 1, so a script must call comp:setSize(w, h)
            // with colon syntax or pass the component first explicitly.
            CommonUI.UI.UICompment self = (CommonUI.UI.UICompment)SLua.LuaObject.checkSelf(l);
            float width;
            // Width comes from slot 2 and height from slot 3. Lua numbers are doubles, so
            // converting them to float can round very large or very precise values.
            SLua.LuaObject.checkType(l, 2, out width);
            float height;
            SLua.LuaObject.checkType(l, 3, out height);
            self.setSize(width, height);
            return 0;
        } catch (System.Exception e) {
            LuaInterface.LuaDLL.luaL_error(l, e.ToString());
            return 0;
        }
    }
    [LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
    public static int SetLocation(System.IntPtr l) {
        try {
            CommonUI.UI.UICompment self = (CommonUI.UI.UICompment)SLua.LuaObject.checkSelf(l);
            float x;
            // x and y are read from slots 2 and 3 in that order, so comp:SetLocation(10, 20)
            // passes x = 10 and y = 20, and swapping the arguments places the component at (20,
            // 10).
            SLua.LuaObject.checkType(l, 2, out x);
            float y;
            SLua.LuaObject.checkType(l, 3, out y);
            self.SetLocation(x, y);
            return 0;
        } catch (System.Exception e) {
            LuaInterface.LuaDLL.luaL_error(l, e.ToString());
            return 0;
        }
    }
    [LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
    public static int SetImage(System.IntPtr l) {
        try {
            CommonUI.UI.UICompment self = (CommonUI.UI.UICompment)SLua.LuaObject.checkSelf(l);
            CommonUI.Display.Image image;
            // SetImage takes two arguments: the Image at slot 2 and a Rectangle2D at slot 3.
            SLua.LuaObject.checkType<CommonUI.Display.Image>(l, 2, out image);
            CommonUI.Gemo.Rectangle2D rect;
            SLua.LuaObject.checkType<CommonUI.Gemo.Rectangle2D>(l, 3, out rect);
            self.SetImage(image, rect);
            return 0;
        } catch (System.Exception e) {
            LuaInterface.LuaDLL.luaL_error(l, e.ToString());
            return 0;
        }
    }
    [LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
    public static int GetUI(System.IntPtr l) {
        try {
            CommonUI.UI.UICompment self = (CommonUI.UI.UICompment)SLua.LuaObject.checkSelf(l);
            string name;
            SLua.LuaObject.checkType(l, 2, out name);
            // The name lookup is delegated to UICompment.GetUI, and whatever node it returns,
            // including null, is handed to pushValue as the single result.
            CommonUI.Node.DisplayNode node = self.GetUI(name);
            SLua.LuaObject.pushValue(l, (object)node);
            return 1;
        } catch (System.Exception e) {
            LuaInterface.LuaDLL.luaL_error(l, e.ToString());
            return 0;
        }
    }
    [LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
    public static int Draw(System.IntPtr l) {
        try {
            CommonUI.UI.UICompment self = (CommonUI.UI.UICompment)SLua.LuaObject.checkSelf(l);
            CommonUI.Display.Graphics graphics;
            SLua.LuaObject.checkType<CommonUI.Display.Graphics>(l, 2, out graphics);
            ((CommonUI.Node.DisplayNode)self).Draw(graphics);
            return 0;
        } catch (System.Exception e) {
            LuaInterface.LuaDLL.luaL_error(l, e.ToString());
            return 0;
        }
    }
    [LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
    public static int Dispose(System.IntPtr l) {
        try {
            CommonUI.UI.UICompment self = (CommonUI.UI.UICompment)SLua.LuaObject.checkSelf(l);
            ((CommonUI.Node.DisplayNode)self).Dispose();
            return 0;
        } catch (System.Exception e) {
            LuaInterface.LuaDLL.luaL_error(l, e.ToString());
            return 0;
        }
    }
    [LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
    public static int get_UserTag(System.IntPtr l) {
        try {
            CommonUI.UI.UICompment self = (CommonUI.UI.UICompment)SLua.LuaObject.checkSelf(l);
            SLua.LuaObject.pushValue(l, self.UserTag);
            return 1;
        } catch (System.Exception e) {
            LuaInterface.LuaDLL.luaL_error(l, e.ToString());
            return 0;
        }
    }
    [LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
    public static int set_UserTag(System.IntPtr l) {
        try {
            CommonUI.UI.UICompment self = (CommonUI.UI.UICompment)SLua.LuaObject.checkSelf(l);
            int userTag;
            SLua.LuaObject.checkType(l, 2, out userTag);
            // The int read from slot 2 replaces the tag, and nothing is returned to Lua.
            self.UserTag = userTag;
            return 0;
        } catch (System.Exception e) {
            LuaInterface.LuaDLL.luaL_error(l, e.ToString());
            return 0;
        }
    }
    [LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
    public static int get_EditName(System.IntPtr l) {
        try {
            CommonUI.UI.UICompment self = (CommonUI.UI.UICompment)SLua.LuaObject.checkSelf(l);
            SLua.LuaObject.pushValue(l, self.EditName);
            return 1;
        } catch (System.Exception e) {
            LuaInterface.LuaDLL.luaL_error(l, e.ToString());
            return 0;
        }
    }
    [LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
    public static int set_EditName(System.IntPtr l) {
        try {
            CommonUI.UI.UICompment self = (CommonUI.UI.UICompment)SLua.LuaObject.checkSelf(l);
            string editName;
            // The name is read as a string from slot 2 and assigned directly, with no check
            // against other names in this binding.
            SLua.LuaObject.checkType(l, 2, out editName);
            self.EditName = editName;
            return 0;
        } catch (System.Exception e) {
            LuaInterface.LuaDLL.luaL_error(l, e.ToString());
            return 0;
        }
    }
    [LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
    public static int get_UserData(System.IntPtr l) {
        try {
            CommonUI.UI.UICompment self = (CommonUI.UI.UICompment)SLua.LuaObject.checkSelf(l);
            // The stored value is pushed as a plain object, so Lua gets back whatever was last
            // assigned, without conversion in this binding.
            SLua.LuaObject.pushValue(l, (object)self.UserData);
            return 1;
        } catch (System.Exception e) {
            LuaInterface.LuaDLL.luaL_error(l, e.ToString());
            return 0;
        }
    }
    [LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
    public static int set_UserData(System.IntPtr l) {
        try {
            CommonUI.UI.UICompment self = (CommonUI.UI.UICompment)SLua.LuaObject.checkSelf(l);
            object userData;
            // The value is read as a plain object, so this binding places no type restriction on
            // what UserData holds.
            SLua.LuaObject.checkType<object>(l, 2, out userData);
            self.UserData = userData;
            return 0;
        } catch (System.Exception e) {
            LuaInterface.LuaDLL.luaL_error(l, e.ToString());
            return 0;
        }
    }
    [LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
    public static int get_Width(System.IntPtr l) {
        try {
            CommonUI.UI.UICompment self = (CommonUI.UI.UICompment)SLua.LuaObject.checkSelf(l);
            // The getter pushes the current Width. No setter is registered, so Lua cannot assign
            // Width directly.
            SLua.LuaObject.pushValue(l, self.Width);
            return 1;
        } catch (System.Exception e) {
            LuaInterface.LuaDLL.luaL_error(l, e.ToString());
            return 0;
        }
    }
    [LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
    public static int get_Height(System.IntPtr l) {
        try {
            CommonUI.UI.UICompment self = (CommonUI.UI.UICompment)SLua.LuaObject.checkSelf(l);
            SLua.LuaObject.pushValue(l, self.Height);
            return 1;
        } catch (System.Exception e) {
            LuaInterface.LuaDLL.luaL_error(l, e.ToString());
            return 0;
        }
    }
    [LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
    public static int get_Layout(System.IntPtr l) {
        try {
            CommonUI.UI.UICompment self = (CommonUI.UI.UICompment)SLua.LuaObject.checkSelf(l);
            SLua.LuaObject.pushValue(l, (object)self.Layout);
            return 1;
        } catch (System.Exception e) {
            LuaInterface.LuaDLL.luaL_error(l, e.ToString());
            return 0;
        }
    }
    [LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
    public static int set_Layout(System.IntPtr l) {
        try {
            CommonUI.UI.UICompment self = (CommonUI.UI.UICompment)SLua.LuaObject.checkSelf(l);
            CommonUI.Layout.UILayout layout;
            SLua.LuaObject.checkType<CommonUI.Layout.UILayout>(l, 2, out layout);
            // The UILayout at slot 2 is assigned through the Layout setter, which is the same
            // property the getter above reads.
            self.Layout = layout;
            return 0;
        } catch (System.Exception e) {
            LuaInterface.LuaDLL.luaL_error(l, e.ToString());
            return 0;
        }
    }
    public static void reg(System.IntPtr l) {
        SLua.LuaObject.getTypeTable(l, "CommonUI.UI.UICompment");
        // Each addMember call that takes only a function registers it under that function's name,
        // so the Lua method names match these C# names exactly, including the lowercase setSize.
        SLua.LuaObject.addMember(l, (LuaInterface.LuaCSFunction)setSize);
        SLua.LuaObject.addMember(l, (LuaInterface.LuaCSFunction)SetLocation);
        SLua.LuaObject.addMember(l, (LuaInterface.LuaCSFunction)SetImage);
        SLua.LuaObject.addMember(l, (LuaInterface.LuaCSFunction)GetUI);
        SLua.LuaObject.addMember(l, (LuaInterface.LuaCSFunction)Draw);
        SLua.LuaObject.addMember(l, (LuaInterface.LuaCSFunction)Dispose);
        // The trailing true registers each property on instances. A null setter, as for Width and
        // Height, leaves Lua with no write path.
        SLua.LuaObject.addMember(l, "UserTag", (LuaInterface.LuaCSFunction)get_UserTag, (LuaInterface.LuaCSFunction)set_UserTag, true);
        SLua.LuaObject.addMember(l, "EditName", (LuaInterface.LuaCSFunction)get_EditName, (LuaInterface.LuaCSFunction)set_EditName, true);
        SLua.LuaObject.addMember(l, "UserData", (LuaInterface.LuaCSFunction)get_UserData, (LuaInterface.LuaCSFunction)set_UserData, true);
        SLua.LuaObject.addMember(l, "Width", (LuaInterface.LuaCSFunction)get_Width, (LuaInterface.LuaCSFunction)null, true);
        SLua.LuaObject.addMember(l, "Height", (LuaInterface.LuaCSFunction)get_Height, (LuaInterface.LuaCSFunction)null, true);
        SLua.LuaObject.addMember(l, "Layout", (LuaInterface.LuaCSFunction)get_Layout, (LuaInterface.LuaCSFunction)set_Layout, true);
        // ActionNode is passed as the parent type, so members not found in this table are looked
        // up in the table registered for ActionNode.
        SLua.LuaObject.createTypeMetatable(l, (LuaInterface.LuaCSFunction)constructor, typeof(CommonUI.UI.UICompment), typeof(CommonUI.Action.ActionNode));
    }
}
