/*
 * Exposes MFUIIcon58 to Lua through SLua: reg adds one method and five properties to the
 * MFUIIcon58 type table and creates its metatable with MFUIQualityBox as parent type. Every
 * wrapper reads the target from stack slot 1 and its argument from slot 2 onward, forwards the
 * call, and turns any exception into a Lua error with the exception text. Only Hero has a getter;
 * Num, NumText, NumColor and NumFontSize can be set from Lua but not read.
 */
using System;
using LuaInterface;
using SLua;

public class Lua_MFUIIcon58 : LuaObject
{
	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static public int constructor(IntPtr l)
	{
		try
		{
			// The stack is not inspected, so any arguments passed from Lua are ignored and a
			// default icon is created.
			MFUIIcon58 o = new MFUIIcon58();
			pushValue(l, o);
			return 1;
		}
		catch (Exception e)
		{
			LuaDLL.luaL_error(l, e.ToString());
		}
		return 0;
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static public int SetHeadQualityImg(IntPtr l)
	{
		try
		{
			MFUIIcon58 self = (MFUIIcon58)checkSelf(l);
			System.Int32 a1;
			checkType(l, 2, out a1);
			System.Int32 a2;
			checkType(l, 3, out a2);
			System.Int32 a3;
			checkType(l, 4, out a3);
			self.SetHeadQualityImg(a1, a2, a3);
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
			MFUIIcon58 self = (MFUIIcon58)checkSelf(l);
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
			MFUIIcon58 self = (MFUIIcon58)checkSelf(l);
			HeroConfig v;
			// As on MFUIIcon108, Hero takes a HeroConfig rather than the HeroData used by
			// MFUIHeroIcon.
			checkType<HeroConfig>(l, 2, out v);
			self.Hero = v;
			return 0;
		}
		catch (Exception e)
		{
			LuaDLL.luaL_error(l, e.ToString());
		}
		return 0;
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static public int set_Num(IntPtr l)
	{
		try
		{
			MFUIIcon58 self = (MFUIIcon58)checkSelf(l);
			System.Int32 v;
			checkType(l, 2, out v);
			self.Num = v;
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
			MFUIIcon58 self = (MFUIIcon58)checkSelf(l);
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
	static public int set_NumColor(IntPtr l)
	{
		try
		{
			MFUIIcon58 self = (MFUIIcon58)checkSelf(l);
			System.UInt32 v;
			// NumColor is read as System.UInt32, unlike the Int32 used for Num and NumFontSize.
			checkType(l, 2, out v);
			self.NumColor = v;
			return 0;
		}
		catch (Exception e)
		{
			LuaDLL.luaL_error(l, e.ToString());
		}
		return 0;
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static public int set_NumFontSize(IntPtr l)
	{
		try
		{
			MFUIIcon58 self = (MFUIIcon58)checkSelf(l);
			System.Int32 v;
			checkType(l, 2, out v);
			self.NumFontSize = v;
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
		getTypeTable(l, "MFUIIcon58");
		addMember(l, SetHeadQualityImg);
		addMember(l, "Hero", get_Hero, set_Hero, true);
		addMember(l, "Num", null, set_Num, true);
		addMember(l, "NumText", null, set_NumText, true);
		addMember(l, "NumColor", null, set_NumColor, true);
		addMember(l, "NumFontSize", null, set_NumFontSize, true);
		// MFUIQualityBox is named as the parent type, the same parent MFUIIcon108 uses.
		createTypeMetatable(l, constructor, typeof(MFUIIcon58), typeof(MFUIQualityBox));
	}
}
