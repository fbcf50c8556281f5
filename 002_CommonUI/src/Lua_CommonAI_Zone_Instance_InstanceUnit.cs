/*
 * Exposes CommonAI.Zone.Instance.InstanceUnit to Lua scripts through SLua. Each static wrapper is
 * a LuaCSFunction that takes the unit from stack slot 1 with checkSelf, converts the later slots
 * into C# arguments and calls the matching unit member. It then pushes any result and returns the
 * number of values Lua receives. Overloaded members are chosen at call time, either by counting
 * stack slots or by matchType tests tried in a fixed order. Any exception becomes a Lua error
 * carrying the exception text. reg builds the Lua type table, registers the wrappers and property
 * accessors, and links the metatable to InstanceZoneObject as the parent type.
 */
using System;
using LuaInterface;
using SLua;
using CommonAI.Zone.Instance;
using CommonAI.Zone;
using CommonAI;
using CommonAI.ZoneClient;
using CommonAI.ZoneServer;
using System.Collections.Generic;


/// <summary>
/// Holds only static wrappers and no state of its own. Each call works solely on the Lua stack it
/// is handed, so the same functions serve every unit that Lua code holds.
/// </summary>
public class Lua_CommonAI_Zone_Instance_InstanceUnit : LuaObject
{
	/// <summary>
	/// A method call such as unit:is_dead() puts the unit in slot 1. checkSelf fails when slot 1
	/// holds something else, and the catch turns that failure into a Lua error. One boolean is
	/// pushed and 1 is returned, so Lua gets exactly one result.
	/// </summary>
	[MonoPInvokeCallback(typeof (LuaCSFunction))]
	static public int is_dead(IntPtr l)
	{
		// Wrapping the whole body keeps C# exceptions from escaping into the Lua runtime; they are
		// reported through luaL_error instead.
		try
		{
			InstanceUnit self = (InstanceUnit)checkSelf(l);
			bool ret = self.is_dead();
			pushValue(l, ret);
			return 1;
		}
		catch (Exception e)
		{
			// luaL_error raises a Lua error whose message is the full exception text, including
			// the stack trace that ToString adds. The return 0 after it gives the method a value
			// on any path where control comes back.
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	/// <summary>
	/// Same shape as is_dead: no arguments beyond the unit, and one boolean result.
	/// </summary>
	[MonoPInvokeCallback(typeof (LuaCSFunction))]
	static public int is_enable(IntPtr l)
	{
		try
		{
			InstanceUnit self = (InstanceUnit)checkSelf(l);
			bool ret = self.is_enable();
			pushValue(l, ret);
			return 1;
		}
		catch (Exception e)
		{
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	/// <summary>
	/// Lowercase query wrapper, registered under its own name; it is separate from the IsPaused
	/// property below, which is read through the InstanceZoneObject view of the unit.
	/// </summary>
	[MonoPInvokeCallback(typeof (LuaCSFunction))]
	static public int is_paused(IntPtr l)
	{
		try
		{
			InstanceUnit self = (InstanceUnit)checkSelf(l);
			bool ret = self.is_paused();
			pushValue(l, ret);
			return 1;
		}
		catch (Exception e)
		{
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	/// <summary>
	/// Reads nothing past slot 1 and pushes the boolean the unit returns.
	/// </summary>
	[MonoPInvokeCallback(typeof (LuaCSFunction))]
	static public int is_none_block(IntPtr l)
	{
		try
		{
			InstanceUnit self = (InstanceUnit)checkSelf(l);
			bool ret = self.is_none_block();
			pushValue(l, ret);
			return 1;
		}
		catch (Exception e)
		{
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	/// <summary>
	/// Same shape as the other is_ queries: one pushed boolean, return count 1.
	/// </summary>
	[MonoPInvokeCallback(typeof (LuaCSFunction))]
	static public int is_none_skill(IntPtr l)
	{
		try
		{
			InstanceUnit self = (InstanceUnit)checkSelf(l);
			bool ret = self.is_none_skill();
			pushValue(l, ret);
			return 1;
		}
		catch (Exception e)
		{
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	/// <summary>
	/// Takes two arguments after the unit, so Lua calls it as unit:SetMaxHP(n, flag). Nothing is
	/// pushed and 0 is returned, so the Lua call yields no values.
	/// </summary>
	[MonoPInvokeCallback(typeof (LuaCSFunction))]
	static public int SetMaxHP(IntPtr l)
	{
		try
		{
			InstanceUnit self = (InstanceUnit)checkSelf(l);
// Argument slots start at 2 because slot 1 is taken by the unit that checkSelf already read.
System.Int32 a1;
checkType(l,2,out a1);
System.Boolean a2;
// The bool comes from slot 3 and is passed on unchanged as the second argument.
checkType(l,3,out a2);
			self.SetMaxHP(a1,a2);
			return 0;
		}
		catch (Exception e)
		{
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	/// <summary>
	/// Mirrors SetMaxHP, with an int in slot 2 and a bool in slot 3, and returns no values to Lua.
	/// </summary>
	[MonoPInvokeCallback(typeof (LuaCSFunction))]
	static public int SetMaxMP(IntPtr l)
	{
		try
		{
			InstanceUnit self = (InstanceUnit)checkSelf(l);
System.Int32 a1;
checkType(l,2,out a1);
System.Boolean a2;
checkType(l,3,out a2);
			self.SetMaxMP(a1,a2);
			return 0;
		}
		catch (Exception e)
		{
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	/// <summary>
	/// Registered under this exact name, apart from clearBuffs further down. Lua sees them as two
	/// distinct functions, and each calls its own unit method.
	/// </summary>
	[MonoPInvokeCallback(typeof (LuaCSFunction))]
	static public int clear_buff(IntPtr l)
	{
		try
		{
			InstanceUnit self = (InstanceUnit)checkSelf(l);
			self.clear_buff();
			return 0;
		}
		catch (Exception e)
		{
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	/// <summary>
	/// Takes a single int from slot 2 and returns nothing. It is separate from the overloaded
	/// UseItem wrapper, which needs a second unit argument and pushes a boolean.
	/// </summary>
	[MonoPInvokeCallback(typeof (LuaCSFunction))]
	static public int use_item(IntPtr l)
	{
		try
		{
			InstanceUnit self = (InstanceUnit)checkSelf(l);
System.Int32 a1;
checkType(l,2,out a1);
			self.use_item(a1);
			return 0;
		}
		catch (Exception e)
		{
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	/// <summary>
	/// Lowercase pause takes a bool from slot 2 and calls the unit's own pause. The capitalised
	/// Pause wrapper is a separate Lua entry.
	/// </summary>
	[MonoPInvokeCallback(typeof (LuaCSFunction))]
	static public int pause(IntPtr l)
	{
		try
		{
			InstanceUnit self = (InstanceUnit)checkSelf(l);
System.Boolean a1;
checkType(l,2,out a1);
			self.pause(a1);
			return 0;
		}
		catch (Exception e)
		{
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	/// <summary>
	/// The string in slot 2 is passed straight to the unit, and the boolean it returns is the only
	/// Lua result.
	/// </summary>
	[MonoPInvokeCallback(typeof (LuaCSFunction))]
	static public int is_attribute(IntPtr l)
	{
		try
		{
			InstanceUnit self = (InstanceUnit)checkSelf(l);
System.String a1;
checkType(l,2,out a1);
			bool ret = self.is_attribute(a1);
			pushValue(l, ret);
			return 1;
		}
		catch (Exception e)
		{
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	/// <summary>
	/// trace and Trace are registered as separate case-sensitive names. Each forwards the string
	/// from slot 2 to the unit method of the same spelling.
	/// </summary>
	[MonoPInvokeCallback(typeof (LuaCSFunction))]
	static public int trace(IntPtr l)
	{
		try
		{
			InstanceUnit self = (InstanceUnit)checkSelf(l);
System.String a1;
checkType(l,2,out a1);
			self.trace(a1);
			return 0;
		}
		catch (Exception e)
		{
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	/// <summary>
	/// Slot 2 must hold an ObjectEvent that C# pushed as an object; a plain Lua table does not
	/// convert to it, so checkType raises and the catch reports the error.
	/// </summary>
	[MonoPInvokeCallback(typeof (LuaCSFunction))]
	static public int queueEvent(IntPtr l)
	{
		try
		{
			InstanceUnit self = (InstanceUnit)checkSelf(l);
CommonAI.Zone.ObjectEvent a1;
checkType(l,2,out a1);
			self.queueEvent(a1);
			return 0;
		}
		catch (Exception e)
		{
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	/// <summary>
	/// Capitalised counterpart of trace; same single string argument and no Lua results.
	/// </summary>
	[MonoPInvokeCallback(typeof (LuaCSFunction))]
	static public int Trace(IntPtr l)
	{
		try
		{
			InstanceUnit self = (InstanceUnit)checkSelf(l);
System.String a1;
checkType(l,2,out a1);
			self.Trace(a1);
			return 0;
		}
		catch (Exception e)
		{
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	/// <summary>
	/// Dispatches on argument count rather than on types, because the two overloads differ only in
	/// whether a second unit is supplied.
	/// </summary>
	[MonoPInvokeCallback(typeof (LuaCSFunction))]
	static public int AddHP(IntPtr l)
	{
		try
		{
			// lua_gettop counts the unit as well. unit:AddHP(50) gives 2 and reaches the
			// one-argument overload, while unit:AddHP(50, other) gives 3 and reaches the
			// two-argument one.
			int argc = LuaDLL.lua_gettop(l);
			if (argc == 2)
			{
				InstanceUnit self = (InstanceUnit)checkSelf(l);
				System.Int32 a1;
				checkType(l, 2, out a1);
				self.AddHP(a1);
				return 0;
			}
			else if (argc == 3)
			{
				InstanceUnit self = (InstanceUnit)checkSelf(l);
				System.Int32 a1;
				checkType(l, 2, out a1);
				InstanceUnit a2;
				// Slot 3 is read as an InstanceUnit and passed on as the second argument of the
				// two-argument overload.
				checkType(l, 3, out a2);
				self.AddHP(a1,a2);
				return 0;
			}
			// Reached only when the count is neither 2 nor 3. For example, unit:AddHP() has gettop
			// 1 and ends here with a Lua error instead of a call.
			LuaDLL.luaL_error(l, "No matched override function to call");
			return 0;
		}
		catch (Exception e)
		{
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	/// <summary>
	/// Unlike AddHP, this has no count check, so slot 2 is always read as a float and slot 3 as an
	/// InstanceUnit before the call.
	/// </summary>
	[MonoPInvokeCallback(typeof (LuaCSFunction))]
	static public int AddHP_Pct(IntPtr l)
	{
		try
		{
			InstanceUnit self = (InstanceUnit)checkSelf(l);
System.Single a1;
checkType(l,2,out a1);
CommonAI.Zone.Instance.InstanceUnit a2;
checkType(l,3,out a2);
			self.AddHP_Pct(a1,a2);
			return 0;
		}
		catch (Exception e)
		{
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	/// <summary>
	/// Single int from slot 2, no return values.
	/// </summary>
	[MonoPInvokeCallback(typeof (LuaCSFunction))]
	static public int AddMP(IntPtr l)
	{
		try
		{
			InstanceUnit self = (InstanceUnit)checkSelf(l);
System.Int32 a1;
checkType(l,2,out a1);
			self.AddMP(a1);
			return 0;
		}
		catch (Exception e)
		{
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	/// <summary>
	/// Same pattern as AddMP, with the int in slot 2 forwarded to AddSP.
	/// </summary>
	[MonoPInvokeCallback(typeof (LuaCSFunction))]
	static public int AddSP(IntPtr l)
	{
		try
		{
			InstanceUnit self = (InstanceUnit)checkSelf(l);
System.Int32 a1;
checkType(l,2,out a1);
			self.AddSP(a1);
			return 0;
		}
		catch (Exception e)
		{
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	/// <summary>
	/// Chooses an overload by count exactly as AddHP does. unit:AddBuff(id) has gettop 2;
	/// unit:AddBuff(id, other) has gettop 3. The lowercase addBuff further down is a different Lua
	/// entry, chosen by types and returning a boolean.
	/// </summary>
	[MonoPInvokeCallback(typeof (LuaCSFunction))]
	static public int AddBuff(IntPtr l)
	{
		try
		{
			int argc = LuaDLL.lua_gettop(l);
			if (argc == 2)
			{
				InstanceUnit self = (InstanceUnit)checkSelf(l);
				System.Int32 a1;
				checkType(l, 2, out a1);
				self.AddBuff(a1);
				return 0;
			}
			else if (argc == 3)
			{
				InstanceUnit self = (InstanceUnit)checkSelf(l);
				System.Int32 a1;
				checkType(l, 2, out a1);
				InstanceUnit a2;
				checkType(l, 3, out a2);
				self.AddBuff(a1,a2);
				return 0;
			}
			// Any other slot count, such as a call with no buff argument, lands here and raises
			// the overload error.
			LuaDLL.luaL_error(l, "No matched override function to call");
			return 0;
		}
		catch (Exception e)
		{
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	/// <summary>
	/// Reads slot 2 as a float, so a Lua integer such as 20 arrives as 20.0.
	/// </summary>
	[MonoPInvokeCallback(typeof (LuaCSFunction))]
	static public int AddMoveSpeedPct(IntPtr l)
	{
		try
		{
			InstanceUnit self = (InstanceUnit)checkSelf(l);
System.Single a1;
checkType(l,2,out a1);
			self.AddMoveSpeedPct(a1);
			return 0;
		}
		catch (Exception e)
		{
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	/// <summary>
	/// Forwards one float from slot 2 and returns no values.
	/// </summary>
	[MonoPInvokeCallback(typeof (LuaCSFunction))]
	static public int SetMoveSpeed(IntPtr l)
	{
		try
		{
			InstanceUnit self = (InstanceUnit)checkSelf(l);
System.Single a1;
checkType(l,2,out a1);
			self.SetMoveSpeed(a1);
			return 0;
		}
		catch (Exception e)
		{
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	/// <summary>
	/// Forwards one float; the current rate can be read back through the FastCastRate property
	/// registered in reg.
	/// </summary>
	[MonoPInvokeCallback(typeof (LuaCSFunction))]
	static public int SetFastCastRate(IntPtr l)
	{
		try
		{
			InstanceUnit self = (InstanceUnit)checkSelf(l);
System.Single a1;
checkType(l,2,out a1);
			self.SetFastCastRate(a1);
			return 0;
		}
		catch (Exception e)
		{
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	/// <summary>
	/// Registered separately from the lowercase pause. Casting the unit to InstanceZoneObject makes
	/// the compiler bind the call to Pause as declared on that base class.
	/// </summary>
	[MonoPInvokeCallback(typeof (LuaCSFunction))]
	static public int Pause(IntPtr l)
	{
		try
		{
			InstanceUnit self = (InstanceUnit)checkSelf(l);
System.Boolean a1;
checkType(l,2,out a1);
			((InstanceZoneObject)self).Pause(a1);
			return 0;
		}
		catch (Exception e)
		{
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	/// <summary>
	/// The int in slot 2 goes to the unit unchanged; no range check is made here, so zero or
	/// negative values reach the unit as given.
	/// </summary>
	[MonoPInvokeCallback(typeof (LuaCSFunction))]
	static public int SetNoneBlockTimeMS(IntPtr l)
	{
		try
		{
			InstanceUnit self = (InstanceUnit)checkSelf(l);
System.Int32 a1;
checkType(l,2,out a1);
			self.SetNoneBlockTimeMS(a1);
			return 0;
		}
		catch (Exception e)
		{
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	/// <summary>
	/// Same single-int shape as SetNoneBlockTimeMS.
	/// </summary>
	[MonoPInvokeCallback(typeof (LuaCSFunction))]
	static public int SetStunTimeMS(IntPtr l)
	{
		try
		{
			InstanceUnit self = (InstanceUnit)checkSelf(l);
System.Int32 a1;
checkType(l,2,out a1);
			self.SetStunTimeMS(a1);
			return 0;
		}
		catch (Exception e)
		{
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	/// <summary>
	/// Same single-int shape; slot 2 holds the time in the unit's expected unit.
	/// </summary>
	[MonoPInvokeCallback(typeof (LuaCSFunction))]
	static public int SetInvisibleTimeMS(IntPtr l)
	{
		try
		{
			InstanceUnit self = (InstanceUnit)checkSelf(l);
System.Int32 a1;
checkType(l,2,out a1);
			self.SetInvisibleTimeMS(a1);
			return 0;
		}
		catch (Exception e)
		{
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	/// <summary>
	/// Same single-int shape as the other Set…TimeMS wrappers.
	/// </summary>
	[MonoPInvokeCallback(typeof (LuaCSFunction))]
	static public int SetInvincibleTimeMS(IntPtr l)
	{
		try
		{
			InstanceUnit self = (InstanceUnit)checkSelf(l);
System.Int32 a1;
checkType(l,2,out a1);
			self.SetInvincibleTimeMS(a1);
			return 0;
		}
		catch (Exception e)
		{
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	/// <summary>
	/// No arguments after the unit. It pairs with SetNoneBlockTimeMS, and the resulting state is
	/// readable through the IsNoneBlock property.
	/// </summary>
	[MonoPInvokeCallback(typeof (LuaCSFunction))]
	static public int ClearNoneBlock(IntPtr l)
	{
		try
		{
			InstanceUnit self = (InstanceUnit)checkSelf(l);
			self.ClearNoneBlock();
			return 0;
		}
		catch (Exception e)
		{
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	/// <summary>
	/// No arguments; pairs with SetStunTimeMS, and the state can be checked through IsStun.
	/// </summary>
	[MonoPInvokeCallback(typeof (LuaCSFunction))]
	static public int ClearStun(IntPtr l)
	{
		try
		{
			InstanceUnit self = (InstanceUnit)checkSelf(l);
			self.ClearStun();
			return 0;
		}
		catch (Exception e)
		{
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	/// <summary>
	/// No arguments; pairs with SetInvisibleTimeMS.
	/// </summary>
	[MonoPInvokeCallback(typeof (LuaCSFunction))]
	static public int ClearInvisible(IntPtr l)
	{
		try
		{
			InstanceUnit self = (InstanceUnit)checkSelf(l);
			self.ClearInvisible();
			return 0;
		}
		catch (Exception e)
		{
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	/// <summary>
	/// No arguments; pairs with SetInvincibleTimeMS, and the state can be checked through
	/// IsInvincible.
	/// </summary>
	[MonoPInvokeCallback(typeof (LuaCSFunction))]
	static public int ClearInvincible(IntPtr l)
	{
		try
		{
			InstanceUnit self = (InstanceUnit)checkSelf(l);
			self.ClearInvincible();
			return 0;
		}
		catch (Exception e)
		{
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	/// <summary>
	/// Chooses between two overloads by the type of slot 2. Both forms expect a unit in slot 3 and
	/// push the boolean result.
	/// </summary>
	[MonoPInvokeCallback(typeof (LuaCSFunction))]
	static public int UseItem(IntPtr l)
	{
		try
		{
			int argc = LuaDLL.lua_gettop(l);
			// matchType compares the slots from 2 onward, for the given count, against the listed
			// types. The int form is tested first, so a call whose slots hold a number and a unit
			// takes this branch, and the ItemTemplate form is tried only if this test fails.
			if (matchType(l, argc, 2, typeof(int), typeof(InstanceUnit)))
			{
				InstanceUnit self = (InstanceUnit)checkSelf(l);
				System.Int32 a1;
				checkType(l, 2, out a1);
				InstanceUnit a2;
				checkType(l, 3, out a2);
				System.Boolean ret = self.UseItem(a1,a2);
				pushValue(l, ret);
				return 1;
			}
			else if (matchType(l, argc, 2, typeof(CommonAI.Zone.ItemTemplate), typeof(InstanceUnit)))
			{
				InstanceUnit self = (InstanceUnit)checkSelf(l);
				CommonAI.Zone.ItemTemplate a1;
				checkType(l, 2, out a1);
				InstanceUnit a2;
				checkType(l, 3, out a2);
				System.Boolean ret = self.UseItem(a1,a2);
				pushValue(l, ret);
				return 1;
			}
			// Reached when neither type pattern matches, for example when slot 3 is missing or is
			// not a unit.
			LuaDLL.luaL_error(l, "No matched override function to call");
			return 0;
		}
		catch (Exception e)
		{
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	/// <summary>
	/// Always reads both an int from slot 2 and a unit from slot 3; there is no one-argument form
	/// here, unlike AddHP.
	/// </summary>
	[MonoPInvokeCallback(typeof (LuaCSFunction))]
	static public int ReduceHP(IntPtr l)
	{
		try
		{
			InstanceUnit self = (InstanceUnit)checkSelf(l);
System.Int32 a1;
checkType(l,2,out a1);
InstanceUnit a2;
checkType(l,3,out a2);
			self.ReduceHP(a1,a2);
			return 0;
		}
		catch (Exception e)
		{
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	/// <summary>
	/// No arguments and no results; only the unit in slot 1 is used.
	/// </summary>
	[MonoPInvokeCallback(typeof (LuaCSFunction))]
	static public int removeFromParent(IntPtr l)
	{
		try
		{
			InstanceUnit self = (InstanceUnit)checkSelf(l);
			self.removeFromParent();
			return 0;
		}
		catch (Exception e)
		{
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	/// <summary>
	/// Slot 2 is read as an InstanceUnit and passed as kill's only argument.
	/// </summary>
	[MonoPInvokeCallback(typeof (LuaCSFunction))]
	static public int kill(IntPtr l)
	{
		try
		{
			InstanceUnit self = (InstanceUnit)checkSelf(l);
InstanceUnit a1;
checkType(l,2,out a1);
			self.kill(a1);
			return 0;
		}
		catch (Exception e)
		{
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	/// <summary>
	/// No arguments; forwards straight to the unit.
	/// </summary>
	[MonoPInvokeCallback(typeof (LuaCSFunction))]
	static public int idle(IntPtr l)
	{
		try
		{
			InstanceUnit self = (InstanceUnit)checkSelf(l);
			self.idle();
			return 0;
		}
		catch (Exception e)
		{
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	/// <summary>
	/// No arguments; forwards straight to the unit. The unit's own state can be checked afterwards
	/// through IsDead or IsStateDead.
	/// </summary>
	[MonoPInvokeCallback(typeof (LuaCSFunction))]
	static public int rebirth(IntPtr l)
	{
		try
		{
			InstanceUnit self = (InstanceUnit)checkSelf(l);
			self.rebirth();
			return 0;
		}
		catch (Exception e)
		{
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	/// <summary>
	/// Two floats from slots 2 and 3 are passed in that order.
	/// </summary>
	[MonoPInvokeCallback(typeof (LuaCSFunction))]
	static public int transport(IntPtr l)
	{
		try
		{
			InstanceUnit self = (InstanceUnit)checkSelf(l);
System.Single a1;
checkType(l,2,out a1);
System.Single a2;
checkType(l,3,out a2);
			self.transport(a1,a2);
			return 0;
		}
		catch (Exception e)
		{
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	/// <summary>
	/// Same two-float shape as transport; the argument order is kept as given.
	/// </summary>
	[MonoPInvokeCallback(typeof (LuaCSFunction))]
	static public int moveTo(IntPtr l)
	{
		try
		{
			InstanceUnit self = (InstanceUnit)checkSelf(l);
System.Single a1;
checkType(l,2,out a1);
System.Single a2;
checkType(l,3,out a2);
			self.moveTo(a1,a2);
			return 0;
		}
		catch (Exception e)
		{
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	/// <summary>
	/// Slot 2 accepts any InstanceZoneObject, not only an InstanceUnit, because that is the
	/// declared parameter type.
	/// </summary>
	[MonoPInvokeCallback(typeof (LuaCSFunction))]
	static public int followTo(IntPtr l)
	{
		try
		{
			InstanceUnit self = (InstanceUnit)checkSelf(l);
CommonAI.Zone.Instance.InstanceZoneObject a1;
checkType(l,2,out a1);
			self.followTo(a1);
			return 0;
		}
		catch (Exception e)
		{
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	/// <summary>
	/// A SkillTemplate comes from slot 2 and a unit from slot 3; the single boolean result is
	/// pushed.
	/// </summary>
	[MonoPInvokeCallback(typeof (LuaCSFunction))]
	static public int IsTargetInSkillRange(IntPtr l)
	{
		try
		{
			InstanceUnit self = (InstanceUnit)checkSelf(l);
CommonAI.Zone.SkillTemplate a1;
checkType(l,2,out a1);
CommonAI.Zone.Instance.InstanceUnit a2;
checkType(l,3,out a2);
			bool ret = self.IsTargetInSkillRange(a1,a2);
			pushValue(l, ret);
			return 1;
		}
		catch (Exception e)
		{
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	/// <summary>
	/// The List returned by the unit is pushed as one value, so Lua receives the collection object
	/// rather than separate results.
	/// </summary>
	[MonoPInvokeCallback(typeof (LuaCSFunction))]
	static public int getSkillAttackableTargets(IntPtr l)
	{
		try
		{
			InstanceUnit self = (InstanceUnit)checkSelf(l);
CommonAI.Zone.SkillTemplate a1;
checkType(l,2,out a1);
			System.Collections.Generic.List<CommonAI.Zone.Instance.InstanceUnit> ret = self.getSkillAttackableTargets(a1);
			pushValue(l, ret);
			return 1;
		}
		catch (Exception e)
		{
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	/// <summary>
	/// The only wrapper here that returns two values to Lua, because the unit method takes its bool
	/// by reference.
	/// </summary>
	[MonoPInvokeCallback(typeof (LuaCSFunction))]
	static public int getSkillAttackableFirstTarget(IntPtr l)
	{
		try
		{
			InstanceUnit self = (InstanceUnit)checkSelf(l);
CommonAI.Zone.SkillTemplate a1;
checkType(l,2,out a1);
System.Boolean a2;
checkType(l,3,out a2);
			// a2 is passed by ref, so the unit method may change it. The result is pushed first
			// and the possibly updated flag second, so Lua writes local target, flag =
			// unit:getSkillAttackableFirstTarget(skill, flag).
			var ret = self.getSkillAttackableFirstTarget(a1, ref a2);
			pushValue(l, ret);
			pushValue(l, a2);
			// Two pushes, so the return count is 2; returning 1 would drop the updated flag.
			return 2;
		}
		catch (Exception e)
		{
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	/// <summary>
	/// The int in slot 2 is passed on, and the SkillState the unit returns is pushed as one object.
	/// </summary>
	[MonoPInvokeCallback(typeof (LuaCSFunction))]
	static public int tryLaunchSkill(IntPtr l)
	{
		try
		{
			InstanceUnit self = (InstanceUnit)checkSelf(l);
System.Int32 a1;
checkType(l,2,out a1);
			InstanceUnit.SkillState ret = self.tryLaunchSkill(a1);
			pushValue(l, ret);
			return 1;
		}
		catch (Exception e)
		{
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	/// <summary>
	/// Slot 2 must hold a LaunchSkillParam object; the StateSkill result is pushed.
	/// </summary>
	[MonoPInvokeCallback(typeof (LuaCSFunction))]
	static public int launchDefaultSkill(IntPtr l)
	{
		try
		{
			InstanceUnit self = (InstanceUnit)checkSelf(l);
CommonAI.Zone.Instance.InstanceUnit.LaunchSkillParam a1;
checkType(l,2,out a1);
			InstanceUnit.StateSkill ret = self.launchDefaultSkill(a1);
			pushValue(l, ret);
			return 1;
		}
		catch (Exception e)
		{
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	/// <summary>
	/// Takes an int from slot 2 and a LaunchSkillParam from slot 3, and pushes the StateSkill
	/// result.
	/// </summary>
	[MonoPInvokeCallback(typeof (LuaCSFunction))]
	static public int launchSkill(IntPtr l)
	{
		try
		{
			InstanceUnit self = (InstanceUnit)checkSelf(l);
System.Int32 a1;
checkType(l,2,out a1);
CommonAI.Zone.Instance.InstanceUnit.LaunchSkillParam a2;
checkType(l,3,out a2);
			InstanceUnit.StateSkill ret = self.launchSkill(a1,a2);
			pushValue(l, ret);
			return 1;
		}
		catch (Exception e)
		{
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	/// <summary>
	/// Slot 2 is read with checkEnum, so Lua passes the numeric value of a CastTarget member.
	/// </summary>
	[MonoPInvokeCallback(typeof (LuaCSFunction))]
	static public int launchRandomSkill(IntPtr l)
	{
		try
		{
			InstanceUnit self = (InstanceUnit)checkSelf(l);
CommonAI.Zone.SkillTemplate.CastTarget a1;
// checkEnum converts the number in slot 2 into the CastTarget enum before the call.
checkEnum(l,2,out a1);
CommonAI.Zone.Instance.InstanceUnit.LaunchSkillParam a2;
checkType(l,3,out a2);
			InstanceUnit.StateSkill ret = self.launchRandomSkill(a1,a2);
			pushValue(l, ret);
			return 1;
		}
		catch (Exception e)
		{
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	/// <summary>
	/// Only a LaunchSkillParam is read; the StateSkill result is pushed.
	/// </summary>
	[MonoPInvokeCallback(typeof (LuaCSFunction))]
	static public int launchRandomSkillForAll(IntPtr l)
	{
		try
		{
			InstanceUnit self = (InstanceUnit)checkSelf(l);
CommonAI.Zone.Instance.InstanceUnit.LaunchSkillParam a1;
checkType(l,2,out a1);
			InstanceUnit.StateSkill ret = self.launchRandomSkillForAll(a1);
			pushValue(l, ret);
			return 1;
		}
		catch (Exception e)
		{
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	/// <summary>
	/// A unit from slot 2 and a bool from slot 3 are passed, and one boolean is returned to Lua.
	/// </summary>
	[MonoPInvokeCallback(typeof (LuaCSFunction))]
	static public int cancelCurrentSkillToTarget(IntPtr l)
	{
		try
		{
			InstanceUnit self = (InstanceUnit)checkSelf(l);
CommonAI.Zone.Instance.InstanceUnit a1;
checkType(l,2,out a1);
System.Boolean a2;
checkType(l,3,out a2);
			bool ret = self.cancelCurrentSkillToTarget(a1,a2);
			pushValue(l, ret);
			return 1;
		}
		catch (Exception e)
		{
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	/// <summary>
	/// Takes an object, an int, and a Lua function that becomes the completion delegate. The call
	/// itself returns nothing to Lua.
	/// </summary>
	[MonoPInvokeCallback(typeof (LuaCSFunction))]
	static public int pickObject(IntPtr l)
	{
		try
		{
			InstanceUnit self = (InstanceUnit)checkSelf(l);
CommonAI.Zone.Instance.InstanceZoneObject a1;
checkType(l,2,out a1);
System.Int32 a2;
checkType(l,3,out a2);
CommonAI.Zone.Instance.InstanceUnit.StatePickObject.OnPickDone a3;
// checkDelegate turns the Lua function in slot 4 into an OnPickDone delegate, so the unit can call
// back into Lua later.
LuaDelegation.checkDelegate(l,4,out a3);
			self.pickObject(a1,a2,a3);
			return 0;
		}
		catch (Exception e)
		{
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	/// <summary>
	/// Slot 2 is read as a UInt16 and forwarded unchanged; nothing is returned.
	/// </summary>
	[MonoPInvokeCallback(typeof (LuaCSFunction))]
	static public int syncFields(IntPtr l)
	{
		try
		{
			InstanceUnit self = (InstanceUnit)checkSelf(l);
System.UInt16 a1;
checkType(l,2,out a1);
			self.syncFields(a1);
			return 0;
		}
		catch (Exception e)
		{
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	/// <summary>
	/// Slot 2 must hold a UnitFieldChangedEvent object, which is passed to the unit; nothing is
	/// pushed.
	/// </summary>
	[MonoPInvokeCallback(typeof (LuaCSFunction))]
	static public int GenSyncFields(IntPtr l)
	{
		try
		{
			InstanceUnit self = (InstanceUnit)checkSelf(l);
CommonAI.Zone.UnitFieldChangedEvent a1;
checkType(l,2,out a1);
			self.GenSyncFields(a1);
			return 0;
		}
		catch (Exception e)
		{
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	/// <summary>
	/// Calls GenSyncInfo through the InstanceZoneObject view of the unit and pushes the
	/// SyncUnitInfo it returns.
	/// </summary>
	[MonoPInvokeCallback(typeof (LuaCSFunction))]
	static public int GenSyncInfo(IntPtr l)
	{
		try
		{
			InstanceUnit self = (InstanceUnit)checkSelf(l);
			CommonAI.ZoneClient.SyncUnitInfo ret = ((InstanceZoneObject)self).GenSyncInfo();
			pushValue(l, ret);
			return 1;
		}
		catch (Exception e)
		{
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	/// <summary>
	/// Slot 2 must hold a CreateUnitInfoR2B object; the value can be read back through the
	/// GameServerPlayerInfo property.
	/// </summary>
	[MonoPInvokeCallback(typeof (LuaCSFunction))]
	static public int SetGameServerPlayerInfo(IntPtr l)
	{
		try
		{
			InstanceUnit self = (InstanceUnit)checkSelf(l);
			CommonAI.ZoneServer.CreateUnitInfoR2B a1;
			checkType(l, 2, out a1);
			self.SetGameServerPlayerInfo(a1);
			return 0;
		}
		catch (Exception e)
		{
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	/// <summary>
	/// Takes a string name, a value and a bool. The value in slot 3 is read as System.Object, so
	/// any Lua value that SLua can convert is accepted.
	/// </summary>
	[MonoPInvokeCallback(typeof (LuaCSFunction))]
	static public int SetEnvironmentVar(IntPtr l)
	{
		try
		{
			InstanceUnit self = (InstanceUnit)checkSelf(l);
System.String a1;
checkType(l,2,out a1);
System.Object a2;
// Reading into object means no type check is made here; whatever conversion SLua applies is what
// reaches the unit.
checkType(l,3,out a2);
System.Boolean a3;
checkType(l,4,out a3);
			self.SetEnvironmentVar(a1,a2,a3);
			return 0;
		}
		catch (Exception e)
		{
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	/// <summary>
	/// The returned array is pushed as one value.
	/// </summary>
	[MonoPInvokeCallback(typeof (LuaCSFunction))]
	static public int GetCurrentUnitVars(IntPtr l)
	{
		try
		{
			InstanceUnit self = (InstanceUnit)checkSelf(l);
			CommonAI.ZoneClient.ClientStruct.ZoneEnvironmentVar[] ret = self.GetCurrentUnitVars();
			pushValue(l, ret);
			return 1;
		}
		catch (Exception e)
		{
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	/// <summary>
	/// Same shape as GetCurrentUnitVars: no arguments and one array result.
	/// </summary>
	[MonoPInvokeCallback(typeof (LuaCSFunction))]
	static public int GetCurrentBuffStatus(IntPtr l)
	{
		try
		{
			InstanceUnit self = (InstanceUnit)checkSelf(l);
			CommonAI.ZoneClient.ClientStruct.UnitBuffStatus[] ret = self.GetCurrentBuffStatus();
			pushValue(l, ret);
			return 1;
		}
		catch (Exception e)
		{
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	/// <summary>
	/// Same shape as the other GetCurrent… wrappers; one array result.
	/// </summary>
	[MonoPInvokeCallback(typeof (LuaCSFunction))]
	static public int GetCurrentSkillStatus(IntPtr l)
	{
		try
		{
			InstanceUnit self = (InstanceUnit)checkSelf(l);
			CommonAI.ZoneClient.ClientStruct.UnitSkillStatus[] ret = self.GetCurrentSkillStatus();
			pushValue(l, ret);
			return 1;
		}
		catch (Exception e)
		{
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	/// <summary>
	/// Same shape as the other GetCurrent… wrappers; one array result.
	/// </summary>
	[MonoPInvokeCallback(typeof (LuaCSFunction))]
	static public int GetCurrentItemStatus(IntPtr l)
	{
		try
		{
			InstanceUnit self = (InstanceUnit)checkSelf(l);
			CommonAI.ZoneClient.ClientStruct.UnitItemStatus[] ret = self.GetCurrentItemStatus();
			pushValue(l, ret);
			return 1;
		}
		catch (Exception e)
		{
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	/// <summary>
	/// No arguments; the PlayerSkillChangedEvent the unit returns is pushed as one value.
	/// </summary>
	[MonoPInvokeCallback(typeof (LuaCSFunction))]
	static public int GetSkillEvent(IntPtr l)
	{
		try
		{
			InstanceUnit self = (InstanceUnit)checkSelf(l);
			CommonAI.Zone.PlayerSkillChangedEvent ret = self.GetSkillEvent();
			pushValue(l, ret);
			return 1;
		}
		catch (Exception e)
		{
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	/// <summary>
	/// No arguments and no results.
	/// </summary>
	[MonoPInvokeCallback(typeof (LuaCSFunction))]
	static public int ResetSkills(IntPtr l)
	{
		try
		{
			InstanceUnit self = (InstanceUnit)checkSelf(l);
			self.ResetSkills();
			return 0;
		}
		catch (Exception e)
		{
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	/// <summary>
	/// Chooses between a LaunchSkill form and a SkillTemplate form by checking the types from slot
	/// 2 onward.
	/// </summary>
	[MonoPInvokeCallback(typeof (LuaCSFunction))]
	static public int InitSkills(IntPtr l)
	{
		try
		{
			int argc = LuaDLL.lua_gettop(l);
			// The LaunchSkill pattern is tested first. Its last listed type is an array, so the
			// slots after the first skill are treated as the variable part of the call.
			if (matchType(l, argc, 2, typeof(CommonAI.Zone.LaunchSkill), typeof(CommonAI.Zone.LaunchSkill[])))
			{
				InstanceUnit self = (InstanceUnit)checkSelf(l);
				CommonAI.Zone.LaunchSkill a1;
				checkType(l, 2, out a1);
				CommonAI.Zone.LaunchSkill[] a2;
				// checkParams gathers slot 3 and every later slot into the array. For example,
				// unit:InitSkills(d, s1, s2) has gettop 4 and gives a2 two elements.
				checkParams(l, 3, out a2);
				self.InitSkills(a1, a2);
				return 0;
			}
			else if (matchType(l, argc, 2, typeof(CommonAI.Zone.SkillTemplate), typeof(CommonAI.Zone.SkillTemplate[])))
			{
				InstanceUnit self = (InstanceUnit)checkSelf(l);
				CommonAI.Zone.SkillTemplate a1;
				checkType(l, 2, out a1);
				CommonAI.Zone.SkillTemplate[] a2;
				checkParams(l, 3, out a2);
				self.InitSkills(a1, a2);
				return 0;
			}
			// Reached when slot 2 is neither a LaunchSkill nor a SkillTemplate, or when the later
			// slots do not fit the array type.
			LuaDLL.luaL_error(l, "No matched override function to call");
			return 0;
		}
		catch (Exception e)
		{
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	/// <summary>
	/// The int in slot 2 is looked up through the unit, and the SkillTemplate it returns is pushed.
	/// </summary>
	[MonoPInvokeCallback(typeof (LuaCSFunction))]
	static public int getSkill(IntPtr l)
	{
		try
		{
			InstanceUnit self = (InstanceUnit)checkSelf(l);
System.Int32 a1;
checkType(l,2,out a1);
			CommonAI.Zone.SkillTemplate ret = self.getSkill(a1);
			pushValue(l, ret);
			return 1;
		}
		catch (Exception e)
		{
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	/// <summary>
	/// Same lookup shape as getSkill, but it pushes the SkillState object.
	/// </summary>
	[MonoPInvokeCallback(typeof (LuaCSFunction))]
	static public int getSkillState(IntPtr l)
	{
		try
		{
			InstanceUnit self = (InstanceUnit)checkSelf(l);
System.Int32 a1;
checkType(l,2,out a1);
			InstanceUnit.SkillState ret = self.getSkillState(a1);
			pushValue(l, ret);
			return 1;
		}
		catch (Exception e)
		{
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	/// <summary>
	/// Reads a CastTarget with checkEnum from slot 2 and pushes the SkillState result.
	/// </summary>
	[MonoPInvokeCallback(typeof (LuaCSFunction))]
	static public int getRandomLaunchableExpectSkill(IntPtr l)
	{
		try
		{
			InstanceUnit self = (InstanceUnit)checkSelf(l);
CommonAI.Zone.SkillTemplate.CastTarget a1;
checkEnum(l,2,out a1);
			InstanceUnit.SkillState ret = self.getRandomLaunchableExpectSkill(a1);
			pushValue(l, ret);
			return 1;
		}
		catch (Exception e)
		{
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	/// <summary>
	/// No arguments; pushes the SkillState the unit returns.
	/// </summary>
	[MonoPInvokeCallback(typeof (LuaCSFunction))]
	static public int getRandomLaunchableSkill(IntPtr l)
	{
		try
		{
			InstanceUnit self = (InstanceUnit)checkSelf(l);
			InstanceUnit.SkillState ret = self.getRandomLaunchableSkill();
			pushValue(l, ret);
			return 1;
		}
		catch (Exception e)
		{
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	/// <summary>
	/// The int in slot 2 is passed on; nothing is returned to Lua.
	/// </summary>
	[MonoPInvokeCallback(typeof (LuaCSFunction))]
	static public int ClearSkillCD(IntPtr l)
	{
		try
		{
			InstanceUnit self = (InstanceUnit)checkSelf(l);
System.Int32 a1;
checkType(l,2,out a1);
			self.ClearSkillCD(a1);
			return 0;
		}
		catch (Exception e)
		{
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	/// <summary>
	/// No arguments; applies to the unit as a whole.
	/// </summary>
	[MonoPInvokeCallback(typeof (LuaCSFunction))]
	static public int ClearAllSkillCD(IntPtr l)
	{
		try
		{
			InstanceUnit self = (InstanceUnit)checkSelf(l);
			self.ClearAllSkillCD();
			return 0;
		}
		catch (Exception e)
		{
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	/// <summary>
	/// Two ints are passed in slot order, slot 2 then slot 3.
	/// </summary>
	[MonoPInvokeCallback(typeof (LuaCSFunction))]
	static public int DecreaseSkillCD(IntPtr l)
	{
		try
		{
			InstanceUnit self = (InstanceUnit)checkSelf(l);
System.Int32 a1;
checkType(l,2,out a1);
System.Int32 a2;
checkType(l,3,out a2);
			self.DecreaseSkillCD(a1,a2);
			return 0;
		}
		catch (Exception e)
		{
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	/// <summary>
	/// One int from slot 2 is passed to the unit.
	/// </summary>
	[MonoPInvokeCallback(typeof (LuaCSFunction))]
	static public int DecreaseAllSkillCD(IntPtr l)
	{
		try
		{
			InstanceUnit self = (InstanceUnit)checkSelf(l);
System.Int32 a1;
checkType(l,2,out a1);
			self.DecreaseAllSkillCD(a1);
			return 0;
		}
		catch (Exception e)
		{
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	/// <summary>
	/// An int from slot 2 and a float from slot 3 are passed in that order.
	/// </summary>
	[MonoPInvokeCallback(typeof (LuaCSFunction))]
	static public int DecreaseSkillCD_Pct(IntPtr l)
	{
		try
		{
			InstanceUnit self = (InstanceUnit)checkSelf(l);
System.Int32 a1;
checkType(l,2,out a1);
System.Single a2;
checkType(l,3,out a2);
			self.DecreaseSkillCD_Pct(a1,a2);
			return 0;
		}
		catch (Exception e)
		{
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	/// <summary>
	/// Only a float is read; it is the sole argument.
	/// </summary>
	[MonoPInvokeCallback(typeof (LuaCSFunction))]
	static public int DecreaseAllSkillCD_Pct(IntPtr l)
	{
		try
		{
			InstanceUnit self = (InstanceUnit)checkSelf(l);
System.Single a1;
checkType(l,2,out a1);
			self.DecreaseAllSkillCD_Pct(a1);
			return 0;
		}
		catch (Exception e)
		{
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	/// <summary>
	/// No arguments; pushes the BuffState the unit returns.
	/// </summary>
	[MonoPInvokeCallback(typeof (LuaCSFunction))]
	static public int GetChangeSkillBuff(IntPtr l)
	{
		try
		{
			InstanceUnit self = (InstanceUnit)checkSelf(l);
			InstanceUnit.BuffState ret = self.GetChangeSkillBuff();
			pushValue(l, ret);
			return 1;
		}
		catch (Exception e)
		{
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	/// <summary>
	/// An int from slot 2 is used for the lookup, and the BuffState result is pushed.
	/// </summary>
	[MonoPInvokeCallback(typeof (LuaCSFunction))]
	static public int GetBuffByID(IntPtr l)
	{
		try
		{
			InstanceUnit self = (InstanceUnit)checkSelf(l);
System.Int32 a1;
checkType(l,2,out a1);
			InstanceUnit.BuffState ret = self.GetBuffByID(a1);
			pushValue(l, ret);
			return 1;
		}
		catch (Exception e)
		{
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	/// <summary>
	/// Chooses among three overloads by the type of slot 2. All three also need a unit in slot 3
	/// and a bool in slot 4, and all push a boolean.
	/// </summary>
	[MonoPInvokeCallback(typeof (LuaCSFunction))]
	static public int addBuff(IntPtr l)
	{
		try
		{
			int argc = LuaDLL.lua_gettop(l);
			// Tried in the order int, LaunchBuff, BuffTemplate, and the first full match wins. A
			// numeric buff value therefore never reaches the object forms.
			if (matchType(l, argc, 2, typeof(int), typeof(InstanceUnit), typeof(bool)))
			{
				InstanceUnit self = (InstanceUnit)checkSelf(l);
				System.Int32 a1;
				checkType(l, 2, out a1);
				InstanceUnit a2;
				checkType(l, 3, out a2);
				System.Boolean a3;
				checkType(l, 4, out a3);
				System.Boolean ret = self.addBuff(a1,a2,a3);
				pushValue(l, ret);
				return 1;
			}
			else if (matchType(l, argc, 2, typeof(CommonAI.Zone.LaunchBuff), typeof(InstanceUnit), typeof(bool)))
			{
				InstanceUnit self = (InstanceUnit)checkSelf(l);
				CommonAI.Zone.LaunchBuff a1;
				checkType(l, 2, out a1);
				InstanceUnit a2;
				checkType(l, 3, out a2);
				System.Boolean a3;
				checkType(l, 4, out a3);
				System.Boolean ret = self.addBuff(a1,a2,a3);
				pushValue(l, ret);
				return 1;
			}
			else if (matchType(l, argc, 2, typeof(CommonAI.Zone.BuffTemplate), typeof(InstanceUnit), typeof(bool)))
			{
				InstanceUnit self = (InstanceUnit)checkSelf(l);
				CommonAI.Zone.BuffTemplate a1;
				checkType(l, 2, out a1);
				InstanceUnit a2;
				checkType(l, 3, out a2);
				System.Boolean a3;
				checkType(l, 4, out a3);
				System.Boolean ret = self.addBuff(a1,a2,a3);
				pushValue(l, ret);
				return 1;
			}
			// Reached when no pattern matches. For example, omitting the bool gives a count that
			// matches none of the three patterns.
			LuaDLL.luaL_error(l, "No matched override function to call");
			return 0;
		}
		catch (Exception e)
		{
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	/// <summary>
	/// One int from slot 2 is passed; nothing is returned.
	/// </summary>
	[MonoPInvokeCallback(typeof (LuaCSFunction))]
	static public int removeBuff(IntPtr l)
	{
		try
		{
			InstanceUnit self = (InstanceUnit)checkSelf(l);
System.Int32 a1;
checkType(l,2,out a1);
			self.removeBuff(a1);
			return 0;
		}
		catch (Exception e)
		{
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	/// <summary>
	/// Separate Lua entry from clear_buff; each calls its own unit method.
	/// </summary>
	[MonoPInvokeCallback(typeof (LuaCSFunction))]
	static public int clearBuffs(IntPtr l)
	{
		try
		{
			InstanceUnit self = (InstanceUnit)checkSelf(l);
			self.clearBuffs();
			return 0;
		}
		catch (Exception e)
		{
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	/// <summary>
	/// Slot 2 must convert to an ICollection of LaunchTrigger; checkType fails the call if it
	/// cannot.
	/// </summary>
	[MonoPInvokeCallback(typeof (LuaCSFunction))]
	static public int addTriggers(IntPtr l)
	{
		try
		{
			InstanceUnit self = (InstanceUnit)checkSelf(l);
System.Collections.Generic.ICollection<CommonAI.Zone.LaunchTrigger> a1;
checkType(l,2,out a1);
			self.addTriggers(a1);
			return 0;
		}
		catch (Exception e)
		{
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	/// <summary>
	/// The int in slot 2 is passed, and one boolean is returned.
	/// </summary>
	[MonoPInvokeCallback(typeof (LuaCSFunction))]
	static public int containsTrigger(IntPtr l)
	{
		try
		{
			InstanceUnit self = (InstanceUnit)checkSelf(l);
System.Int32 a1;
checkType(l,2,out a1);
			bool ret = self.containsTrigger(a1);
			pushValue(l, ret);
			return 1;
		}
		catch (Exception e)
		{
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	/// <summary>
	/// The int in slot 2 is used for the lookup, and the TriggerState result is pushed.
	/// </summary>
	[MonoPInvokeCallback(typeof (LuaCSFunction))]
	static public int findTrigger(IntPtr l)
	{
		try
		{
			InstanceUnit self = (InstanceUnit)checkSelf(l);
System.Int32 a1;
checkType(l,2,out a1);
			InstanceUnit.TriggerState ret = self.findTrigger(a1);
			pushValue(l, ret);
			return 1;
		}
		catch (Exception e)
		{
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	/// <summary>
	/// Overloads are told apart by the type of slot 2 alone, since each takes one argument.
	/// </summary>
	[MonoPInvokeCallback(typeof (LuaCSFunction))]
	static public int addTrigger(IntPtr l)
	{
		try
		{
			int argc = LuaDLL.lua_gettop(l);
			// The template form is tested before the int form, so an object argument is matched
			// here and a number falls through to the next test.
			if (matchType(l, argc, 2, typeof(CommonAI.Zone.UnitTriggerTemplate)))
			{
				InstanceUnit self = (InstanceUnit)checkSelf(l);
				CommonAI.Zone.UnitTriggerTemplate a1;
				checkType(l, 2, out a1);
				System.Boolean ret = self.addTrigger(a1);
				pushValue(l, ret);
				return 1;
			}
			else if (matchType(l, argc, 2, typeof(int)))
			{
				InstanceUnit self = (InstanceUnit)checkSelf(l);
				System.Int32 a1;
				checkType(l, 2, out a1);
				System.Boolean ret = self.addTrigger(a1);
				pushValue(l, ret);
				return 1;
			}
			// Reached when slot 2 is neither a UnitTriggerTemplate nor a number.
			LuaDLL.luaL_error(l, "No matched override function to call");
			return 0;
		}
		catch (Exception e)
		{
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	/// <summary>
	/// The int in slot 2 is passed; nothing is returned.
	/// </summary>
	[MonoPInvokeCallback(typeof (LuaCSFunction))]
	static public int removeTrigger(IntPtr l)
	{
		try
		{
			InstanceUnit self = (InstanceUnit)checkSelf(l);
System.Int32 a1;
checkType(l,2,out a1);
			self.removeTrigger(a1);
			return 0;
		}
		catch (Exception e)
		{
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	/// <summary>
	/// No arguments and no results.
	/// </summary>
	[MonoPInvokeCallback(typeof (LuaCSFunction))]
	static public int clearTriggers(IntPtr l)
	{
		try
		{
			InstanceUnit self = (InstanceUnit)checkSelf(l);
			self.clearTriggers();
			return 0;
		}
		catch (Exception e)
		{
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	/// <summary>
	/// The int in slot 2 is passed, and one boolean is returned.
	/// </summary>
	[MonoPInvokeCallback(typeof (LuaCSFunction))]
	static public int IsItemCoolDown(IntPtr l)
	{
		try
		{
			InstanceUnit self = (InstanceUnit)checkSelf(l);
System.Int32 a1;
checkType(l,2,out a1);
			bool ret = self.IsItemCoolDown(a1);
			pushValue(l, ret);
			return 1;
		}
		catch (Exception e)
		{
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	/// <summary>
	/// An ItemTemplate from slot 2 and an int from slot 3 are passed, and the int result goes back
	/// to Lua.
	/// </summary>
	[MonoPInvokeCallback(typeof (LuaCSFunction))]
	static public int AddItemToEmptyInventory(IntPtr l)
	{
		try
		{
			InstanceUnit self = (InstanceUnit)checkSelf(l);
CommonAI.Zone.ItemTemplate a1;
checkType(l,2,out a1);
System.Int32 a2;
checkType(l,3,out a2);
			int ret = self.AddItemToEmptyInventory(a1,a2);
			pushValue(l, ret);
			return 1;
		}
		catch (Exception e)
		{
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	/// <summary>
	/// Two overloads that differ only in the first argument, either an ItemTemplate object or an
	/// int. Both take two more ints and return an int.
	/// </summary>
	[MonoPInvokeCallback(typeof (LuaCSFunction))]
	static public int AddItemToInventory(IntPtr l)
	{
		try
		{
			int argc = LuaDLL.lua_gettop(l);
			// The ItemTemplate pattern is checked first. A call whose three arguments are all
			// numbers fails here and matches the int pattern below.
			if (matchType(l, argc, 2, typeof(CommonAI.Zone.ItemTemplate), typeof(int), typeof(int)))
			{
				InstanceUnit self = (InstanceUnit)checkSelf(l);
				CommonAI.Zone.ItemTemplate a1;
				checkType(l, 2, out a1);
				System.Int32 a2;
				checkType(l, 3, out a2);
				System.Int32 a3;
				checkType(l, 4, out a3);
				int ret = self.AddItemToInventory(a1,a2,a3);
				pushValue(l, ret);
				return 1;
			}
			else if (matchType(l, argc, 2, typeof(int), typeof(int), typeof(int)))
			{
				InstanceUnit self = (InstanceUnit)checkSelf(l);
				System.Int32 a1;
				checkType(l, 2, out a1);
				System.Int32 a2;
				checkType(l, 3, out a2);
				System.Int32 a3;
				checkType(l, 4, out a3);
				int ret = self.AddItemToInventory(a1,a2,a3);
				pushValue(l, ret);
				return 1;
			}
			// Reached when the count is not three arguments after the unit, or when slot 2 is
			// neither form.
			LuaDLL.luaL_error(l, "No matched override function to call");
			return 0;
		}
		catch (Exception e)
		{
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	/// <summary>
	/// Two ints from slots 2 and 3 are passed in order, and the int result is pushed.
	/// </summary>
	[MonoPInvokeCallback(typeof (LuaCSFunction))]
	static public int UseInventoryItem(IntPtr l)
	{
		try
		{
			InstanceUnit self = (InstanceUnit)checkSelf(l);
System.Int32 a1;
checkType(l,2,out a1);
System.Int32 a2;
checkType(l,3,out a2);
			int ret = self.UseInventoryItem(a1,a2);
			pushValue(l, ret);
			return 1;
		}
		catch (Exception e)
		{
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	/// <summary>
	/// Same two-int, one-int-result shape as UseInventoryItem.
	/// </summary>
	[MonoPInvokeCallback(typeof (LuaCSFunction))]
	static public int UseInventoryItemByType(IntPtr l)
	{
		try
		{
			InstanceUnit self = (InstanceUnit)checkSelf(l);
System.Int32 a1;
checkType(l,2,out a1);
System.Int32 a2;
checkType(l,3,out a2);
			int ret = self.UseInventoryItemByType(a1,a2);
			pushValue(l, ret);
			return 1;
		}
		catch (Exception e)
		{
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	/// <summary>
	/// Same two-int shape; the int result is pushed.
	/// </summary>
	[MonoPInvokeCallback(typeof (LuaCSFunction))]
	static public int DropInventoryItemByIndex(IntPtr l)
	{
		try
		{
			InstanceUnit self = (InstanceUnit)checkSelf(l);
System.Int32 a1;
checkType(l,2,out a1);
System.Int32 a2;
checkType(l,3,out a2);
			int ret = self.DropInventoryItemByIndex(a1,a2);
			pushValue(l, ret);
			return 1;
		}
		catch (Exception e)
		{
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	/// <summary>
	/// Same two-int shape as DropInventoryItemByIndex.
	/// </summary>
	[MonoPInvokeCallback(typeof (LuaCSFunction))]
	static public int DropInventoryItemByType(IntPtr l)
	{
		try
		{
			InstanceUnit self = (InstanceUnit)checkSelf(l);
System.Int32 a1;
checkType(l,2,out a1);
System.Int32 a2;
checkType(l,3,out a2);
			int ret = self.DropInventoryItemByType(a1,a2);
			pushValue(l, ret);
			return 1;
		}
		catch (Exception e)
		{
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	/// <summary>
	/// A single int from slot 2 is passed, and the int result is pushed.
	/// </summary>
	[MonoPInvokeCallback(typeof (LuaCSFunction))]
	static public int ClearInventoryItemByIndex(IntPtr l)
	{
		try
		{
			InstanceUnit self = (InstanceUnit)checkSelf(l);
System.Int32 a1;
checkType(l,2,out a1);
			int ret = self.ClearInventoryItemByIndex(a1);
			pushValue(l, ret);
			return 1;
		}
		catch (Exception e)
		{
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	/// <summary>
	/// Same single-int shape as ClearInventoryItemByIndex.
	/// </summary>
	[MonoPInvokeCallback(typeof (LuaCSFunction))]
	static public int ClearInventoryItemByType(IntPtr l)
	{
		try
		{
			InstanceUnit self = (InstanceUnit)checkSelf(l);
System.Int32 a1;
checkType(l,2,out a1);
			int ret = self.ClearInventoryItemByType(a1);
			pushValue(l, ret);
			return 1;
		}
		catch (Exception e)
		{
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	/// <summary>
	/// The int in slot 2 is passed, and one boolean is returned.
	/// </summary>
	[MonoPInvokeCallback(typeof (LuaCSFunction))]
	static public int ContainsItemInInventory(IntPtr l)
	{
		try
		{
			InstanceUnit self = (InstanceUnit)checkSelf(l);
System.Int32 a1;
checkType(l,2,out a1);
			bool ret = self.ContainsItemInInventory(a1);
			pushValue(l, ret);
			return 1;
		}
		catch (Exception e)
		{
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	/// <summary>
	/// The int in slot 2 is passed, and the int count is pushed.
	/// </summary>
	[MonoPInvokeCallback(typeof (LuaCSFunction))]
	static public int GetItemCountInInventory(IntPtr l)
	{
		try
		{
			InstanceUnit self = (InstanceUnit)checkSelf(l);
System.Int32 a1;
checkType(l,2,out a1);
			int ret = self.GetItemCountInInventory(a1);
			pushValue(l, ret);
			return 1;
		}
		catch (Exception e)
		{
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	/// <summary>
	/// Two floats from slots 2 and 3 are passed, and the FallingDown object the unit returns is
	/// pushed.
	/// </summary>
	[MonoPInvokeCallback(typeof (LuaCSFunction))]
	static public int StartFly(IntPtr l)
	{
		try
		{
			InstanceUnit self = (InstanceUnit)checkSelf(l);
System.Single a1;
checkType(l,2,out a1);
System.Single a2;
checkType(l,3,out a2);
			InstanceUnit.FallingDown ret = self.StartFly(a1,a2);
			pushValue(l, ret);
			return 1;
		}
		catch (Exception e)
		{
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	/// <summary>
	/// Reads nine arguments from slots 2 to 10. All are floats except the fourth, in slot 5, which
	/// is read as an int. The HitMoveSpeed result is pushed.
	/// </summary>
	[MonoPInvokeCallback(typeof (LuaCSFunction))]
	static public int StartHitMove(IntPtr l)
	{
		try
		{
			InstanceUnit self = (InstanceUnit)checkSelf(l);
System.Single a1;
checkType(l,2,out a1);
System.Single a2;
checkType(l,3,out a2);
System.Single a3;
checkType(l,4,out a3);
System.Int32 a4;
// Slot 5 is the only int in this argument list; a fractional Lua number here is converted however
// checkType handles ints, not kept as a float.
checkType(l,5,out a4);
System.Single a5;
checkType(l,6,out a5);
System.Single a6;
checkType(l,7,out a6);
System.Single a7;
checkType(l,8,out a7);
System.Single a8;
checkType(l,9,out a8);
System.Single a9;
checkType(l,10,out a9);
			InstanceUnit.HitMoveSpeed ret = self.StartHitMove(a1,a2,a3,a4,a5,a6,a7,a8,a9);
			pushValue(l, ret);
			return 1;
		}
		catch (Exception e)
		{
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	/// <summary>
	/// Getter registered as the read side of the isLaunchedDeadSpell property in reg.
	/// </summary>
	[MonoPInvokeCallback(typeof (LuaCSFunction))]
	static public int get_isLaunchedDeadSpell(IntPtr l)
	{
		try
		{
			InstanceUnit self = (InstanceUnit)checkSelf(l);
			pushValue(l, self.isLaunchedDeadSpell);
			return 1;
		}
		catch (Exception e)
		{
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	/// <summary>
	/// Property setters get the unit in slot 1 and the assigned value in slot 2, so
	/// unit.isLaunchedDeadSpell = true arrives here with true in slot 2.
	/// </summary>
	[MonoPInvokeCallback(typeof (LuaCSFunction))]
	static public int set_isLaunchedDeadSpell(IntPtr l)
	{
		try
		{
			InstanceUnit self = (InstanceUnit)checkSelf(l);
			System.Boolean v;
			checkType(l, 2, out v);
			self.isLaunchedDeadSpell = v;
			return 0;
		}
		catch (Exception e)
		{
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	/// <summary>
	/// Read-only from Lua: reg registers no setter for Statistic.
	/// </summary>
	[MonoPInvokeCallback(typeof (LuaCSFunction))]
	static public int get_Statistic(IntPtr l)
	{
		try
		{
			InstanceUnit self = (InstanceUnit)checkSelf(l);
			pushValue(l, self.Statistic);
			return 1;
		}
		catch (Exception e)
		{
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	/// <summary>
	/// pushEnum pushes the status as its int value, so Lua compares it against numbers rather than
	/// names.
	/// </summary>
	[MonoPInvokeCallback(typeof (LuaCSFunction))]
	static public int get_CurrentActionStatus(IntPtr l)
	{
		try
		{
			InstanceUnit self = (InstanceUnit)checkSelf(l);
			pushEnum(l, (int)self.CurrentActionStatus);
			return 1;
		}
		catch (Exception e)
		{
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	/// <summary>
	/// Read-only; the pushed value is whatever object Properties returns.
	/// </summary>
	[MonoPInvokeCallback(typeof (LuaCSFunction))]
	static public int get_Properties(IntPtr l)
	{
		try
		{
			InstanceUnit self = (InstanceUnit)checkSelf(l);
			pushValue(l, self.Properties);
			return 1;
		}
		catch (Exception e)
		{
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	/// <summary>
	/// Read-only; reg passes null for the setter.
	/// </summary>
	[MonoPInvokeCallback(typeof (LuaCSFunction))]
	static public int get_FormulaZone(IntPtr l)
	{
		try
		{
			InstanceUnit self = (InstanceUnit)checkSelf(l);
			pushValue(l, self.FormulaZone);
			return 1;
		}
		catch (Exception e)
		{
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	/// <summary>
	/// Read side of MaxHP; the write side is set_MaxHP below.
	/// </summary>
	[MonoPInvokeCallback(typeof (LuaCSFunction))]
	static public int get_MaxHP(IntPtr l)
	{
		try
		{
			InstanceUnit self = (InstanceUnit)checkSelf(l);
			pushValue(l, self.MaxHP);
			return 1;
		}
		catch (Exception e)
		{
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	/// <summary>
	/// The value in slot 2 is converted to int and assigned directly. This differs from the
	/// SetMaxHP method wrapper, which also passes a bool.
	/// </summary>
	[MonoPInvokeCallback(typeof (LuaCSFunction))]
	static public int set_MaxHP(IntPtr l)
	{
		try
		{
			InstanceUnit self = (InstanceUnit)checkSelf(l);
			System.Int32 v;
			checkType(l, 2, out v);
			self.MaxHP = v;
			return 0;
		}
		catch (Exception e)
		{
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	/// <summary>
	/// Read side of MaxMP.
	/// </summary>
	[MonoPInvokeCallback(typeof (LuaCSFunction))]
	static public int get_MaxMP(IntPtr l)
	{
		try
		{
			InstanceUnit self = (InstanceUnit)checkSelf(l);
			pushValue(l, self.MaxMP);
			return 1;
		}
		catch (Exception e)
		{
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	/// <summary>
	/// Assigns the int from slot 2 directly; SetMaxMP is the method form that also takes a bool.
	/// </summary>
	[MonoPInvokeCallback(typeof (LuaCSFunction))]
	static public int set_MaxMP(IntPtr l)
	{
		try
		{
			InstanceUnit self = (InstanceUnit)checkSelf(l);
			System.Int32 v;
			checkType(l, 2, out v);
			self.MaxMP = v;
			return 0;
		}
		catch (Exception e)
		{
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	/// <summary>
	/// Read side of CurrentHP.
	/// </summary>
	[MonoPInvokeCallback(typeof (LuaCSFunction))]
	static public int get_CurrentHP(IntPtr l)
	{
		try
		{
			InstanceUnit self = (InstanceUnit)checkSelf(l);
			pushValue(l, self.CurrentHP);
			return 1;
		}
		catch (Exception e)
		{
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	/// <summary>
	/// Direct assignment of the int from slot 2. The AddHP and ReduceHP wrappers reach the unit
	/// through its methods instead of this assignment.
	/// </summary>
	[MonoPInvokeCallback(typeof (LuaCSFunction))]
	static public int set_CurrentHP(IntPtr l)
	{
		try
		{
			InstanceUnit self = (InstanceUnit)checkSelf(l);
			System.Int32 v;
			checkType(l, 2, out v);
			self.CurrentHP = v;
			return 0;
		}
		catch (Exception e)
		{
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	/// <summary>
	/// Read side of CurrentMP.
	/// </summary>
	[MonoPInvokeCallback(typeof (LuaCSFunction))]
	static public int get_CurrentMP(IntPtr l)
	{
		try
		{
			InstanceUnit self = (InstanceUnit)checkSelf(l);
			pushValue(l, self.CurrentMP);
			return 1;
		}
		catch (Exception e)
		{
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	/// <summary>
	/// Direct assignment of the int from slot 2; AddMP is the method alternative.
	/// </summary>
	[MonoPInvokeCallback(typeof (LuaCSFunction))]
	static public int set_CurrentMP(IntPtr l)
	{
		try
		{
			InstanceUnit self = (InstanceUnit)checkSelf(l);
			System.Int32 v;
			checkType(l, 2, out v);
			self.CurrentMP = v;
			return 0;
		}
		catch (Exception e)
		{
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	/// <summary>
	/// Read side of CurrentSP.
	/// </summary>
	[MonoPInvokeCallback(typeof (LuaCSFunction))]
	static public int get_CurrentSP(IntPtr l)
	{
		try
		{
			InstanceUnit self = (InstanceUnit)checkSelf(l);
			pushValue(l, self.CurrentSP);
			return 1;
		}
		catch (Exception e)
		{
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	/// <summary>
	/// Direct assignment of the int from slot 2; AddSP is the method alternative.
	/// </summary>
	[MonoPInvokeCallback(typeof (LuaCSFunction))]
	static public int set_CurrentSP(IntPtr l)
	{
		try
		{
			InstanceUnit self = (InstanceUnit)checkSelf(l);
			System.Int32 v;
			checkType(l, 2, out v);
			self.CurrentSP = v;
			return 0;
		}
		catch (Exception e)
		{
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	/// <summary>
	/// Read side of CurrentMoney.
	/// </summary>
	[MonoPInvokeCallback(typeof (LuaCSFunction))]
	static public int get_CurrentMoney(IntPtr l)
	{
		try
		{
			InstanceUnit self = (InstanceUnit)checkSelf(l);
			pushValue(l, self.CurrentMoney);
			return 1;
		}
		catch (Exception e)
		{
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	/// <summary>
	/// Direct assignment of the int from slot 2.
	/// </summary>
	[MonoPInvokeCallback(typeof (LuaCSFunction))]
	static public int set_CurrentMoney(IntPtr l)
	{
		try
		{
			InstanceUnit self = (InstanceUnit)checkSelf(l);
			System.Int32 v;
			checkType(l, 2, out v);
			self.CurrentMoney = v;
			return 0;
		}
		catch (Exception e)
		{
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	/// <summary>
	/// Reads IsPaused through the InstanceZoneObject view, in the same way the Pause wrapper calls
	/// through it.
	/// </summary>
	[MonoPInvokeCallback(typeof (LuaCSFunction))]
	static public int get_IsPaused(IntPtr l)
	{
		try
		{
			InstanceUnit self = (InstanceUnit)checkSelf(l);
			pushValue(l, ((InstanceZoneObject)self).IsPaused);
			return 1;
		}
		catch (Exception e)
		{
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	/// <summary>
	/// Read-only; pushes the Info object as one value.
	/// </summary>
	[MonoPInvokeCallback(typeof (LuaCSFunction))]
	static public int get_Info(IntPtr l)
	{
		try
		{
			InstanceUnit self = (InstanceUnit)checkSelf(l);
			pushValue(l, self.Info);
			return 1;
		}
		catch (Exception e)
		{
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	/// <summary>
	/// Read-only, while Alias below is writable.
	/// </summary>
	[MonoPInvokeCallback(typeof (LuaCSFunction))]
	static public int get_Name(IntPtr l)
	{
		try
		{
			InstanceUnit self = (InstanceUnit)checkSelf(l);
			pushValue(l, self.Name);
			return 1;
		}
		catch (Exception e)
		{
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	/// <summary>
	/// Read side of Alias.
	/// </summary>
	[MonoPInvokeCallback(typeof (LuaCSFunction))]
	static public int get_Alias(IntPtr l)
	{
		try
		{
			InstanceUnit self = (InstanceUnit)checkSelf(l);
			pushValue(l, self.Alias);
			return 1;
		}
		catch (Exception e)
		{
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	/// <summary>
	/// The string in slot 2 becomes the new Alias.
	/// </summary>
	[MonoPInvokeCallback(typeof (LuaCSFunction))]
	static public int set_Alias(IntPtr l)
	{
		try
		{
			InstanceUnit self = (InstanceUnit)checkSelf(l);
			System.String v;
			checkType(l, 2, out v);
			self.Alias = v;
			return 0;
		}
		catch (Exception e)
		{
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	/// <summary>
	/// Read-only; reg registers no setter.
	/// </summary>
	[MonoPInvokeCallback(typeof (LuaCSFunction))]
	static public int get_Force(IntPtr l)
	{
		try
		{
			InstanceUnit self = (InstanceUnit)checkSelf(l);
			pushValue(l, self.Force);
			return 1;
		}
		catch (Exception e)
		{
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	/// <summary>
	/// Read-only; reg registers no setter.
	/// </summary>
	[MonoPInvokeCallback(typeof (LuaCSFunction))]
	static public int get_Level(IntPtr l)
	{
		try
		{
			InstanceUnit self = (InstanceUnit)checkSelf(l);
			pushValue(l, self.Level);
			return 1;
		}
		catch (Exception e)
		{
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	/// <summary>
	/// Read-only; the value can be changed only through SetMoveSpeed or AddMoveSpeedPct.
	/// </summary>
	[MonoPInvokeCallback(typeof (LuaCSFunction))]
	static public int get_MoveSpeedSEC(IntPtr l)
	{
		try
		{
			InstanceUnit self = (InstanceUnit)checkSelf(l);
			pushValue(l, self.MoveSpeedSEC);
			return 1;
		}
		catch (Exception e)
		{
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	/// <summary>
	/// Read-only; SetFastCastRate is the way to change it from Lua.
	/// </summary>
	[MonoPInvokeCallback(typeof (LuaCSFunction))]
	static public int get_FastCastRate(IntPtr l)
	{
		try
		{
			InstanceUnit self = (InstanceUnit)checkSelf(l);
			pushValue(l, self.FastCastRate);
			return 1;
		}
		catch (Exception e)
		{
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	/// <summary>
	/// This getter and the following base-class getters read through the InstanceZoneObject cast,
	/// so the compiler binds each read to the member as declared on that type.
	/// </summary>
	[MonoPInvokeCallback(typeof (LuaCSFunction))]
	static public int get_BodyBlockSize(IntPtr l)
	{
		try
		{
			InstanceUnit self = (InstanceUnit)checkSelf(l);
			pushValue(l, ((InstanceZoneObject)self).BodyBlockSize);
			return 1;
		}
		catch (Exception e)
		{
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	/// <summary>
	/// Read through the InstanceZoneObject view, like BodyBlockSize.
	/// </summary>
	[MonoPInvokeCallback(typeof (LuaCSFunction))]
	static public int get_BodyHitSize(IntPtr l)
	{
		try
		{
			InstanceUnit self = (InstanceUnit)checkSelf(l);
			pushValue(l, ((InstanceZoneObject)self).BodyHitSize);
			return 1;
		}
		catch (Exception e)
		{
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	/// <summary>
	/// Read through the InstanceZoneObject view.
	/// </summary>
	[MonoPInvokeCallback(typeof (LuaCSFunction))]
	static public int get_BodyHeight(IntPtr l)
	{
		try
		{
			InstanceUnit self = (InstanceUnit)checkSelf(l);
			pushValue(l, ((InstanceZoneObject)self).BodyHeight);
			return 1;
		}
		catch (Exception e)
		{
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	/// <summary>
	/// Read through the InstanceZoneObject view.
	/// </summary>
	[MonoPInvokeCallback(typeof (LuaCSFunction))]
	static public int get_IntersectMap(IntPtr l)
	{
		try
		{
			InstanceUnit self = (InstanceUnit)checkSelf(l);
			pushValue(l, ((InstanceZoneObject)self).IntersectMap);
			return 1;
		}
		catch (Exception e)
		{
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	/// <summary>
	/// Read through the InstanceZoneObject view.
	/// </summary>
	[MonoPInvokeCallback(typeof (LuaCSFunction))]
	static public int get_IntersectObj(IntPtr l)
	{
		try
		{
			InstanceUnit self = (InstanceUnit)checkSelf(l);
			pushValue(l, ((InstanceZoneObject)self).IntersectObj);
			return 1;
		}
		catch (Exception e)
		{
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	/// <summary>
	/// Read through the InstanceZoneObject view.
	/// </summary>
	[MonoPInvokeCallback(typeof (LuaCSFunction))]
	static public int get_Moveable(IntPtr l)
	{
		try
		{
			InstanceUnit self = (InstanceUnit)checkSelf(l);
			pushValue(l, ((InstanceZoneObject)self).Moveable);
			return 1;
		}
		catch (Exception e)
		{
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	/// <summary>
	/// Direction is write-only from Lua: reg passes null as its getter, so only this setter exists.
	/// It converts slot 2 to a float.
	/// </summary>
	[MonoPInvokeCallback(typeof (LuaCSFunction))]
	static public int set_Direction(IntPtr l)
	{
		try
		{
			InstanceUnit self = (InstanceUnit)checkSelf(l);
			System.Single v;
			checkType(l, 2, out v);
			((InstanceZoneObject)self).Direction = v;
			return 0;
		}
		catch (Exception e)
		{
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	/// <summary>
	/// Read through the InstanceZoneObject view.
	/// </summary>
	[MonoPInvokeCallback(typeof (LuaCSFunction))]
	static public int get_ClientVisible(IntPtr l)
	{
		try
		{
			InstanceUnit self = (InstanceUnit)checkSelf(l);
			pushValue(l, ((InstanceZoneObject)self).ClientVisible);
			return 1;
		}
		catch (Exception e)
		{
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	/// <summary>
	/// Read through the InstanceZoneObject view; one value is pushed.
	/// </summary>
	[MonoPInvokeCallback(typeof (LuaCSFunction))]
	static public int get_SyncPos(IntPtr l)
	{
		try
		{
			InstanceUnit self = (InstanceUnit)checkSelf(l);
			pushValue(l, ((InstanceZoneObject)self).SyncPos);
			return 1;
		}
		catch (Exception e)
		{
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	/// <summary>
	/// Property form, apart from the is_dead method wrapper; Lua can use unit.IsDead or
	/// unit:is_dead().
	/// </summary>
	[MonoPInvokeCallback(typeof (LuaCSFunction))]
	static public int get_IsDead(IntPtr l)
	{
		try
		{
			InstanceUnit self = (InstanceUnit)checkSelf(l);
			pushValue(l, self.IsDead);
			return 1;
		}
		catch (Exception e)
		{
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	/// <summary>
	/// Read-only count pushed as one value.
	/// </summary>
	[MonoPInvokeCallback(typeof (LuaCSFunction))]
	static public int get_DeadCount(IntPtr l)
	{
		try
		{
			InstanceUnit self = (InstanceUnit)checkSelf(l);
			pushValue(l, self.DeadCount);
			return 1;
		}
		catch (Exception e)
		{
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	/// <summary>
	/// Read-only; pushed as one value.
	/// </summary>
	[MonoPInvokeCallback(typeof (LuaCSFunction))]
	static public int get_LastDeadTimeMS(IntPtr l)
	{
		try
		{
			InstanceUnit self = (InstanceUnit)checkSelf(l);
			pushValue(l, self.LastDeadTimeMS);
			return 1;
		}
		catch (Exception e)
		{
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	/// <summary>
	/// Read-only flag.
	/// </summary>
	[MonoPInvokeCallback(typeof (LuaCSFunction))]
	static public int get_CanWhiplashDeadBody(IntPtr l)
	{
		try
		{
			InstanceUnit self = (InstanceUnit)checkSelf(l);
			pushValue(l, self.CanWhiplashDeadBody);
			return 1;
		}
		catch (Exception e)
		{
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	/// <summary>
	/// Read-only flag.
	/// </summary>
	[MonoPInvokeCallback(typeof (LuaCSFunction))]
	static public int get_IsPlayer(IntPtr l)
	{
		try
		{
			InstanceUnit self = (InstanceUnit)checkSelf(l);
			pushValue(l, self.IsPlayer);
			return 1;
		}
		catch (Exception e)
		{
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	/// <summary>
	/// Read-only flag.
	/// </summary>
	[MonoPInvokeCallback(typeof (LuaCSFunction))]
	static public int get_IsNature(IntPtr l)
	{
		try
		{
			InstanceUnit self = (InstanceUnit)checkSelf(l);
			pushValue(l, self.IsNature);
			return 1;
		}
		catch (Exception e)
		{
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	/// <summary>
	/// Read-only flag.
	/// </summary>
	[MonoPInvokeCallback(typeof (LuaCSFunction))]
	static public int get_IsActive(IntPtr l)
	{
		try
		{
			InstanceUnit self = (InstanceUnit)checkSelf(l);
			pushValue(l, self.IsActive);
			return 1;
		}
		catch (Exception e)
		{
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	/// <summary>
	/// Read-only flag.
	/// </summary>
	[MonoPInvokeCallback(typeof (LuaCSFunction))]
	static public int get_IsAttackable(IntPtr l)
	{
		try
		{
			InstanceUnit self = (InstanceUnit)checkSelf(l);
			pushValue(l, self.IsAttackable);
			return 1;
		}
		catch (Exception e)
		{
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	/// <summary>
	/// Read-only flag; the state changes through SetInvisibleTimeMS or ClearInvisible.
	/// </summary>
	[MonoPInvokeCallback(typeof (LuaCSFunction))]
	static public int get_IsVisible(IntPtr l)
	{
		try
		{
			InstanceUnit self = (InstanceUnit)checkSelf(l);
			pushValue(l, self.IsVisible);
			return 1;
		}
		catch (Exception e)
		{
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	/// <summary>
	/// Read-only flag; the state changes through SetInvincibleTimeMS or ClearInvincible.
	/// </summary>
	[MonoPInvokeCallback(typeof (LuaCSFunction))]
	static public int get_IsInvincible(IntPtr l)
	{
		try
		{
			InstanceUnit self = (InstanceUnit)checkSelf(l);
			pushValue(l, self.IsInvincible);
			return 1;
		}
		catch (Exception e)
		{
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	/// <summary>
	/// Property form next to the is_none_block method wrapper.
	/// </summary>
	[MonoPInvokeCallback(typeof (LuaCSFunction))]
	static public int get_IsNoneBlock(IntPtr l)
	{
		try
		{
			InstanceUnit self = (InstanceUnit)checkSelf(l);
			pushValue(l, self.IsNoneBlock);
			return 1;
		}
		catch (Exception e)
		{
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	/// <summary>
	/// Read-only flag; the state changes through SetStunTimeMS or ClearStun.
	/// </summary>
	[MonoPInvokeCallback(typeof (LuaCSFunction))]
	static public int get_IsStun(IntPtr l)
	{
		try
		{
			InstanceUnit self = (InstanceUnit)checkSelf(l);
			pushValue(l, self.IsStun);
			return 1;
		}
		catch (Exception e)
		{
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	/// <summary>
	/// Property form next to the is_none_skill method wrapper.
	/// </summary>
	[MonoPInvokeCallback(typeof (LuaCSFunction))]
	static public int get_IsNoneSkill(IntPtr l)
	{
		try
		{
			InstanceUnit self = (InstanceUnit)checkSelf(l);
			pushValue(l, self.IsNoneSkill);
			return 1;
		}
		catch (Exception e)
		{
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	/// <summary>
	/// Read-only flag.
	/// </summary>
	[MonoPInvokeCallback(typeof (LuaCSFunction))]
	static public int get_IsSkillControllableByServer(IntPtr l)
	{
		try
		{
			InstanceUnit self = (InstanceUnit)checkSelf(l);
			pushValue(l, self.IsSkillControllableByServer);
			return 1;
		}
		catch (Exception e)
		{
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	/// <summary>
	/// Read-only; pushes the ExtProp object.
	/// </summary>
	[MonoPInvokeCallback(typeof (LuaCSFunction))]
	static public int get_ExtProp(IntPtr l)
	{
		try
		{
			InstanceUnit self = (InstanceUnit)checkSelf(l);
			pushValue(l, self.ExtProp);
			return 1;
		}
		catch (Exception e)
		{
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	/// <summary>
	/// Read side of the value stored through the SetGameServerPlayerInfo wrapper.
	/// </summary>
	[MonoPInvokeCallback(typeof (LuaCSFunction))]
	static public int get_GameServerPlayerInfo(IntPtr l)
	{
		try
		{
			InstanceUnit self = (InstanceUnit)checkSelf(l);
			pushValue(l, self.GameServerPlayerInfo);
			return 1;
		}
		catch (Exception e)
		{
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	/// <summary>
	/// Read-only; pushes the current state object.
	/// </summary>
	[MonoPInvokeCallback(typeof (LuaCSFunction))]
	static public int get_CurrentState(IntPtr l)
	{
		try
		{
			InstanceUnit self = (InstanceUnit)checkSelf(l);
			pushValue(l, self.CurrentState);
			return 1;
		}
		catch (Exception e)
		{
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	/// <summary>
	/// Read-only flag.
	/// </summary>
	[MonoPInvokeCallback(typeof (LuaCSFunction))]
	static public int get_IsStateDead(IntPtr l)
	{
		try
		{
			InstanceUnit self = (InstanceUnit)checkSelf(l);
			pushValue(l, self.IsStateDead);
			return 1;
		}
		catch (Exception e)
		{
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	/// <summary>
	/// Read-only; pushes the default skill value.
	/// </summary>
	[MonoPInvokeCallback(typeof (LuaCSFunction))]
	static public int get_DefaultSkill(IntPtr l)
	{
		try
		{
			InstanceUnit self = (InstanceUnit)checkSelf(l);
			pushValue(l, self.DefaultSkill);
			return 1;
		}
		catch (Exception e)
		{
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	/// <summary>
	/// Read-only; pushes the SkillStatus value.
	/// </summary>
	[MonoPInvokeCallback(typeof (LuaCSFunction))]
	static public int get_SkillStatus(IntPtr l)
	{
		try
		{
			InstanceUnit self = (InstanceUnit)checkSelf(l);
			pushValue(l, self.SkillStatus);
			return 1;
		}
		catch (Exception e)
		{
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	/// <summary>
	/// Read-only flag.
	/// </summary>
	[MonoPInvokeCallback(typeof (LuaCSFunction))]
	static public int get_IsBuffChangeSkills(IntPtr l)
	{
		try
		{
			InstanceUnit self = (InstanceUnit)checkSelf(l);
			pushValue(l, self.IsBuffChangeSkills);
			return 1;
		}
		catch (Exception e)
		{
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	/// <summary>
	/// Registers the whole binding on the given Lua state. It opens the type table, adds every
	/// wrapper and property accessor, then closes the table by building the metatable.
	/// </summary>
	static public void reg(IntPtr l)
	{
		// Must run first, because each addMember call below writes into the table opened here
		// under the full type name.
		getTypeTable(l,"CommonAI.Zone.Instance.InstanceUnit");
		// Each one-argument addMember registers a wrapper under its own method name. Lua names
		// therefore match the wrapper names exactly, case included.
		addMember(l,is_dead);
		addMember(l,is_enable);
		addMember(l,is_paused);
		addMember(l,is_none_block);
		addMember(l,is_none_skill);
		addMember(l,SetMaxHP);
		addMember(l,SetMaxMP);
		addMember(l,clear_buff);
		addMember(l,use_item);
		// Because names are case-sensitive, pause here and Pause below are separate entries, as
		// are trace and Trace, and AddBuff and addBuff.
		addMember(l,pause);
		addMember(l,is_attribute);
		addMember(l,trace);
		addMember(l,queueEvent);
		addMember(l,Trace);
		addMember(l,AddHP);
		addMember(l,AddHP_Pct);
		addMember(l,AddMP);
		addMember(l,AddSP);
		addMember(l,AddBuff);
		addMember(l,AddMoveSpeedPct);
		addMember(l,SetMoveSpeed);
		addMember(l,SetFastCastRate);
		addMember(l,Pause);
		addMember(l,SetNoneBlockTimeMS);
		addMember(l,SetStunTimeMS);
		addMember(l,SetInvisibleTimeMS);
		addMember(l,SetInvincibleTimeMS);
		addMember(l,ClearNoneBlock);
		addMember(l,ClearStun);
		addMember(l,ClearInvisible);
		addMember(l,ClearInvincible);
		addMember(l,UseItem);
		addMember(l,ReduceHP);
		addMember(l,removeFromParent);
		addMember(l,kill);
		addMember(l,idle);
		addMember(l,rebirth);
		addMember(l,transport);
		addMember(l,moveTo);
		addMember(l,followTo);
		addMember(l,IsTargetInSkillRange);
		addMember(l,getSkillAttackableTargets);
		addMember(l,getSkillAttackableFirstTarget);
		addMember(l,tryLaunchSkill);
		addMember(l,launchDefaultSkill);
		addMember(l,launchSkill);
		addMember(l,launchRandomSkill);
		addMember(l,launchRandomSkillForAll);
		addMember(l,cancelCurrentSkillToTarget);
		addMember(l,pickObject);
		addMember(l,syncFields);
		addMember(l,GenSyncFields);
		addMember(l,GenSyncInfo);
		addMember(l,SetGameServerPlayerInfo);
		addMember(l,SetEnvironmentVar);
		addMember(l,GetCurrentUnitVars);
		addMember(l,GetCurrentBuffStatus);
		addMember(l,GetCurrentSkillStatus);
		addMember(l,GetCurrentItemStatus);
		addMember(l,GetSkillEvent);
		addMember(l,ResetSkills);
		addMember(l,InitSkills);
		addMember(l,getSkill);
		addMember(l,getSkillState);
		addMember(l,getRandomLaunchableExpectSkill);
		addMember(l,getRandomLaunchableSkill);
		addMember(l,ClearSkillCD);
		addMember(l,ClearAllSkillCD);
		addMember(l,DecreaseSkillCD);
		addMember(l,DecreaseAllSkillCD);
		addMember(l,DecreaseSkillCD_Pct);
		addMember(l,DecreaseAllSkillCD_Pct);
		addMember(l,GetChangeSkillBuff);
		addMember(l,GetBuffByID);
		// Registers the lowercase, type-dispatched addBuff wrapper, alongside the count-dispatched
		// AddBuff registered earlier.
		addMember(l,addBuff);
		addMember(l,removeBuff);
		addMember(l,clearBuffs);
		addMember(l,addTriggers);
		addMember(l,containsTrigger);
		addMember(l,findTrigger);
		addMember(l,addTrigger);
		addMember(l,removeTrigger);
		addMember(l,clearTriggers);
		addMember(l,IsItemCoolDown);
		addMember(l,AddItemToEmptyInventory);
		addMember(l,AddItemToInventory);
		addMember(l,UseInventoryItem);
		addMember(l,UseInventoryItemByType);
		addMember(l,DropInventoryItemByIndex);
		addMember(l,DropInventoryItemByType);
		addMember(l,ClearInventoryItemByIndex);
		addMember(l,ClearInventoryItemByType);
		addMember(l,ContainsItemInInventory);
		addMember(l,GetItemCountInInventory);
		addMember(l,StartFly);
		addMember(l,StartHitMove);
		// Property form: the name, then the getter, then the setter, and true for an instance
		// member. A null in the setter position makes the property read-only from Lua.
		addMember(l,"isLaunchedDeadSpell",get_isLaunchedDeadSpell,set_isLaunchedDeadSpell,true);
		// A null setter like this one appears on most entries below; only the entries that pass a
		// set_ function can be assigned from Lua.
		addMember(l,"Statistic",get_Statistic,null,true);
		addMember(l,"CurrentActionStatus",get_CurrentActionStatus,null,true);
		addMember(l,"Properties",get_Properties,null,true);
		addMember(l,"FormulaZone",get_FormulaZone,null,true);
		addMember(l,"MaxHP",get_MaxHP,set_MaxHP,true);
		addMember(l,"MaxMP",get_MaxMP,set_MaxMP,true);
		addMember(l,"CurrentHP",get_CurrentHP,set_CurrentHP,true);
		addMember(l,"CurrentMP",get_CurrentMP,set_CurrentMP,true);
		addMember(l,"CurrentSP",get_CurrentSP,set_CurrentSP,true);
		addMember(l,"CurrentMoney",get_CurrentMoney,set_CurrentMoney,true);
		addMember(l,"IsPaused",get_IsPaused,null,true);
		addMember(l,"Info",get_Info,null,true);
		addMember(l,"Name",get_Name,null,true);
		addMember(l,"Alias",get_Alias,set_Alias,true);
		addMember(l,"Force",get_Force,null,true);
		addMember(l,"Level",get_Level,null,true);
		addMember(l,"MoveSpeedSEC",get_MoveSpeedSEC,null,true);
		addMember(l,"FastCastRate",get_FastCastRate,null,true);
		addMember(l,"BodyBlockSize",get_BodyBlockSize,null,true);
		addMember(l,"BodyHitSize",get_BodyHitSize,null,true);
		addMember(l,"BodyHeight",get_BodyHeight,null,true);
		addMember(l,"IntersectMap",get_IntersectMap,null,true);
		addMember(l,"IntersectObj",get_IntersectObj,null,true);
		addMember(l,"Moveable",get_Moveable,null,true);
		// The only entry with a null getter, so Lua can assign Direction but cannot read it
		// through this binding.
		addMember(l,"Direction",null,set_Direction,true);
		addMember(l,"ClientVisible",get_ClientVisible,null,true);
		addMember(l,"SyncPos",get_SyncPos,null,true);
		addMember(l,"IsDead",get_IsDead,null,true);
		addMember(l,"DeadCount",get_DeadCount,null,true);
		addMember(l,"LastDeadTimeMS",get_LastDeadTimeMS,null,true);
		addMember(l,"CanWhiplashDeadBody",get_CanWhiplashDeadBody,null,true);
		addMember(l,"IsPlayer",get_IsPlayer,null,true);
		addMember(l,"IsNature",get_IsNature,null,true);
		addMember(l,"IsActive",get_IsActive,null,true);
		addMember(l,"IsAttackable",get_IsAttackable,null,true);
		addMember(l,"IsVisible",get_IsVisible,null,true);
		addMember(l,"IsInvincible",get_IsInvincible,null,true);
		addMember(l,"IsNoneBlock",get_IsNoneBlock,null,true);
		addMember(l,"IsStun",get_IsStun,null,true);
		addMember(l,"IsNoneSkill",get_IsNoneSkill,null,true);
		addMember(l,"IsSkillControllableByServer",get_IsSkillControllableByServer,null,true);
		addMember(l,"ExtProp",get_ExtProp,null,true);
		addMember(l,"GameServerPlayerInfo",get_GameServerPlayerInfo,null,true);
		addMember(l,"CurrentState",get_CurrentState,null,true);
		addMember(l,"IsStateDead",get_IsStateDead,null,true);
		addMember(l,"DefaultSkill",get_DefaultSkill,null,true);
		addMember(l,"SkillStatus",get_SkillStatus,null,true);
		addMember(l,"IsBuffChangeSkills",get_IsBuffChangeSkills,null,true);
		// Builds the metatable for InstanceUnit and passes InstanceZoneObject as its parent type,
		// so the type chain is linked to that base type's binding.
		createTypeMetatable(l,null, typeof(CommonAI.Zone.Instance.InstanceUnit),typeof(CommonAI.Zone.Instance.InstanceZoneObject));
	}
}
