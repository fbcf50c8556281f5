/*
 * Exposes EquipXiangqing to Lua through SLua, with a two-argument constructor and Show and Close
 * methods, registered by reg with CommonUI.Node.DisplayNode as the Lua parent type.
 */
using System;
using LuaInterface;
using SLua;
using UnityEngine;

public class Lua_EquipXiangqing : LuaObject
{
	
	#region Register
	
	public Lua_EquipXiangqing()
	{
	}
	
	[MonoPInvokeCallbackAttribute (typeof(LuaCSFunction))]
	public static int constructor (IntPtr l)
	{
		// The argument count is not checked, so slot 2 must hold EquipsItemData and slot 3
		// HeroData, or the type check throws and becomes a Lua error.
		try {
			EquipXiangqing o;
			EquipsItemData a1;
			checkType<EquipsItemData> (l, 2, out a1);
			HeroData a2;
			checkType<HeroData> (l, 3, out a2);
			o = new EquipXiangqing(a1, a2);
			pushValue (l, o);
			return 1;
		} catch (Exception e) {
			LuaDLL.luaL_error (l, e.ToString ());
			return 0;
		}
	}
	
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	public static int Show (IntPtr l)
	{
		try {
			EquipXiangqing self = (EquipXiangqing)checkSelf (l);
			bool a1;
			checkType (l, 2, out a1);
			self.Show (a1);
			return 0;
		} catch (Exception e) {
			LuaDLL.luaL_error (l, e.ToString ());
			return 0;
		}
	}
	
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	public static int Close (IntPtr l)
	{
		try {
			EquipXiangqing self = (EquipXiangqing)checkSelf (l);
			bool a1;
			checkType (l, 2, out a1);
			self.Close (a1);
			return 0;
		} catch (Exception e) {
			LuaDLL.luaL_error (l, e.ToString ());
			return 0;
		}
	}
	
	public static void reg (IntPtr l)
	{
		getTypeTable (l, "EquipXiangqing");
		addMember (l, Show);
		addMember (l, Close);
		// Passing DisplayNode as the base type lets scripts reach that type's registered members
		// on an EquipXiangqing.
		createTypeMetatable (l, constructor, typeof(EquipXiangqing), typeof(CommonUI.Node.DisplayNode));
	}
	#endregion
}
