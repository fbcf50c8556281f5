/*
 * Exposes EquipView to Lua scripts through SLua, with a constructor plus a getter and setter for
 * each of twelve data members, all bound under the Lua type name EquipView by reg. Each callback
 * reads its input from the Lua stack l, with the object in slot 1 and any new value in slot 2. It
 * returns the number of values it pushed. Every callback catches exceptions and raises them as Lua
 * errors carrying the exception text.
 */
using System;
using LuaInterface;
using SLua;
using UnityEngine;
using com.GardeVan.Protocol;

/// <summary>
/// Its static methods are the native entry points Lua calls, and the class keeps no state of its
/// own, so each call works only on the EquipView found on the stack.
/// </summary>
public class Lua_EquipView : LuaObject
{
	
	#region Register
	
	public Lua_EquipView()
	{
	}
	
	/// <summary>
	/// Chooses an EquipView constructor by how many values are on the stack; slot 1 is never read
	/// as an argument, so real arguments start at slot 2.
	/// </summary>
	[MonoPInvokeCallbackAttribute (typeof(LuaCSFunction))]
	public static int constructor (IntPtr l)
	{
		try {
			int argc = LuaDLL.lua_gettop (l);
			
			// One value means no arguments were given, so the parameterless constructor runs.
			if (argc == 1) {
				EquipView o = new EquipView();
				pushValue (l, o);
				return 1;
			} else if (argc == 2) {
				ItemView a1;
				checkType<ItemView> (l, 2, out a1);
				EquipView o = new EquipView(a1);
				pushValue (l, o);
				return 1;
			}
			// Any other count, such as three values, ends in a Lua error with a fixed message and
			// no object.
			LuaDLL.luaL_error (l, "New object failed.");
			return 0;
		} catch (Exception e) {
			LuaDLL.luaL_error (l, e.ToString ());
			return 0;
		}
	}
	
	/// <summary>
	/// Getters push exactly one value and return 1, the count Lua takes as the number of results;
	/// if slot 1 is not an EquipView the cast throws, and that becomes a Lua error.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	public static int get_id (IntPtr l)
	{
		try {
			EquipView self = (EquipView)checkSelf (l);
			pushValue (l, self.id);
			return 1;
		} catch (Exception e) {
			LuaDLL.luaL_error (l, e.ToString ());
			return 0;
		}
	}
	
	/// <summary>
	/// Setters take the object from slot 1 and the new value from slot 2, assign it and return 0,
	/// since nothing is pushed back.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	public static int set_id (IntPtr l)
	{
		try {
			EquipView self = (EquipView)checkSelf (l);
			string v;
			checkType (l, 2, out v);
			self.id = v;
			return 0;
		} catch (Exception e) {
			LuaDLL.luaL_error (l, e.ToString ());
			return 0;
		}
	}
	
	/// <summary>
	/// Enum members go to Lua as their integer value, so scripts see numbers, not names.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	public static int get_iType (IntPtr l)
	{
		try {
			EquipView self = (EquipView)checkSelf (l);
			pushEnum (l, (int)self.iType);
			return 1;
		} catch (Exception e) {
			LuaDLL.luaL_error (l, e.ToString ());
			return 0;
		}
	}
	
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	public static int set_iType (IntPtr l)
	{
		try {
			EquipView self = (EquipView)checkSelf (l);
			ItemType v;
			// checkEnum turns the number in slot 2 back into an ItemType, and set_type below does
			// the same with EquipType.
			checkEnum (l, 2, out v);
			self.iType = v;
			return 0;
		} catch (Exception e) {
			LuaDLL.luaL_error (l, e.ToString ());
			return 0;
		}
	}
	
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	public static int get_templateId (IntPtr l)
	{
		try {
			EquipView self = (EquipView)checkSelf (l);
			pushValue (l, self.templateId);
			return 1;
		} catch (Exception e) {
			LuaDLL.luaL_error (l, e.ToString ());
			return 0;
		}
	}
	
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	public static int set_templateId (IntPtr l)
	{
		try {
			EquipView self = (EquipView)checkSelf (l);
			string v;
			checkType (l, 2, out v);
			self.templateId = v;
			return 0;
		} catch (Exception e) {
			LuaDLL.luaL_error (l, e.ToString ());
			return 0;
		}
	}
	
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	public static int get_num (IntPtr l)
	{
		try {
			EquipView self = (EquipView)checkSelf (l);
			pushValue (l, self.num);
			return 1;
		} catch (Exception e) {
			LuaDLL.luaL_error (l, e.ToString ());
			return 0;
		}
	}
	
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	public static int set_num (IntPtr l)
	{
		try {
			EquipView self = (EquipView)checkSelf (l);
			int v;
			checkType (l, 2, out v);
			self.num = v;
			return 0;
		} catch (Exception e) {
			LuaDLL.luaL_error (l, e.ToString ());
			return 0;
		}
	}
	
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	public static int get_type (IntPtr l)
	{
		try {
			EquipView self = (EquipView)checkSelf (l);
			pushEnum (l, (int)self.type);
			return 1;
		} catch (Exception e) {
			LuaDLL.luaL_error (l, e.ToString ());
			return 0;
		}
	}
	
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	public static int set_type (IntPtr l)
	{
		try {
			EquipView self = (EquipView)checkSelf (l);
			EquipType v;
			checkEnum (l, 2, out v);
			self.type = v;
			return 0;
		} catch (Exception e) {
			LuaDLL.luaL_error (l, e.ToString ());
			return 0;
		}
	}
	
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	public static int get_level (IntPtr l)
	{
		try {
			EquipView self = (EquipView)checkSelf (l);
			pushValue (l, self.level);
			return 1;
		} catch (Exception e) {
			LuaDLL.luaL_error (l, e.ToString ());
			return 0;
		}
	}
	
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	public static int set_level (IntPtr l)
	{
		try {
			EquipView self = (EquipView)checkSelf (l);
			int v;
			checkType (l, 2, out v);
			self.level = v;
			return 0;
		} catch (Exception e) {
			LuaDLL.luaL_error (l, e.ToString ());
			return 0;
		}
	}
	
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	public static int get_star (IntPtr l)
	{
		try {
			EquipView self = (EquipView)checkSelf (l);
			pushValue (l, self.star);
			return 1;
		} catch (Exception e) {
			LuaDLL.luaL_error (l, e.ToString ());
			return 0;
		}
	}
	
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	public static int set_star (IntPtr l)
	{
		try {
			EquipView self = (EquipView)checkSelf (l);
			byte v;
			// star is a byte on the C# side, so the Lua number is read as a byte instead of an int
			// as for level or starExp.
			checkType (l, 2, out v);
			self.star = v;
			return 0;
		} catch (Exception e) {
			LuaDLL.luaL_error (l, e.ToString ());
			return 0;
		}
	}
	
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	public static int get_starExp (IntPtr l)
	{
		try {
			EquipView self = (EquipView)checkSelf (l);
			pushValue (l, self.starExp);
			return 1;
		} catch (Exception e) {
			LuaDLL.luaL_error (l, e.ToString ());
			return 0;
		}
	}
	
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	public static int set_starExp (IntPtr l)
	{
		try {
			EquipView self = (EquipView)checkSelf (l);
			int v;
			checkType (l, 2, out v);
			self.starExp = v;
			return 0;
		} catch (Exception e) {
			LuaDLL.luaL_error (l, e.ToString ());
			return 0;
		}
	}
	
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	public static int get_battlePower (IntPtr l)
	{
		try {
			EquipView self = (EquipView)checkSelf (l);
			pushValue (l, self.battlePower);
			return 1;
		} catch (Exception e) {
			LuaDLL.luaL_error (l, e.ToString ());
			return 0;
		}
	}
	
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	public static int set_battlePower (IntPtr l)
	{
		try {
			EquipView self = (EquipView)checkSelf (l);
			int v;
			checkType (l, 2, out v);
			self.battlePower = v;
			return 0;
		} catch (Exception e) {
			LuaDLL.luaL_error (l, e.ToString ());
			return 0;
		}
	}
	
