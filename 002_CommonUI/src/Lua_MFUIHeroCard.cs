/*
 * Binds MFUIHeroCard to Lua through SLua, so scripts can construct cards, call their update,
 * effect, text and sizing methods, and read or write several fields. The constructor picks a C#
 * overload by counting the values on the stack. Instance wrappers take the card from slot 1 and
 * their arguments from slot 2 onward, in the C# parameter order. reg wires all of this into a Lua
 * type table and records CommonUI.Node.DisplayNode as the parent type. Every wrapper turns a
 * thrown exception into a Lua error.
 */
using System;

public class Lua_MFUIHeroCard : SLua.LuaObject
{
    #region Constructors

    [LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
    static public int constructor(System.IntPtr l)
    {
        try
        {
            // lua_gettop counts every value on the stack, including slot 1, so argc is one more
            // than the number of constructor arguments: 2 means one argument, 3 means two and 5
            // means four.
            int argc = LuaInterface.LuaDLL.lua_gettop(l);
            MFUIHeroCard o;
            // Example: a call with only a HeroData leaves slot 1 plus that value, so argc is 2 and
            // the one-argument overload runs.
            if (argc == 2)
            {
                HeroData arg0;
                SLua.LuaObject.checkType(l, 2, out arg0);
                o = new MFUIHeroCard(arg0);
                // The new card is pushed back to Lua, and returning 1 reports that single result.
                SLua.LuaObject.pushValue(l, o);
                return 1;
            }
            else if (argc == 5)
            {
                HeroData arg0;
                SLua.LuaObject.checkType(l, 2, out arg0);
                MFUIFormBase arg1;
                SLua.LuaObject.checkType(l, 3, out arg1);
                System.Single arg2;
                SLua.LuaObject.checkType(l, 4, out arg2);
                System.Single arg3;
                SLua.LuaObject.checkType(l, 5, out arg3);
                o = new MFUIHeroCard(arg0, arg1, arg2, arg3);
                SLua.LuaObject.pushValue(l, o);
                return 1;
            }
            else if (argc == 3)
            {
                HeroData arg0;
                SLua.LuaObject.checkType(l, 2, out arg0);
                MFUIFormBase arg1;
                SLua.LuaObject.checkType(l, 3, out arg1);
                o = new MFUIHeroCard(arg0, arg1);
                SLua.LuaObject.pushValue(l, o);
                return 1;
            }
            else
            {
                // Any other count, such as argc 4 (three arguments) or argc 1 (none), has no
                // matching overload and raises a Lua error instead of building a card.
                LuaInterface.LuaDLL.luaL_error(l, "New object failed.");
                return 0;
            }
        }
        catch (Exception e)
        {
            LuaInterface.LuaDLL.luaL_error(l, e.ToString());
            return 0;
        }
    }
    #endregion

    #region Methods

    [LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
    public static int Update(System.IntPtr l)
    {
        try
        {
            MFUIHeroCard self = (MFUIHeroCard)checkSelf(l);
            HeroData arg0;
            // The new HeroData is read from slot 2 and passed to the card's own Update method.
            SLua.LuaObject.checkType(l, 2, out arg0);
            self.Update(arg0);
            return 0;
        }
        catch (Exception e)
        {
            LuaInterface.LuaDLL.luaL_error(l, e.ToString());
            return 0;
        }
    }

    [LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
    public static int showStatUpEffect(System.IntPtr l)
    {
        try
        {
            MFUIHeroCard self = (MFUIHeroCard)checkSelf(l);
            TabUIHeroValue arg0;
            // The stat value from slot 2 is passed unchanged to showStatUpEffect.
            SLua.LuaObject.checkType(l, 2, out arg0);
            self.showStatUpEffect(arg0);
            return 0;
        }
        catch (Exception e)
        {
            LuaInterface.LuaDLL.luaL_error(l, e.ToString());
            return 0;
        }
    }

    [LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
    public static int FinishTipShow(System.IntPtr l)
    {
        try
        {
            MFUIHeroCard self = (MFUIHeroCard)checkSelf(l);
            // No arguments beyond the receiver are read.
            self.FinishTipShow();
            return 0;
        }
        catch (Exception e)
        {
            LuaInterface.LuaDLL.luaL_error(l, e.ToString());
            return 0;
        }
    }

    [LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
    public static int ShowFlyTxt(System.IntPtr l)
    {
        try
        {
            MFUIHeroCard self = (MFUIHeroCard)checkSelf(l);
            // ShowFlyTxt takes three arguments in fixed order: a list of strings from slot 2, a
            // Point2D from slot 3 and an int from slot 4. A Lua caller must supply them in that
            // order.
            System.Collections.Generic.List<System.String> arg0;
            SLua.LuaObject.checkType(l, 2, out arg0);
            CommonUI.Gemo.Point2D arg1;
            SLua.LuaObject.checkType(l, 3, out arg1);
            System.Int32 arg2;
            SLua.LuaObject.checkType(l, 4, out arg2);
            self.ShowFlyTxt(arg0, arg1, arg2);
            return 0;
        }
        catch (Exception e)
        {
            LuaInterface.LuaDLL.luaL_error(l, e.ToString());
            return 0;
        }
    }

    [LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
    public static int Dispose(System.IntPtr l)
    {
        try
        {
            MFUIHeroCard self = (MFUIHeroCard)checkSelf(l);
            // Unlike the manager's Dispose, this one takes no flag, so only the receiver is read.
            self.Dispose();
            return 0;
        }
        catch (Exception e)
        {
            LuaInterface.LuaDLL.luaL_error(l, e.ToString());
            return 0;
        }
    }

    [LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
    public static int SetExpectedSize(System.IntPtr l)
    {
        try
        {
            MFUIHeroCard self = (MFUIHeroCard)checkSelf(l);
            System.Single arg0;
            // The two floats come from slots 2 and 3 and are forwarded in the same order.
            SLua.LuaObject.checkType(l, 2, out arg0);
            System.Single arg1;
            SLua.LuaObject.checkType(l, 3, out arg1);
            self.SetExpectedSize(arg0, arg1);
            return 0;
        }
        catch (Exception e)
        {
            LuaInterface.LuaDLL.luaL_error(l, e.ToString());
            return 0;
        }
    }

    [LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
    public static int SetExpectedScale(System.IntPtr l)
    {
        try
        {
            MFUIHeroCard self = (MFUIHeroCard)checkSelf(l);
            System.Single arg0;
            // Same two-float layout as SetExpectedSize.
            SLua.LuaObject.checkType(l, 2, out arg0);
            System.Single arg1;
            SLua.LuaObject.checkType(l, 3, out arg1);
            self.SetExpectedScale(arg0, arg1);
            return 0;
        }
        catch (Exception e)
        {
            LuaInterface.LuaDLL.luaL_error(l, e.ToString());
            return 0;
        }
    }

    [LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
    public static int SetAllExpectedSize(System.IntPtr l)
    {
        try
        {
            MFUIHeroCard self = (MFUIHeroCard)checkSelf(l);
            System.Single arg0;
            // Same two-float layout again, forwarded to SetAllExpectedSize.
            SLua.LuaObject.checkType(l, 2, out arg0);
            System.Single arg1;
            SLua.LuaObject.checkType(l, 3, out arg1);
            self.SetAllExpectedSize(arg0, arg1);
            return 0;
        }
        catch (Exception e)
        {
            LuaInterface.LuaDLL.luaL_error(l, e.ToString());
            return 0;
        }
    }

    #endregion

    #region Properties

    [LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
    public static int get_SKILL_NUM(System.IntPtr l)
    {
        try
        {
            // Static read with no receiver check, so the value can be read from the type table
            // itself.
            SLua.LuaObject.pushValue(l, MFUIHeroCard.SKILL_NUM);
            return 1;
        }
        catch (Exception e)
        {
            LuaInterface.LuaDLL.luaL_error(l, e.ToString());
            return 0;
        }
    }

    [LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
    public static int get_animStarWidth(System.IntPtr l)
    {
        try
        {
            SLua.LuaObject.pushValue(l, MFUIHeroCard.animStarWidth);
            return 1;
        }
        catch (Exception e)
        {
            LuaInterface.LuaDLL.luaL_error(l, e.ToString());
            return 0;
        }
    }

    [LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
    public static int set_animStarWidth(System.IntPtr l)
    {
        try
        {
            // Static setter: the int from slot 2 is written to a static field, so the new value is
            // shared by every card instance.
            System.Int32 v;
            SLua.LuaObject.checkType(l, 2, out v);
            MFUIHeroCard.animStarWidth = v;
            return 0;
        }
        catch (Exception e)
        {
            LuaInterface.LuaDLL.luaL_error(l, e.ToString());
            return 0;
        }
    }

    [LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
    public static int set_ScaleX(System.IntPtr l)
    {
        try
        {
            // reg registers no getter for ScaleX, ScaleY, StarOffsetX or StarOffsetY, so from Lua
            // these four can only be assigned.
            MFUIHeroCard self = (MFUIHeroCard)checkSelf(l);
            System.Single v;
            SLua.LuaObject.checkType(l, 2, out v);
            self.ScaleX = v;
            return 0;
        }
        catch (Exception e)
        {
            LuaInterface.LuaDLL.luaL_error(l, e.ToString());
            return 0;
        }
    }

    [LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
    public static int set_ScaleY(System.IntPtr l)
    {
        try
        {
            // Reads a float from slot 2 and assigns it to the card in slot 1.
            MFUIHeroCard self = (MFUIHeroCard)checkSelf(l);
            System.Single v;
            SLua.LuaObject.checkType(l, 2, out v);
            self.ScaleY = v;
            return 0;
        }
        catch (Exception e)
        {
            LuaInterface.LuaDLL.luaL_error(l, e.ToString());
            return 0;
        }
    }

    [LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
    public static int set_StarOffsetX(System.IntPtr l)
    {
        try
        {
            // Same float setter shape as ScaleX.
            MFUIHeroCard self = (MFUIHeroCard)checkSelf(l);
            System.Single v;
            SLua.LuaObject.checkType(l, 2, out v);
            self.StarOffsetX = v;
            return 0;
        }
        catch (Exception e)
        {
            LuaInterface.LuaDLL.luaL_error(l, e.ToString());
            return 0;
        }
    }

    [LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
    public static int set_StarOffsetY(System.IntPtr l)
    {
        try
        {
            // Same float setter shape, writing StarOffsetY.
            MFUIHeroCard self = (MFUIHeroCard)checkSelf(l);
            System.Single v;
            SLua.LuaObject.checkType(l, 2, out v);
            self.StarOffsetY = v;
            return 0;
        }
        catch (Exception e)
        {
            LuaInterface.LuaDLL.luaL_error(l, e.ToString());
            return 0;
        }
    }

    #endregion

    #region Registration
    public static void reg(System.IntPtr l)
    {
        // Opens the Lua table named MFUIHeroCard, which the following calls fill.
        getTypeTable(l, "MFUIHeroCard");
        // Each method is bound under its wrapper's own name.
        addMember(l, Update);
        addMember(l, showStatUpEffect);
        addMember(l, FinishTipShow);
        addMember(l, ShowFlyTxt);
        addMember(l, Dispose);
        addMember(l, SetExpectedSize);
        addMember(l, SetExpectedScale);
        addMember(l, SetAllExpectedSize);
        // false marks static members; SKILL_NUM has a null setter, so it is read-only, while
        // animStarWidth is both readable and writable.
        addMember(l, "SKILL_NUM", get_SKILL_NUM, null, false);
        addMember(l, "animStarWidth", get_animStarWidth, set_animStarWidth, false);
        // true marks instance members, and the null getters make these four write-only.
        addMember(l, "ScaleX", null, set_ScaleX, true);
        addMember(l, "ScaleY", null, set_ScaleY, true);
        addMember(l, "StarOffsetX", null, set_StarOffsetX, true);
        addMember(l, "StarOffsetY", null, set_StarOffsetY, true);
        // Passing constructor lets Lua calls on the type reach the argument-count dispatch above,
        // and the last argument records DisplayNode as the parent type of the card.
        createTypeMetatable(l, constructor, typeof(MFUIHeroCard), typeof(CommonUI.Node.DisplayNode));
    }
    #endregion
}
