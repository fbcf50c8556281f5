/// <summary>
/// Exposes CommonUI.UI.UIGauge to Lua via SLua. Each static wrapper takes self from Lua stack slot
/// 1 and arguments from slot 2 onward, forwards the call to the gauge, and returns the number of
/// values it pushed. Methods cover sizing, layout, the gauge's text field and drawing. Six
/// properties get getter and setter pairs, and the two enum-typed ones cross to Lua as integers.
/// Exceptions are caught and reported to Lua as errors with zero results, and reg links the type's
/// metatable to UICompment for inherited members.
/// </summary>
public class Lua_CommonUI_UI_UIGauge : SLua.LuaObject
{
    /// <summary>
    /// Holds no state; all binding work happens in the static methods.
    /// </summary>
    public Lua_CommonUI_UI_UIGauge()
    {
    }

    /// <summary>
    /// Lua-side constructor: reads no arguments, creates a gauge with its parameterless constructor
    /// and returns it as the single result.
    /// </summary>
    [LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
    public static int constructor(System.IntPtr l)
    {
        // Number of values pushed for Lua: 1 on success, 0 once the catch block has reported an
        // error.
        int result;

        try
        {
            CommonUI.UI.UIGauge self = new CommonUI.UI.UIGauge();
            SLua.LuaObject.pushValue(l, self);
            result = 1;
        }
        catch (System.Exception ex)
        {
            // The exception's ToString text, including its stack trace, becomes the message of the
            // Lua error.
            LuaInterface.LuaDLL.luaL_error(l, ex.ToString());
            result = 0;
        }

        return result;
    }

    [LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
    public static int setSize(System.IntPtr l)
    {
        int result;

        try
        {
            // Slot 1 must hold a UIGauge or a subclass; a failed cast throws and is reported
            // through the catch.
            CommonUI.UI.UIGauge self = (CommonUI.UI.UIGauge)SLua.LuaObject.checkSelf(l);
            float f1;
            // The two size values arrive in slots 2 and 3 as floats. The call below goes through
            // the UICompment cast, so an override in UIGauge still runs, but a method that only
            // hides the base one would not.
            SLua.LuaObject.checkType(l, 2, out f1);
            float f2;
            SLua.LuaObject.checkType(l, 3, out f2);
            ((CommonUI.UI.UICompment)self).setSize(f1, f2);
            result = 0;
        }
        catch (System.Exception ex)
        {
            LuaInterface.LuaDLL.luaL_error(l, ex.ToString());
            result = 0;
        }

        return result;
    }

    [LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
    public static int SetPTLayer(System.IntPtr l)
    {
        int result;

        try
        {
            CommonUI.UI.UIGauge self = (CommonUI.UI.UIGauge)SLua.LuaObject.checkSelf(l);
            CommonUI.Layout.UILayout layout = default(CommonUI.Layout.UILayout);
            // Slot 2 must hold a UILayout object, which is passed unchanged to SetPTLayer.
            SLua.LuaObject.checkType<CommonUI.Layout.UILayout>(l, 2, out layout);
            self.SetPTLayer(layout);
            result = 0;
        }
        catch (System.Exception ex)
        {
            LuaInterface.LuaDLL.luaL_error(l, ex.ToString());
            result = 0;
        }

        return result;
    }

    [LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
    public static int InitTextField(System.IntPtr l)
    {
        int result;

        try
        {
            CommonUI.UI.UIGauge self = (CommonUI.UI.UIGauge)SLua.LuaObject.checkSelf(l);
            System.String s;
            // The arguments are read in order: text from slot 2, size as an int from slot 3 and
            // font style as an enum from slot 4. Each slot is checked in turn, so a bad earlier
            // slot throws before later ones are read.
            SLua.LuaObject.checkType(l, 2, out s);
            int size;
            SLua.LuaObject.checkType(l, 3, out size);
            CommonUI.Display.FontStyle fontStyle = default(CommonUI.Display.FontStyle);
            SLua.LuaObject.checkEnum<CommonUI.Display.FontStyle>(l, 4, out fontStyle);
            self.InitTextField(s, size, fontStyle);
            result = 0;
        }
        catch (System.Exception ex)
        {
            LuaInterface.LuaDLL.luaL_error(l, ex.ToString());
            result = 0;
        }

        return result;
    }

    [LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
    public static int SetTextAnchor(System.IntPtr l)
    {
        int result;

        try
        {
            CommonUI.UI.UIGauge self = (CommonUI.UI.UIGauge)SLua.LuaObject.checkSelf(l);
            CommonUI.Display.Anchor anchor = default(CommonUI.Display.Anchor);
            // The anchor comes in as a Lua number, and checkEnum converts it to
            // CommonUI.Display.Anchor.
            SLua.LuaObject.checkEnum<CommonUI.Display.Anchor>(l, 2, out anchor);
            self.SetTextAnchor(anchor);
            result = 0;
        }
        catch (System.Exception ex)
        {
            LuaInterface.LuaDLL.luaL_error(l, ex.ToString());
            result = 0;
        }

        return result;
    }

    [LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
    public static int SetTextColor(System.IntPtr l)
    {
        int result;

        try
        {
            CommonUI.UI.UIGauge self = (CommonUI.UI.UIGauge)SLua.LuaObject.checkSelf(l);
            uint v;
            // The color is read from a Lua number as an unsigned integer. No packing or unpacking
            // happens here, and the raw value is forwarded.
            SLua.LuaObject.checkType(l, 2, out v);
            self.SetTextColor(v);
            result = 0;
        }
        catch (System.Exception ex)
        {
            LuaInterface.LuaDLL.luaL_error(l, ex.ToString());
            result = 0;
        }

        return result;
    }

    [LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
    public static int SetFontSize(System.IntPtr l)
    {
        int result;

        try
        {
            CommonUI.UI.UIGauge self = (CommonUI.UI.UIGauge)SLua.LuaObject.checkSelf(l);
            int num;
            // The font size is read from slot 2 as an int and forwarded.
            SLua.LuaObject.checkType(l, 2, out num);
            self.SetFontSize(num);
            result = 0;
        }
        catch (System.Exception ex)
        {
            LuaInterface.LuaDLL.luaL_error(l, ex.ToString());
            result = 0;
        }

        return result;
    }

    [LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
    public static int Draw(System.IntPtr l)
    {
        int result;

        try
        {
            CommonUI.UI.UIGauge self = (CommonUI.UI.UIGauge)SLua.LuaObject.checkSelf(l);
            CommonUI.Display.Graphics graphics = default(CommonUI.Display.Graphics);
            // Slot 2 supplies the Graphics target; Draw is called through the DisplayNode cast,
            // with the same binding rule as setSize.
            SLua.LuaObject.checkType<CommonUI.Display.Graphics>(l, 2, out graphics);
            ((CommonUI.Node.DisplayNode)self).Draw(graphics);
            result = 0;
        }
        catch (System.Exception ex)
        {
            LuaInterface.LuaDLL.luaL_error(l, ex.ToString());
            result = 0;
        }

        return result;
    }

    [LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
    public static int Dispose(System.IntPtr l)
    {
        int result;

        try
        {
            // Dispose also goes through the DisplayNode cast, and nothing is pushed back.
            CommonUI.UI.UIGauge self = (CommonUI.UI.UIGauge)SLua.LuaObject.checkSelf(l);
            ((CommonUI.Node.DisplayNode)self).Dispose();
            result = 0;
        }
        catch (System.Exception ex)
        {
            LuaInterface.LuaDLL.luaL_error(l, ex.ToString());
            result = 0;
        }

        return result;
    }

    [LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
    public static int get_GaugeType(System.IntPtr l)
    {
        int result;

        try
        {
            CommonUI.UI.UIGauge self = (CommonUI.UI.UIGauge)SLua.LuaObject.checkSelf(l);
            // The enum is cast to int and pushed with pushEnum, so Lua receives the numeric value
            // of GaugeType rather than its name.
            SLua.LuaObject.pushEnum(l, (int)self.GaugeType);
            result = 1;
        }
        catch (System.Exception ex)
        {
            LuaInterface.LuaDLL.luaL_error(l, ex.ToString());
            result = 0;
        }

        return result;
    }

    [LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
    public static int set_GaugeType(System.IntPtr l)
    {
        int result;

        try
        {
            CommonUI.UI.UIGauge self = (CommonUI.UI.UIGauge)SLua.LuaObject.checkSelf(l);
            CommonUI.UI.UIGauge.GAUGE_TYPE gaugeType;
            // This reverses the getter: checkEnum turns the Lua number in slot 2 back into
            // GAUGE_TYPE.
            SLua.LuaObject.checkEnum<CommonUI.UI.UIGauge.GAUGE_TYPE>(l, 2, out gaugeType);
            self.GaugeType = gaugeType;
            result = 0;
        }
        catch (System.Exception ex)
        {
            LuaInterface.LuaDLL.luaL_error(l, ex.ToString());
            result = 0;
        }

        return result;
    }

    [LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
    public static int get_Percent(System.IntPtr l)
    {
        int result;

        try
        {
            CommonUI.UI.UIGauge self = (CommonUI.UI.UIGauge)SLua.LuaObject.checkSelf(l);
            // The binding does no range check on Percent, either here or in the setter, and values
            // pass straight between Lua and the property.
            SLua.LuaObject.pushValue(l, self.Percent);
            result = 1;
        }
        catch (System.Exception ex)
        {
            LuaInterface.LuaDLL.luaL_error(l, ex.ToString());
            result = 0;
        }

        return result;
    }

    [LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
    public static int set_Percent(System.IntPtr l)
    {
        int result;

        try
        {
            CommonUI.UI.UIGauge self = (CommonUI.UI.UIGauge)SLua.LuaObject.checkSelf(l);
            float f;
            // The float from slot 2 is assigned directly to Percent.
            SLua.LuaObject.checkType(l, 2, out f);
            self.Percent = f;
            result = 0;
        }
        catch (System.Exception ex)
        {
            LuaInterface.LuaDLL.luaL_error(l, ex.ToString());
            result = 0;
        }

        return result;
    }

    [LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
    public static int get_Orientation(System.IntPtr l)
    {
        int result;

        try
        {
            CommonUI.UI.UIGauge self = (CommonUI.UI.UIGauge)SLua.LuaObject.checkSelf(l);
            // Orientation makes the same integer round trip as GaugeType, through pushEnum here
            // and checkEnum in the setter.
            SLua.LuaObject.pushEnum(l, (int)self.Orientation);
            result = 1;
        }
        catch (System.Exception ex)
        {
            LuaInterface.LuaDLL.luaL_error(l, ex.ToString());
            result = 0;
        }

        return result;
    }

    [LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
    public static int set_Orientation(System.IntPtr l)
    {
        int result;

        try
        {
            CommonUI.UI.UIGauge self = (CommonUI.UI.UIGauge)SLua.LuaObject.checkSelf(l);
            CommonUI.UI.UIGauge.GAUGE_ORIENTATION orientation;
            // Slot 2 is converted to GAUGE_ORIENTATION before it is assigned.
            SLua.LuaObject.checkEnum<CommonUI.UI.UIGauge.GAUGE_ORIENTATION>(l, 2, out orientation);
            self.Orientation = orientation;
            result = 0;
        }
        catch (System.Exception ex)
        {
            LuaInterface.LuaDLL.luaL_error(l, ex.ToString());
            result = 0;
        }

        return result;
    }

    [LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
    public static int get_ShowPercent(System.IntPtr l)
    {
        int result;

        try
        {
            CommonUI.UI.UIGauge self = (CommonUI.UI.UIGauge)SLua.LuaObject.checkSelf(l);
            // Boolean getters push a Lua boolean and return 1.
            SLua.LuaObject.pushValue(l, self.ShowPercent);
            result = 1;
        }
        catch (System.Exception ex)
        {
            LuaInterface.LuaDLL.luaL_error(l, ex.ToString());
            result = 0;
        }

        return result;
    }

    [LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
    public static int set_ShowPercent(System.IntPtr l)
    {
        int result;

        try
        {
            CommonUI.UI.UIGauge self = (CommonUI.UI.UIGauge)SLua.LuaObject.checkSelf(l);
            bool v;
            SLua.LuaObject.checkType(l, 2, out v);
            self.ShowPercent = v;
            result = 0;
        }
        catch (System.Exception ex)
        {
            LuaInterface.LuaDLL.luaL_error(l, ex.ToString());
            result = 0;
        }

        return result;
    }

    [LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
    public static int get_Text(System.IntPtr l)
    {
        int result;

        try
        {
            CommonUI.UI.UIGauge self = (CommonUI.UI.UIGauge)SLua.LuaObject.checkSelf(l);
            // Text is pushed as the single return value.
            SLua.LuaObject.pushValue(l, self.Text);
            result = 1;
        }
        catch (System.Exception ex)
        {
            LuaInterface.LuaDLL.luaL_error(l, ex.ToString());
            result = 0;
        }

        return result;
    }

    [LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
    public static int set_Text(System.IntPtr l)
    {
        int result;

        try
        {
            CommonUI.UI.UIGauge self = (CommonUI.UI.UIGauge)SLua.LuaObject.checkSelf(l);
            System.String s;
            // The string is read from slot 2 and assigned to Text.
            SLua.LuaObject.checkType(l, 2, out s);
            self.Text = s;
            result = 0;
        }
        catch (System.Exception ex)
        {
            LuaInterface.LuaDLL.luaL_error(l, ex.ToString());
            result = 0;
        }

        return result;
    }

    [LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
    public static int get_ShowText(System.IntPtr l)
    {
        int result;

        try
        {
            CommonUI.UI.UIGauge self = (CommonUI.UI.UIGauge)SLua.LuaObject.checkSelf(l);
            SLua.LuaObject.pushValue(l, self.ShowText);
            result = 1;
        }
        catch (System.Exception ex)
        {
            LuaInterface.LuaDLL.luaL_error(l, ex.ToString());
            result = 0;
        }

        return result;
    }

    [LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
    public static int set_ShowText(System.IntPtr l)
    {
        int result;

        try
        {
            CommonUI.UI.UIGauge self = (CommonUI.UI.UIGauge)SLua.LuaObject.checkSelf(l);
            bool v;
            // Slot 2 is read as a boolean and assigned to ShowText.
            SLua.LuaObject.checkType(l, 2, out v);
            self.ShowText = v;
            result = 0;
        }
        catch (System.Exception ex)
        {
            LuaInterface.LuaDLL.luaL_error(l, ex.ToString());
            result = 0;
        }

        return result;
    }

    public static void reg(System.IntPtr l)
    {
        // Opens the table named after the full type name; the addMember calls below fill it, so
        // this call has to come first.
        SLua.LuaObject.getTypeTable(l, "CommonUI.UI.UIGauge");
        // Methods are registered under their own C# names, so Lua calls them with colon syntax,
        // which puts the gauge in slot 1 as every wrapper expects.
        SLua.LuaObject.addMember(l, setSize);
        SLua.LuaObject.addMember(l, SetPTLayer);
        SLua.LuaObject.addMember(l, InitTextField);
        SLua.LuaObject.addMember(l, SetTextAnchor);
        SLua.LuaObject.addMember(l, SetTextColor);
        SLua.LuaObject.addMember(l, SetFontSize);
        SLua.LuaObject.addMember(l, Draw);
        SLua.LuaObject.addMember(l, Dispose);
        // Each property pairs its getter and setter under the given name, and the trailing true
        // marks it as an instance member.
        SLua.LuaObject.addMember(l, "GaugeType", get_GaugeType, set_GaugeType, true);
        SLua.LuaObject.addMember(l, "Percent", get_Percent, set_Percent, true);
        SLua.LuaObject.addMember(l, "Orientation", get_Orientation, set_Orientation, true);
        SLua.LuaObject.addMember(l, "ShowPercent", get_ShowPercent, set_ShowPercent, true);
        SLua.LuaObject.addMember(l, "Text", get_Text, set_Text, true);
        SLua.LuaObject.addMember(l, "ShowText", get_ShowText, set_ShowText, true);
        // Runs last to finish the table: it binds the constructor and names UICompment as the
        // parent type, so members not registered here resolve through that type's binding.
        SLua.LuaObject.createTypeMetatable(l, constructor, typeof(CommonUI.UI.UIGauge), typeof(CommonUI.UI.UICompment));
    }
}