	/// <summary>
	/// The three array members are read and assigned as whole arrays, so a script that sets one
	/// replaces the entire array on the EquipView.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	public static int get_growableProperties (IntPtr l)
	{
		try {
			EquipView self = (EquipView)checkSelf (l);
			pushValue (l, self.growableProperties);
			return 1;
		} catch (Exception e) {
			LuaDLL.luaL_error (l, e.ToString ());
			return 0;
		}
	}
	
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	public static int set_growableProperties (IntPtr l)
	{
		try {
			EquipView self = (EquipView)checkSelf (l);
			GrowableProperty[] v;
			checkType (l, 2, out v);
			self.growableProperties = v;
			return 0;
		} catch (Exception e) {
			LuaDLL.luaL_error (l, e.ToString ());
			return 0;
		}
	}
	
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	public static int get_properties (IntPtr l)
	{
		try {
			EquipView self = (EquipView)checkSelf (l);
			pushValue (l, self.properties);
			return 1;
		} catch (Exception e) {
			LuaDLL.luaL_error (l, e.ToString ());
			return 0;
		}
	}
	
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	public static int set_properties (IntPtr l)
	{
		try {
			EquipView self = (EquipView)checkSelf (l);
			Property[] v;
			checkType (l, 2, out v);
			self.properties = v;
			return 0;
		} catch (Exception e) {
			LuaDLL.luaL_error (l, e.ToString ());
			return 0;
		}
	}
	
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	public static int get_gems (IntPtr l)
	{
		try {
			EquipView self = (EquipView)checkSelf (l);
			pushValue (l, self.gems);
			return 1;
		} catch (Exception e) {
			LuaDLL.luaL_error (l, e.ToString ());
			return 0;
		}
	}
	
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	public static int set_gems (IntPtr l)
	{
		try {
			EquipView self = (EquipView)checkSelf (l);
			IntString[] v;
			checkType (l, 2, out v);
			self.gems = v;
			return 0;
		} catch (Exception e) {
			LuaDLL.luaL_error (l, e.ToString ());
			return 0;
		}
	}
	
	/// <summary>
	/// Builds the Lua type table for EquipView. It opens the table, adds each member name bound to
	/// its getter and setter, then attaches the constructor and creates the metatable. Keep this
	/// order, since members go into the table opened first.
	/// </summary>
	public static void reg (IntPtr l)
	{
		getTypeTable (l, "EquipView");
		// The trailing true registers the member for instances, not for the type table itself.
		addMember (l, "id", get_id, set_id, true);
		addMember (l, "iType", get_iType, set_iType, true);
		addMember (l, "templateId", get_templateId, set_templateId, true);
		addMember (l, "num", get_num, set_num, true);
		addMember (l, "type", get_type, set_type, true);
		addMember (l, "level", get_level, set_level, true);
		addMember (l, "star", get_star, set_star, true);
		addMember (l, "starExp", get_starExp, set_starExp, true);
		addMember (l, "battlePower", get_battlePower, set_battlePower, true);
		addMember (l, "growableProperties", get_growableProperties, set_growableProperties, true);
		addMember (l, "properties", get_properties, set_properties, true);
		addMember (l, "gems", get_gems, set_gems, true);
		// No base type is passed, so Lua sees only the members added above plus the constructor.
		createTypeMetatable (l, constructor, typeof(EquipView));
	}
	#endregion
}
