/*
 * Exposes MFUIIcon108 to Lua through SLua with the same wrapper pattern: each function takes the
 * object from stack slot 1, reads arguments from slot 2 on, calls the C# member and returns the
 * count of values pushed, while exceptions become Lua errors. reg registers two methods, a
 * readable and writable Hero property and a write-only Num, with MFUIQualityBox as parent type.
 */
using System;
using LuaInterface;
using SLua;

public class Lua_MFUIIcon108 : LuaObject
{
	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static public int constructor(IntPtr l)
	{
		try
		{
			// The stack is not inspected, so any arguments passed from Lua are ignored and a
			// default icon is created.
			MFUIIcon108 o = new MFUIIcon108();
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
			MFUIIcon108 self = (MFUIIcon108)checkSelf(l);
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
	static public int SetItem(IntPtr l)
	{
		try
		{
			MFUIIcon108 self = (MFUIIcon108)checkSelf(l);
			Item a1;
			checkType<Item>(l, 2, out a1);
			self.SetItem(a1);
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
			MFUIIcon108 self = (MFUIIcon108)checkSelf(l);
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
			MFUIIcon108 self = (MFUIIcon108)checkSelf(l);
			HeroConfig v;
			// Hero here takes a HeroConfig, whereas MFUIHeroIcon.Hero takes a HeroData.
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
			MFUIIcon108 self = (MFUIIcon108)checkSelf(l);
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

	static public void reg(IntPtr l)
	{
		getTypeTable(l, "MFUIIcon108");
		addMember(l, SetHeadQualityImg);
		addMember(l, SetItem);
		addMember(l, "Hero", get_Hero, set_Hero, true);
		// No getter is registered, so Num can be set from Lua but not read.
		addMember(l, "Num", null, set_Num, true);
		createTypeMetatable(l, constructor, typeof(MFUIIcon108), typeof(MFUIQualityBox));
	}
}
