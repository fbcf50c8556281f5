/*
 * Exposes ZhenfaUI to Lua through SLua. Each static callback receives the Lua state pointer, reads
 * the target object with checkSelf from stack slot 1 and any arguments from slot 2 onward,
 * forwards the call to ZhenfaUI, and returns how many values it pushed back to Lua. Every callback
 * wraps its work in try/catch and reports any .NET exception to Lua as an error carrying the
 * exception text. reg opens the type table, adds the method, constant and property members, and
 * then builds the metatable, so the type only becomes usable from Lua once reg has run.
 */
using System;
using LuaInterface;
using SLua;

/// <summary>
/// Inherits the stack helpers used throughout (checkSelf, checkType, pushValue, addMember,
/// getTypeTable, createTypeMetatable) from LuaObject.
/// </summary>
public class Lua_ZhenfaUI : LuaObject
{
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	public static int constructor(IntPtr l)
	{
		try
		{
			// Lua arguments are ignored here: the object is always built with the parameterless
			// constructor.
			ZhenfaUI o = new ZhenfaUI();
			// The new object is pushed as the single result, which is why this returns 1.
			pushValue(l, o);
			return 1;
		}
		catch (Exception ex)
		{
			// The message is the whole ToString output, so the Lua error includes the exception
			// type and its stack trace.
			LuaDLL.luaL_error(l, ex.ToString());
			return 0;
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	public static int Show(IntPtr l)
	{
		try
		{
			// Slot 1 is the receiver of a colon call such as ui:Show(). If it holds something
			// other than a ZhenfaUI, the cast throws and the catch turns that into a Lua error.
			ZhenfaUI ZhenfaUI = (ZhenfaUI)checkSelf(l);
			ZhenfaUI.Show();
			return 0;
		}
		catch (Exception ex)
		{
			LuaDLL.luaL_error(l, ex.ToString());
			return 0;
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	public static int ShowWithSaveable(IntPtr l)
	{
		try
		{
			ZhenfaUI ZhenfaUI = (ZhenfaUI)checkSelf(l);

            LuaFunction callback;
            // The Lua function comes from slot 2, so the expected call is ui:ShowWithSaveable(fn).
            // A wrong type makes checkType throw.
            checkType(l, 2, out callback);

            ZhenfaUI.ShowWithSaveable(callback);
			return 0;
		}
		catch (Exception ex)
		{
			LuaDLL.luaL_error(l, ex.ToString());
			return 0;
		}
	}

    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    public static int ShowUI(IntPtr l)
    {
        try
        {
            ZhenfaUI ZhenfaUI = (ZhenfaUI)checkSelf(l);

            int index;
            // The index is forwarded without a range check. Any validation is left to
            // ZhenfaUI.ShowUI.
            checkType(l, 2, out index);

            ZhenfaUI.ShowUI(index);
            return 0;
        }
        catch (Exception ex)
        {
            LuaDLL.luaL_error(l, ex.ToString());
            return 0;
        }
    }

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	public static int ShowWithCallback(IntPtr l)
	{
		try
		{
			ZhenfaUI ZhenfaUI = (ZhenfaUI)checkSelf(l);

            ZhenfaUI.DelegateHeroCallback dele;
            // checkDelegate wraps the Lua function in slot 2 as a DelegateHeroCallback. The Lua
            // call order is therefore (self, callback, index), matching the C# argument order
            // (dele, index).
            LuaDelegation.checkDelegate(l, 2, out dele);

            int index;
            // The integer is read from slot 3 because the callback occupies slot 2.
            checkType(l, 3, out index);
			ZhenfaUI.ShowWithCallback(dele,index);
			return 0;
		}
		catch (Exception ex)
		{
			LuaDLL.luaL_error(l, ex.ToString());
			return 0;
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	public static int Init(IntPtr l)
	{
		try
		{
			ZhenfaUI ZhenfaUI = (ZhenfaUI)checkSelf(l);
			ZhenfaUI.Init();
			return 0;
		}
		catch (Exception ex)
		{
			LuaDLL.luaL_error(l, ex.ToString());
			return 0;
		}
	}

    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    public static int HideBackground(IntPtr l)
    {
        try
        {
            ZhenfaUI ZhenfaUI = (ZhenfaUI)checkSelf(l);
            ZhenfaUI.HideBackground();
            return 0;
        }
        catch (Exception ex)
        {
            LuaDLL.luaL_error(l, ex.ToString());
            return 0;
        }
    }

    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    public static int ShowBackground(IntPtr l)
    {
        try
        {
            ZhenfaUI ZhenfaUI = (ZhenfaUI)checkSelf(l);
            ZhenfaUI.ShowBackground();
            return 0;
        }
        catch (Exception ex)
        {
            LuaDLL.luaL_error(l, ex.ToString());
            return 0;
        }
    }

    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    public static int ShowTab(IntPtr l)
    {
        try
        {
            ZhenfaUI ZhenfaUI = (ZhenfaUI)checkSelf(l);

            int index;
            // Like ShowUI, this passes the raw index straight through.
            checkType(l, 2, out index);

            ZhenfaUI.ShowTab(index);
            return 0;
        }
        catch (Exception ex)
        {
            LuaDLL.luaL_error(l, ex.ToString());
            return 0;
        }
    }

    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    static public int get_TAB_BUZHEN(IntPtr l)
    {
        try
        {
            // The tab constants are pushed as literals and never read from ZhenfaUI: TAB_BUZHEN is
            // 1, TAB_ZHENFA 2, TAB_ZHUGONGJI 3, TAB_HUOBAN 4 and TAB_LIANZHEN 5. These getters
            // need no instance.
            pushValue(l, 1);
            return 1;
        }
        catch (Exception e)
        {
            LuaDLL.luaL_error(l, e.ToString());
            return 0;
        }
    }

    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    static public int get_TAB_ZHENFA(IntPtr l)
    {
        try
        {
            pushValue(l, 2);
            return 1;
        }
        catch (Exception e)
        {
            LuaDLL.luaL_error(l, e.ToString());
            return 0;
        }
    }

    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    static public int get_TAB_ZHUGONGJI(IntPtr l)
    {
        try
        {
            pushValue(l, 3);
            return 1;
        }
        catch (Exception e)
        {
            LuaDLL.luaL_error(l, e.ToString());
            return 0;
        }
    }

    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    static public int get_TAB_HUOBAN(IntPtr l)
    {
        try
        {
            pushValue(l, 4);
            return 1;
        }
        catch (Exception e)
        {
            LuaDLL.luaL_error(l, e.ToString());
            return 0;
        }
    }

    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    static public int get_TAB_LIANZHEN(IntPtr l)
    {
        try
        {
            pushValue(l, 5);
            return 1;
        }
        catch (Exception e)
        {
            LuaDLL.luaL_error(l, e.ToString());
            return 0;
        }
    }

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int get_mTabContainer(IntPtr l)
	{
		try
		{
			ZhenfaUI self = (ZhenfaUI)checkSelf(l);
			// Returns the current field value on each access. A null container reaches Lua as nil.
			pushValue(l, self.mTabContainer);
			return 1;
		}
		catch (Exception e)
		{
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int set_mTabContainer(IntPtr l)
	{
		try
		{
			ZhenfaUI self = (ZhenfaUI)checkSelf(l);
			CommonUI.Editor.UI.UECanvas v;
			// Setters read the new value from slot 2, after the receiver. A value that is not a
			// UECanvas throws inside checkType.
			checkType(l, 2, out v);
			self.mTabContainer = v;
			return 0;
		}
		catch (Exception e)
		{
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}

    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    static public int get_CurrFormationTabIndex(IntPtr l)
    {
        try
        {
            ZhenfaUI self = (ZhenfaUI)checkSelf(l);
            pushValue(l, self.CurrFormationTabIndex);
            return 1;
        }
        catch (Exception e)
        {
            LuaDLL.luaL_error(l, e.ToString());
            return 0;
        }
    }

    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    static public int set_CurrFormationTabIndex(IntPtr l)
    {
        try
        {
            ZhenfaUI self = (ZhenfaUI)checkSelf(l);
            int v;
            // The value is stored as given. Nothing here limits it to the TAB constant range 1 to
            // 5.
            checkType(l, 2, out v);
            self.CurrFormationTabIndex = v;
            return 0;
        }
        catch (Exception e)
        {
            LuaDLL.luaL_error(l, e.ToString());
            return 0;
        }
    }

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int get_CurrSelectedFormation(IntPtr l)
	{
		try
		{
			ZhenfaUI self = (ZhenfaUI)checkSelf(l);
			pushValue(l, self.CurrSelectedFormation);
			return 1;
		}
		catch (Exception e)
		{
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int set_CurrSelectedFormation(IntPtr l)
	{
		try
		{
			ZhenfaUI self = (ZhenfaUI)checkSelf(l);
			Formation v;
			// The Formation comes from slot 2 and replaces the current selection directly.
			checkType(l, 2, out v);
			self.CurrSelectedFormation = v;
			return 0;
		}
		catch (Exception e)
		{
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int get_CurrSelectedFormationBuff(IntPtr l)
	{
		try
		{
			ZhenfaUI self = (ZhenfaUI)checkSelf(l);
			pushValue(l, self.CurrSelectedFormationBuff);
			return 1;
		}
		catch (Exception e)
		{
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int set_CurrSelectedFormationBuff(IntPtr l)
	{
		try
		{
			ZhenfaUI self = (ZhenfaUI)checkSelf(l);
			FormationBuffItem v;
			// The buff item is assigned as is, with no check against CurrSelectedFormation.
			checkType(l, 2, out v);
			self.CurrSelectedFormationBuff = v;
			return 0;
		}
		catch (Exception e)
		{
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}


	/// <summary>
	/// The order matters here: getTypeTable starts the ZhenfaUI table, each addMember adds to it,
	/// and createTypeMetatable must come last to finish the type.
	/// </summary>
	public static void reg(IntPtr l)
	{
		getTypeTable(l, "ZhenfaUI");
		addMember(l, Show);
		addMember(l, ShowWithSaveable);
        addMember(l,ShowUI);
		addMember(l, ShowWithCallback);
		addMember(l, Init);
        addMember(l, HideBackground);
        addMember(l, ShowBackground);
        addMember(l, ShowTab);
        // The null setter makes these constants read-only. The false flag registers them as static
        // members, so Lua reads them from the type, as in ZhenfaUI.TAB_BUZHEN, and not from an
        // instance.
        addMember(l, "TAB_BUZHEN", get_TAB_BUZHEN, null, false);
        addMember(l, "TAB_ZHENFA", get_TAB_ZHENFA, null, false);
        addMember(l, "TAB_ZHUGONGJI", get_TAB_ZHUGONGJI, null, false);
        addMember(l, "TAB_HUOBAN", get_TAB_HUOBAN, null, false);
        addMember(l, "TAB_LIANZHEN", get_TAB_LIANZHEN, null, false);
		// The true flag makes these instance properties. Each pairs a getter with a setter, so Lua
		// can both read and assign them on an object.
		addMember(l, "mTabContainer", get_mTabContainer, set_mTabContainer, true);
		addMember(l, "CurrFormationTabIndex", get_CurrFormationTabIndex, set_CurrFormationTabIndex, true);
		addMember(l, "CurrSelectedFormation", get_CurrSelectedFormation, set_CurrSelectedFormation, true);
		addMember(l, "CurrSelectedFormationBuff", get_CurrSelectedFormationBuff, set_CurrSelectedFormationBuff, true);
		// Passing constructor lets Lua create instances. Naming MFUIFormBase as the parent type
		// lets members not found here be looked up through that base type's bindings.
		createTypeMetatable(l, constructor, typeof(ZhenfaUI), typeof (MFUIFormBase));
	}
}
