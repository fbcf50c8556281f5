/*
 * Exposes MFUIHeroIcon to Lua scripts through SLua. reg builds the Lua type table, attaches each
 * method wrapper and property accessor, then creates the metatable with the constructor and
 * MFUIClickableQualityBox as parent type. Each wrapper follows the same path: take the target
 * object from stack slot 1 with checkSelf, read typed arguments from slot 2 onward, call the C#
 * member, and return how many values it pushed onto the Lua stack. Any exception becomes a Lua
 * error carrying the exception text, so script callers see C# failures as ordinary Lua errors.
 * Several properties have a null getter and can only be assigned from Lua.
 */
using System;
using LuaInterface;
using SLua;

public class Lua_MFUIHeroIcon : LuaObject
{
	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static public int constructor(IntPtr l)
	{
		try
		{
			// The count includes slot 1, which is never passed to the constructor, so 1 means a
			// call with no arguments and 2 means one HeroData in slot 2; for example
			// MFUIHeroIcon(hero) from Lua gives argc 2.
			int argc = LuaDLL.lua_gettop(l);

			if (argc == 1)
			{
				MFUIHeroIcon o = new MFUIHeroIcon();
				// Returning 1 tells Lua that one value, the new icon, is on the stack for the
				// caller.
				pushValue(l, o);
				return 1;
			}
			else if (argc == 2)
			{
				HeroData a1;
				checkType<HeroData>(l, 2, out a1);
				MFUIHeroIcon o = new MFUIHeroIcon(a1);
				pushValue(l, o);
				return 1;
			}
			// Any other count, such as a call with two arguments (argc 3), reaches this error and
			// no object is created.
			LuaDLL.luaL_error(l, "New object failed.");
		}
		catch (Exception e)
		{
			// ToString gives the exception type, message and stack trace, so the Lua error shows
			// where the C# call failed.
			LuaDLL.luaL_error(l, e.ToString());
		}
		// C# requires a return on every path; 0 reports that nothing was pushed.
		return 0;
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static public int SetHeadQualityImg(IntPtr l)
	{
		try
		{
			// Slot 1 holds the icon the method was called on (Lua colon syntax), so the three
			// integers follow in slots 2, 3 and 4, passed in that order.
			MFUIHeroIcon self = (MFUIHeroIcon)checkSelf(l);
			System.Int32 a1;
			checkType(l, 2, out a1);
			System.Int32 a2;
			checkType(l, 3, out a2);
			System.Int32 a3;
			checkType(l, 4, out a3);
			self.SetHeadQualityImg(a1, a2, a3);
			// Returning 0 means the call gives Lua no result.
			return 0;
		}
		catch (Exception e)
		{
			LuaDLL.luaL_error(l, e.ToString());
		}
		return 0;
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static public int SetHeadFrame(IntPtr l)
	{
		try
		{
			MFUIHeroIcon self = (MFUIHeroIcon)checkSelf(l);
			System.String a1;
			checkType(l, 2, out a1);
			self.SetHeadFrame(a1);
			return 0;
		}
		catch (Exception e)
		{
			LuaDLL.luaL_error(l, e.ToString());
		}
		return 0;
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static public int SetInactive(IntPtr l)
	{
		try
		{
			MFUIHeroIcon self = (MFUIHeroIcon)checkSelf(l);
			System.Boolean a1;
			checkType(l, 2, out a1);
			self.SetInactive(a1);
			return 0;
		}
		catch (Exception e)
		{
			LuaDLL.luaL_error(l, e.ToString());
		}
		return 0;
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static public int SetExpectedScale(IntPtr l)
	{
		try
		{
			MFUIHeroIcon self = (MFUIHeroIcon)checkSelf(l);
			System.Single a1;
			// SetExpectedScale, SetBossIconSize, SetBossIconPosition and SetOffset share this
			// shape: two floats read from slots 2 and 3, passed in that order, nothing returned.
			checkType(l, 2, out a1);
			System.Single a2;
			checkType(l, 3, out a2);
			self.SetExpectedScale(a1, a2);
			return 0;
		}
		catch (Exception e)
		{
			LuaDLL.luaL_error(l, e.ToString());
		}
		return 0;
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static public int SetBossIconSize(IntPtr l)
	{
		try
		{
			MFUIHeroIcon self = (MFUIHeroIcon)checkSelf(l);
			System.Single a1;
			checkType(l, 2, out a1);
			System.Single a2;
			checkType(l, 3, out a2);
			self.SetBossIconSize(a1, a2);
			return 0;
		}
		catch (Exception e)
		{
			LuaDLL.luaL_error(l, e.ToString());
		}
		return 0;
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static public int SetBossIconPosition(IntPtr l)
	{
		try
		{
			MFUIHeroIcon self = (MFUIHeroIcon)checkSelf(l);
			System.Single a1;
			checkType(l, 2, out a1);
			System.Single a2;
			checkType(l, 3, out a2);
			self.SetBossIconPosition(a1, a2);
			return 0;
		}
		catch (Exception e)
		{
			LuaDLL.luaL_error(l, e.ToString());
		}
		return 0;
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static public int SetOffset(IntPtr l)
	{
		try
		{
			MFUIHeroIcon self = (MFUIHeroIcon)checkSelf(l);
			System.Single a1;
			checkType(l, 2, out a1);
			System.Single a2;
			checkType(l, 3, out a2);
			self.SetOffset(a1, a2);
			return 0;
		}
		catch (Exception e)
		{
			LuaDLL.luaL_error(l, e.ToString());
		}
		return 0;
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static public int get_mImagePlus(IntPtr l)
	{
		try
		{
			MFUIHeroIcon self = (MFUIHeroIcon)checkSelf(l);
			// Pushes the current UEImageBox reference and returns 1 so Lua receives it as the
			// property value.
			pushValue(l, self.mImagePlus);
			return 1;
		}
		catch (Exception e)
		{
			LuaDLL.luaL_error(l, e.ToString());
		}
		return 0;
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static public int set_mImagePlus(IntPtr l)
	{
		try
		{
			MFUIHeroIcon self = (MFUIHeroIcon)checkSelf(l);
			CommonUI.Editor.UI.UEImageBox v;
			// For a property assignment the new value sits in slot 2, right after the object in
			// slot 1; every setter in this binding reads it from there.
			checkType<CommonUI.Editor.UI.UEImageBox>(l, 2, out v);
			self.mImagePlus = v;
			return 0;
		}
		catch (Exception e)
		{
			LuaDLL.luaL_error(l, e.ToString());
		}
		return 0;
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static public int set_NumText(IntPtr l)
	{
		try
		{
			MFUIHeroIcon self = (MFUIHeroIcon)checkSelf(l);
			System.String v;
			checkType(l, 2, out v);
			self.NumText = v;
			return 0;
		}
		catch (Exception e)
		{
			LuaDLL.luaL_error(l, e.ToString());
		}
		return 0;
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static public int set_StarNum(IntPtr l)
	{
		try
		{
			MFUIHeroIcon self = (MFUIHeroIcon)checkSelf(l);
			System.Int32 v;
			checkType(l, 2, out v);
			self.StarNum = v;
			return 0;
		}
		catch (Exception e)
		{
			LuaDLL.luaL_error(l, e.ToString());
		}
		return 0;
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static public int set_StarOffsetY(IntPtr l)
	{
		try
		{
			MFUIHeroIcon self = (MFUIHeroIcon)checkSelf(l);
			System.Single v;
			checkType(l, 2, out v);
			self.StarOffsetY = v;
			return 0;
		}
		catch (Exception e)
		{
			LuaDLL.luaL_error(l, e.ToString());
		}
		return 0;
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static public int set_StarOffsetX(IntPtr l)
	{
		try
		{
			MFUIHeroIcon self = (MFUIHeroIcon)checkSelf(l);
			System.Single v;
			checkType(l, 2, out v);
			self.StarOffsetX = v;
			return 0;
		}
		catch (Exception e)
		{
			LuaDLL.luaL_error(l, e.ToString());
		}
		return 0;
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static public int set_IsShowBossIcon(IntPtr l)
	{
		try
		{
			MFUIHeroIcon self = (MFUIHeroIcon)checkSelf(l);
			System.Boolean v;
			checkType(l, 2, out v);
			self.IsShowBossIcon = v;
			return 0;
		}
		catch (Exception e)
		{
			LuaDLL.luaL_error(l, e.ToString());
		}
		return 0;
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static public int set_Quality(IntPtr l)
	{
		try
		{
			MFUIHeroIcon self = (MFUIHeroIcon)checkSelf(l);
			com.GardeVan.Protocol.QualityColor v;
			// Quality is an enum, so it is read with checkEnum; QualityInt below takes a plain
			// integer instead.
			checkEnum(l, 2, out v);
			self.Quality = v;
			return 0;
		}
		catch (Exception e)
		{
			LuaDLL.luaL_error(l, e.ToString());
		}
		return 0;
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static public int set_QualityInt(IntPtr l)
	{
		try
		{
			MFUIHeroIcon self = (MFUIHeroIcon)checkSelf(l);
			System.Int32 v;
			checkType(l, 2, out v);
			self.QualityInt = v;
			return 0;
		}
		catch (Exception e)
		{
			LuaDLL.luaL_error(l, e.ToString());
		}
		return 0;
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static public int set_HeroImageName(IntPtr l)
	{
		try
		{
			MFUIHeroIcon self = (MFUIHeroIcon)checkSelf(l);
			System.String v;
			checkType(l, 2, out v);
			self.HeroImageName = v;
			return 0;
		}
		catch (Exception e)
		{
			LuaDLL.luaL_error(l, e.ToString());
		}
		return 0;
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static public int get_HeroConfig(IntPtr l)
	{
		try
		{
			MFUIHeroIcon self = (MFUIHeroIcon)checkSelf(l);
			pushValue(l, self.HeroConfig);
			return 1;
		}
		catch (Exception e)
		{
			LuaDLL.luaL_error(l, e.ToString());
		}
		return 0;
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static public int set_HeroConfig(IntPtr l)
	{
		try
		{
			MFUIHeroIcon self = (MFUIHeroIcon)checkSelf(l);
			HeroConfig v;
			// Unlike most properties here, HeroConfig has both a getter and a setter, so Lua can
			// read back what it assigned.
			checkType<HeroConfig>(l, 2, out v);
			self.HeroConfig = v;
			return 0;
		}
		catch (Exception e)
		{
			LuaDLL.luaL_error(l, e.ToString());
		}
		return 0;
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static public int set_IsRecommended(IntPtr l)
	{
		try
		{
			MFUIHeroIcon self = (MFUIHeroIcon)checkSelf(l);
			System.Boolean v;
			checkType(l, 2, out v);
			self.IsRecommended = v;
			return 0;
		}
		catch (Exception e)
		{
			LuaDLL.luaL_error(l, e.ToString());
		}
		return 0;
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static public int get_Hero(IntPtr l)
	{
		try
		{
			MFUIHeroIcon self = (MFUIHeroIcon)checkSelf(l);
			pushValue(l, self.Hero);
			return 1;
		}
		catch (Exception e)
		{
			LuaDLL.luaL_error(l, e.ToString());
		}
		return 0;
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static public int set_Hero(IntPtr l)
	{
		try
		{
			MFUIHeroIcon self = (MFUIHeroIcon)checkSelf(l);
			HeroData v;
			// Hero takes a HeroData, the same type the two-argument constructor accepts, while
			// HeroConfig has its own property above.
			checkType<HeroData>(l, 2, out v);
			self.Hero = v;
			return 0;
		}
		catch (Exception e)
		{
			LuaDLL.luaL_error(l, e.ToString());
		}
		return 0;
	}

	static public void reg(IntPtr l)
	{
		// Opens the Lua-side table named MFUIHeroIcon; the addMember calls that follow attach
		// entries to it and createTypeMetatable at the end completes it, so new members belong
		// between those two calls.
		getTypeTable(l, "MFUIHeroIcon");
		// Method entries pass no name string, unlike the property entries below, which name each
		// property and give a getter and a setter.
		addMember(l, SetHeadQualityImg);
		addMember(l, SetHeadFrame);
		addMember(l, SetInactive);
		addMember(l, SetExpectedScale);
		addMember(l, SetBossIconSize);
		addMember(l, SetBossIconPosition);
		addMember(l, SetOffset);
		// mImagePlus, HeroConfig and Hero are the only properties registered with a getter.
		addMember(l, "mImagePlus", get_mImagePlus, set_mImagePlus, true);
		// A null getter means Lua can assign NumText but has no reader registered for it; the same
		// holds for each property below with null in that place.
		addMember(l, "NumText", null, set_NumText, true);
		addMember(l, "StarNum", null, set_StarNum, true);
		addMember(l, "StarOffsetY", null, set_StarOffsetY, true);
		addMember(l, "StarOffsetX", null, set_StarOffsetX, true);
		addMember(l, "IsShowBossIcon", null, set_IsShowBossIcon, true);
		addMember(l, "Quality", null, set_Quality, true);
		addMember(l, "QualityInt", null, set_QualityInt, true);
		addMember(l, "HeroImageName", null, set_HeroImageName, true);
		addMember(l, "HeroConfig", get_HeroConfig, set_HeroConfig, true);
		addMember(l, "IsRecommended", null, set_IsRecommended, true);
		addMember(l, "Hero", get_Hero, set_Hero, true);
		// Passes the constructor wrapper above and names MFUIClickableQualityBox as the parent
		// type of this binding.
		createTypeMetatable(l, constructor, typeof(MFUIHeroIcon), typeof(MFUIClickableQualityBox));
	}
}
