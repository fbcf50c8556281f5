/*
 * Exposes GardeVanCommon.Plugin.XSGLuaSkillData to Lua scripts through SLua. reg builds the Lua
 * type table, adds three methods and a getter/setter pair for each data member, then installs a
 * metatable that uses constructor to create new instances. At run time Lua calls these static
 * functions directly. Apart from constructor, each one takes the wrapped object from stack slot 1
 * with checkSelf, reads any argument from slot 2, and forwards to exactly one member or method. No
 * state is kept here; all data lives on the XSGLuaSkillData instance, so reg must run on a Lua
 * state before scripts can create or index the type.
 */
using System;
using System.Collections.Generic;
using LuaInterface;
using SLua;
using System.Collections.Generic;
/// <summary>
/// Binds GardeVanCommon.Plugin.XSGLuaSkillData to Lua. Each static method is a Lua C function: it
/// reads its arguments from the Lua stack behind l and returns how many values it pushed back.
/// Every member repeats the same try/catch shape, so a C# exception is never allowed to cross into
/// native Lua code.
/// </summary>
public class Lua_GardeVanCommon_Plugin_XSGLuaSkillData : LuaObject {

	/// <summary>
	/// The attribute lets a runtime that compiles ahead of time hand this static method to native
	/// Lua as a LuaCSFunction pointer. Every function that reg passes to SLua below carries it.
	/// </summary>
	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]


	static public int constructor(IntPtr l) {
		// Builds a fresh instance with the parameterless constructor. No Lua arguments are read,
		// so this binding does nothing with any values passed to the call.
		try {
			GardeVanCommon.Plugin.XSGLuaSkillData o;
				o=new GardeVanCommon.Plugin.XSGLuaSkillData();
				// Pushing the new object leaves it as the single result, which matches the return
				// 1 on the next line.
				pushValue(l, o);
			return 1;
		}
		catch(Exception e) { 
			// luaL_error raises a Lua error from the full exception text, which includes type,
			// message and stack trace. The failure reaches the calling script as a Lua error
			// instead of a managed exception passing through native frames.
			LuaDLL.luaL_error(l, e.ToString()) ; 
		}
		// Gives the catch path a return value. If control reaches here, zero results are reported.
		return 0; 
	}
	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]


	static public int AddTargetID(IntPtr l) {
		try {
			// checkSelf reads slot 1, the object the method was called on with colon syntax. The
			// cast throws InvalidCastException for an object of another type, and the catch
			// reports that as a Lua error.
			GardeVanCommon.Plugin.XSGLuaSkillData self=(GardeVanCommon.Plugin.XSGLuaSkillData)checkSelf(l);
				GardeVanCommon.Zone.GardeVanUnit a1;
				// Slot 2 must hold a GardeVanUnit. The unit object itself is passed on, not a
				// numeric ID, even though the method name mentions an ID.
				checkType(l,2,out a1);
				self.AddTargetID(a1);
			// Returns 0 because the method is void and nothing was pushed, so the Lua caller
			// receives no values.
			return 0;
		}
		catch(Exception e) { 
			LuaDLL.luaL_error(l, e.ToString()) ; 
		}
		return 0; 
	}
	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]


	static public int AddTemplateID(IntPtr l) {
		try {
			GardeVanCommon.Plugin.XSGLuaSkillData self=(GardeVanCommon.Plugin.XSGLuaSkillData)checkSelf(l);
				int a1;
				// Slot 2 is converted to int by checkType. This binding adds no range check, so
				// any value checkType accepts reaches AddTemplateID.
				checkType(l,2,out a1);
				self.AddTemplateID(a1);
			return 0;
		}
		catch(Exception e) { 
			LuaDLL.luaL_error(l, e.ToString()) ; 
		}
		return 0; 
	}
	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]


	static public int Dispose(IntPtr l) {
		try {
			GardeVanCommon.Plugin.XSGLuaSkillData self=(GardeVanCommon.Plugin.XSGLuaSkillData)checkSelf(l);
				// Only the C# Dispose is called. The binding neither clears nor releases the Lua
				// reference, so a script still holds the object after this call.
				self.Dispose();
			return 0;
		}
		catch(Exception e) { 
			LuaDLL.luaL_error(l, e.ToString()) ; 
		}
		return 0; 
	}
	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]


	static public int get_hasLaunch(IntPtr l) {
		try {
			GardeVanCommon.Plugin.XSGLuaSkillData self=(GardeVanCommon.Plugin.XSGLuaSkillData)checkSelf(l);
			// Getters push the current member value and return 1, the count of values Lua
			// receives. For example, obj.hasLaunch yields one boolean.
			pushValue(l,self.hasLaunch);
			return 1;
		}
		catch(Exception e) { 
			LuaDLL.luaL_error(l, e.ToString()) ; 
		}
		return 0; 
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]


	static public int set_hasLaunch(IntPtr l) {
		try {
			GardeVanCommon.Plugin.XSGLuaSkillData self=(GardeVanCommon.Plugin.XSGLuaSkillData)checkSelf(l);
			bool v;
			// Assignment such as obj.hasLaunch = true reaches this setter with the object in slot
			// 1 and the new value in slot 2. checkType converts slot 2 to bool.
			checkType(l,2,out v);
			self.hasLaunch=v;
			// Nothing is pushed, so every setter reports zero results.
			return 0;
		}
		catch(Exception e) { 
			LuaDLL.luaL_error(l, e.ToString()) ; 
		}
		return 0; 
	}
	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]


	static public int get_templateID(IntPtr l) {
		try {
			GardeVanCommon.Plugin.XSGLuaSkillData self=(GardeVanCommon.Plugin.XSGLuaSkillData)checkSelf(l);
			// templateID is an int member, so Lua receives it as a plain number.
			pushValue(l,self.templateID);
			return 1;
		}
		catch(Exception e) { 
			LuaDLL.luaL_error(l, e.ToString()) ; 
		}
		return 0; 
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]


	static public int set_templateID(IntPtr l) {
		try {
			GardeVanCommon.Plugin.XSGLuaSkillData self=(GardeVanCommon.Plugin.XSGLuaSkillData)checkSelf(l);
			int v;
			// The value from slot 2 must convert to int, or checkType fails and the catch raises a
			// Lua error.
			checkType(l,2,out v);
			self.templateID=v;
			return 0;
		}
		catch(Exception e) { 
			LuaDLL.luaL_error(l, e.ToString()) ; 
		}
		return 0; 
	}
	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]


	static public int get_useCompmentType(IntPtr l) {
		try {
			GardeVanCommon.Plugin.XSGLuaSkillData self=(GardeVanCommon.Plugin.XSGLuaSkillData)checkSelf(l);
			// Enums cross the boundary as their integer value. Because of the cast to int, Lua
			// sees a number and not a name, so scripts compare against numeric values.
			pushEnum(l,(int)self.useCompmentType);
			return 1;
		}
		catch(Exception e) { 
			LuaDLL.luaL_error(l, e.ToString()) ; 
		}
		return 0; 
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]


	static public int set_useCompmentType(IntPtr l) {
		try {
			GardeVanCommon.Plugin.XSGLuaSkillData self=(GardeVanCommon.Plugin.XSGLuaSkillData)checkSelf(l);
			GardeVanCommon.Plugin.XSGLuaSkillData.CompmentType v;
			// checkEnum turns the Lua number in slot 2 back into CompmentType. This binding does
			// not check whether the number is a defined member of the enum.
			checkEnum(l,2,out v);
			self.useCompmentType=v;
			return 0;
		}
		catch(Exception e) { 
			LuaDLL.luaL_error(l, e.ToString()) ; 
		}
		return 0; 
	}
	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]


	static public int get_interceptType(IntPtr l) {
		try {
			GardeVanCommon.Plugin.XSGLuaSkillData self=(GardeVanCommon.Plugin.XSGLuaSkillData)checkSelf(l);
			// Like useCompmentType, InterceptType is pushed as its integer value.
			pushEnum(l,(int)self.interceptType);
			return 1;
		}
		catch(Exception e) { 
			LuaDLL.luaL_error(l, e.ToString()) ; 
		}
		return 0; 
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]


	static public int set_interceptType(IntPtr l) {
		try {
			GardeVanCommon.Plugin.XSGLuaSkillData self=(GardeVanCommon.Plugin.XSGLuaSkillData)checkSelf(l);
			GardeVanCommon.Plugin.XSGLuaSkillData.InterceptType v;
			// Reads slot 2 as InterceptType through checkEnum and stores it without further
			// checks.
			checkEnum(l,2,out v);
			self.interceptType=v;
			return 0;
		}
		catch(Exception e) { 
			LuaDLL.luaL_error(l, e.ToString()) ; 
		}
		return 0; 
	}
	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]


	static public int get_attckMode(IntPtr l) {
		try {
			GardeVanCommon.Plugin.XSGLuaSkillData self=(GardeVanCommon.Plugin.XSGLuaSkillData)checkSelf(l);
			// The member is spelled attckMode, and Lua must use that exact spelling because reg
			// registers it under the same string.
			pushEnum(l,(int)self.attckMode);
			return 1;
		}
		catch(Exception e) { 
			LuaDLL.luaL_error(l, e.ToString()) ; 
		}
		return 0; 
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]


	static public int set_attckMode(IntPtr l) {
		try {
			GardeVanCommon.Plugin.XSGLuaSkillData self=(GardeVanCommon.Plugin.XSGLuaSkillData)checkSelf(l);
			GardeVanCommon.Plugin.XSGLuaSkillData.AttackMode v;
			// Converts slot 2 to AttackMode with checkEnum. The numeric value Lua passes becomes
			// the enum value as is.
			checkEnum(l,2,out v);
			self.attckMode=v;
			return 0;
		}
		catch(Exception e) { 
			LuaDLL.luaL_error(l, e.ToString()) ; 
		}
		return 0; 
	}
	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]


	static public int get_templateIDList(IntPtr l) {
		try {
			GardeVanCommon.Plugin.XSGLuaSkillData self=(GardeVanCommon.Plugin.XSGLuaSkillData)checkSelf(l);
			// The list object is given to pushValue unchanged. How a List<int> appears on the Lua
			// side is decided by SLua's pushValue, not here.
			pushValue(l,self.templateIDList);
			return 1;
		}
		catch(Exception e) { 
			LuaDLL.luaL_error(l, e.ToString()) ; 
		}
		return 0; 
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]


	static public int set_templateIDList(IntPtr l) {
		try {
			GardeVanCommon.Plugin.XSGLuaSkillData self=(GardeVanCommon.Plugin.XSGLuaSkillData)checkSelf(l);
			System.Collections.Generic.List<System.Int32> v;
			// Assignment replaces the whole list with the one checkType built from slot 2. Nothing
			// is merged into the existing list.
			checkType(l,2,out v);
			self.templateIDList=v;
			return 0;
		}
		catch(Exception e) { 
			LuaDLL.luaL_error(l, e.ToString()) ; 
		}
		return 0; 
	}
	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]


	static public int get_targetIDList(IntPtr l) {
		try {
			GardeVanCommon.Plugin.XSGLuaSkillData self=(GardeVanCommon.Plugin.XSGLuaSkillData)checkSelf(l);
			// targetIDList is a separate List<int> member and follows the same push-as-is rule as
			// templateIDList.
			pushValue(l,self.targetIDList);
			return 1;
		}
		catch(Exception e) { 
			LuaDLL.luaL_error(l, e.ToString()) ; 
		}
		return 0; 
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]


	static public int set_targetIDList(IntPtr l) {
		try {
			GardeVanCommon.Plugin.XSGLuaSkillData self=(GardeVanCommon.Plugin.XSGLuaSkillData)checkSelf(l);
			System.Collections.Generic.List<System.Int32> v;
			checkType(l,2,out v);
			self.targetIDList=v;
			return 0;
		}
		catch(Exception e) { 
			LuaDLL.luaL_error(l, e.ToString()) ; 
		}
		return 0; 
	}
	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]


	static public int get_targetPosList(IntPtr l) {
		try {
			GardeVanCommon.Plugin.XSGLuaSkillData self=(GardeVanCommon.Plugin.XSGLuaSkillData)checkSelf(l);
			// The list holds CommonAI.RTS.Vector2 values, so a script must pass that type and not
			// another vector type.
			pushValue(l,self.targetPosList);
			return 1;
		}
		catch(Exception e) { 
			LuaDLL.luaL_error(l, e.ToString()) ; 
		}
		return 0; 
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]


	static public int set_targetPosList(IntPtr l) {
		try {
			GardeVanCommon.Plugin.XSGLuaSkillData self=(GardeVanCommon.Plugin.XSGLuaSkillData)checkSelf(l);
			System.Collections.Generic.List<CommonAI.RTS.Vector2> v;
			// Slot 2 must convert to List<CommonAI.RTS.Vector2>. The stored reference is replaced
			// wholesale.
			checkType(l,2,out v);
			self.targetPosList=v;
			return 0;
		}
		catch(Exception e) { 
			LuaDLL.luaL_error(l, e.ToString()) ; 
		}
		return 0; 
	}
	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]


	static public int get_firstDelayTime(IntPtr l) {
		try {
			GardeVanCommon.Plugin.XSGLuaSkillData self=(GardeVanCommon.Plugin.XSGLuaSkillData)checkSelf(l);
			// firstDelayTime is an int and reaches Lua as a number. The binding attaches no unit
			// to it.
			pushValue(l,self.firstDelayTime);
			return 1;
		}
		catch(Exception e) { 
			LuaDLL.luaL_error(l, e.ToString()) ; 
		}
		return 0; 
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]


	static public int set_firstDelayTime(IntPtr l) {
		try {
			GardeVanCommon.Plugin.XSGLuaSkillData self=(GardeVanCommon.Plugin.XSGLuaSkillData)checkSelf(l);
			int v;
			checkType(l,2,out v);
			// A Lua number is narrowed to int by checkType before it is stored.
			self.firstDelayTime=v;
			return 0;
		}
		catch(Exception e) { 
			LuaDLL.luaL_error(l, e.ToString()) ; 
		}
		return 0; 
	}
	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]


	static public int get_delayTime(IntPtr l) {
		try {
			GardeVanCommon.Plugin.XSGLuaSkillData self=(GardeVanCommon.Plugin.XSGLuaSkillData)checkSelf(l);
			// delayTime is another int member, separate from firstDelayTime.
			pushValue(l,self.delayTime);
			return 1;
		}
		catch(Exception e) { 
			LuaDLL.luaL_error(l, e.ToString()) ; 
		}
		return 0; 
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]


	static public int set_delayTime(IntPtr l) {
		try {
			GardeVanCommon.Plugin.XSGLuaSkillData self=(GardeVanCommon.Plugin.XSGLuaSkillData)checkSelf(l);
			int v;
			// Converts slot 2 to int for delayTime. No check ties it to firstDelayTime.
			checkType(l,2,out v);
			self.delayTime=v;
			return 0;
		}
		catch(Exception e) { 
			LuaDLL.luaL_error(l, e.ToString()) ; 
		}
		return 0; 
	}
	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]


	static public int get_attackTimes(IntPtr l) {
		try {
			GardeVanCommon.Plugin.XSGLuaSkillData self=(GardeVanCommon.Plugin.XSGLuaSkillData)checkSelf(l);
			// attackTimes is an int and reaches Lua as a number.
			pushValue(l,self.attackTimes);
			return 1;
		}
		catch(Exception e) { 
			LuaDLL.luaL_error(l, e.ToString()) ; 
		}
		return 0; 
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]


	static public int set_attackTimes(IntPtr l) {
		try {
			GardeVanCommon.Plugin.XSGLuaSkillData self=(GardeVanCommon.Plugin.XSGLuaSkillData)checkSelf(l);
			int v;
			// No lower or upper bound is enforced here. Any int checkType produces, including zero
			// or negative values, is stored.
			checkType(l,2,out v);
			self.attackTimes=v;
			return 0;
		}
		catch(Exception e) { 
			LuaDLL.luaL_error(l, e.ToString()) ; 
		}
		return 0; 
	}
	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]


	static public int get_targetList(IntPtr l) {
		try {
			GardeVanCommon.Plugin.XSGLuaSkillData self=(GardeVanCommon.Plugin.XSGLuaSkillData)checkSelf(l);
			// targetList holds GardeVanUnit objects, unlike targetIDList, which holds ints. Both
			// are exposed independently.
			pushValue(l,self.targetList);
			return 1;
		}
		catch(Exception e) { 
			LuaDLL.luaL_error(l, e.ToString()) ; 
		}
		return 0; 
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]


	static public int set_targetList(IntPtr l) {
		try {
			GardeVanCommon.Plugin.XSGLuaSkillData self=(GardeVanCommon.Plugin.XSGLuaSkillData)checkSelf(l);
			System.Collections.Generic.List<GardeVanCommon.Zone.GardeVanUnit> v;
			// Replaces the unit list with the one read from slot 2.
			checkType(l,2,out v);
			self.targetList=v;
			return 0;
		}
		catch(Exception e) { 
			LuaDLL.luaL_error(l, e.ToString()) ; 
		}
		return 0; 
	}
	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]


	static public int get_FromBodyLaunch(IntPtr l) {
		try {
			GardeVanCommon.Plugin.XSGLuaSkillData self=(GardeVanCommon.Plugin.XSGLuaSkillData)checkSelf(l);
			// FromBodyLaunch is a bool exposed under its own capitalised name.
			pushValue(l,self.FromBodyLaunch);
			return 1;
		}
		catch(Exception e) { 
			LuaDLL.luaL_error(l, e.ToString()) ; 
		}
		return 0; 
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]


	static public int set_FromBodyLaunch(IntPtr l) {
		try {
			GardeVanCommon.Plugin.XSGLuaSkillData self=(GardeVanCommon.Plugin.XSGLuaSkillData)checkSelf(l);
			bool v;
			// checkType converts slot 2 to bool before the flag is stored.
			checkType(l,2,out v);
			self.FromBodyLaunch=v;
			return 0;
		}
		catch(Exception e) { 
			LuaDLL.luaL_error(l, e.ToString()) ; 
		}
		return 0; 
	}
	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]


	static public int get_LaunchSpellHeight(IntPtr l) {
		try {
			GardeVanCommon.Plugin.XSGLuaSkillData self=(GardeVanCommon.Plugin.XSGLuaSkillData)checkSelf(l);
			// LaunchSpellHeight is a float. Lua's double is narrowed on the way in, and the float
			// value is what comes back out.
			pushValue(l,self.LaunchSpellHeight);
			return 1;
		}
		catch(Exception e) { 
			LuaDLL.luaL_error(l, e.ToString()) ; 
		}
		return 0; 
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]


	static public int set_LaunchSpellHeight(IntPtr l) {
		try {
			GardeVanCommon.Plugin.XSGLuaSkillData self=(GardeVanCommon.Plugin.XSGLuaSkillData)checkSelf(l);
			float v;
			// The Lua number is narrowed to float, which keeps about seven significant digits. For
			// example, 1.23456789 is stored as roughly 1.2345679.
			checkType(l,2,out v);
			self.LaunchSpellHeight=v;
			return 0;
		}
		catch(Exception e) { 
			LuaDLL.luaL_error(l, e.ToString()) ; 
		}
		return 0; 
	}
	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]


	static public int get_LaunchSpellRadius(IntPtr l) {
		try {
			GardeVanCommon.Plugin.XSGLuaSkillData self=(GardeVanCommon.Plugin.XSGLuaSkillData)checkSelf(l);
			// LaunchSpellRadius is a float and is pushed to Lua as a number.
			pushValue(l,self.LaunchSpellRadius);
			return 1;
		}
		catch(Exception e) { 
			LuaDLL.luaL_error(l, e.ToString()) ; 
		}
		return 0; 
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]


	static public int set_LaunchSpellRadius(IntPtr l) {
		try {
			GardeVanCommon.Plugin.XSGLuaSkillData self=(GardeVanCommon.Plugin.XSGLuaSkillData)checkSelf(l);
			float v;
			// Stores a float radius read from slot 2 without range checks, so zero or negative
			// values pass through.
			checkType(l,2,out v);
			self.LaunchSpellRadius=v;
			return 0;
		}
		catch(Exception e) { 
			LuaDLL.luaL_error(l, e.ToString()) ; 
		}
		return 0; 
	}
	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]


	static public int get_PType(IntPtr l) {
		try {
			GardeVanCommon.Plugin.XSGLuaSkillData self=(GardeVanCommon.Plugin.XSGLuaSkillData)checkSelf(l);
			// PType is an int, unlike the enum-typed members above, so it is pushed with pushValue
			// rather than pushEnum.
			pushValue(l,self.PType);
			return 1;
		}
		catch(Exception e) { 
			LuaDLL.luaL_error(l, e.ToString()) ; 
		}
		return 0; 
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]


	static public int set_PType(IntPtr l) {
		try {
			GardeVanCommon.Plugin.XSGLuaSkillData self=(GardeVanCommon.Plugin.XSGLuaSkillData)checkSelf(l);
			int v;
			// Stores whatever int checkType reads from slot 2.
			checkType(l,2,out v);
			self.PType=v;
			return 0;
		}
		catch(Exception e) { 
			LuaDLL.luaL_error(l, e.ToString()) ; 
		}
		return 0; 
	}
	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]


	static public int get_Angle(IntPtr l) {
		try {
			GardeVanCommon.Plugin.XSGLuaSkillData self=(GardeVanCommon.Plugin.XSGLuaSkillData)checkSelf(l);
			// Angle is a float and is pushed as a Lua number.
			pushValue(l,self.Angle);
			return 1;
		}
		catch(Exception e) { 
			LuaDLL.luaL_error(l, e.ToString()) ; 
		}
		return 0; 
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]


	static public int set_Angle(IntPtr l) {
		try {
			GardeVanCommon.Plugin.XSGLuaSkillData self=(GardeVanCommon.Plugin.XSGLuaSkillData)checkSelf(l);
			float v;
			checkType(l,2,out v);
			// The angle is stored as given. This binding applies no wrapping or unit conversion.
			self.Angle=v;
			return 0;
		}
		catch(Exception e) { 
			LuaDLL.luaL_error(l, e.ToString()) ; 
		}
		return 0; 
	}
	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]


	static public int get_StartAngle(IntPtr l) {
		try {
			GardeVanCommon.Plugin.XSGLuaSkillData self=(GardeVanCommon.Plugin.XSGLuaSkillData)checkSelf(l);
			// StartAngle is a separate float and is not derived from Angle.
			pushValue(l,self.StartAngle);
			return 1;
		}
		catch(Exception e) { 
			LuaDLL.luaL_error(l, e.ToString()) ; 
		}
		return 0; 
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]


	static public int set_StartAngle(IntPtr l) {
		try {
			GardeVanCommon.Plugin.XSGLuaSkillData self=(GardeVanCommon.Plugin.XSGLuaSkillData)checkSelf(l);
			float v;
			checkType(l,2,out v);
			// Like Angle, the value from slot 2 is stored unchanged.
			self.StartAngle=v;
			return 0;
		}
		catch(Exception e) { 
			LuaDLL.luaL_error(l, e.ToString()) ; 
		}
		return 0; 
	}
	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]


	static public int get_targetInfo(IntPtr l) {
		try {
			GardeVanCommon.Plugin.XSGLuaSkillData self=(GardeVanCommon.Plugin.XSGLuaSkillData)checkSelf(l);
			// targetInfo is a CommonAI.Zone.UnitInfo object, pushed as an object value rather than
			// a number.
			pushValue(l,self.targetInfo);
			return 1;
		}
		catch(Exception e) { 
			LuaDLL.luaL_error(l, e.ToString()) ; 
		}
		return 0; 
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]


	static public int set_targetInfo(IntPtr l) {
		try {
			GardeVanCommon.Plugin.XSGLuaSkillData self=(GardeVanCommon.Plugin.XSGLuaSkillData)checkSelf(l);
			CommonAI.Zone.UnitInfo v;
			// Slot 2 must convert to UnitInfo, or the catch raises a Lua error.
			checkType(l,2,out v);
			self.targetInfo=v;
			return 0;
		}
		catch(Exception e) { 
			LuaDLL.luaL_error(l, e.ToString()) ; 
		}
		return 0; 
	}
	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]


	static public int get_maxCount(IntPtr l) {
		try {
			GardeVanCommon.Plugin.XSGLuaSkillData self=(GardeVanCommon.Plugin.XSGLuaSkillData)checkSelf(l);
			// maxCount is an int and is pushed as a number.
			pushValue(l,self.maxCount);
			return 1;
		}
		catch(Exception e) { 
			LuaDLL.luaL_error(l, e.ToString()) ; 
		}
		return 0; 
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]


	static public int set_maxCount(IntPtr l) {
		try {
			GardeVanCommon.Plugin.XSGLuaSkillData self=(GardeVanCommon.Plugin.XSGLuaSkillData)checkSelf(l);
			int v;
			checkType(l,2,out v);
			// No clamp is applied. The value from slot 2 is stored even if it is zero or negative.
			self.maxCount=v;
			return 0;
		}
		catch(Exception e) { 
			LuaDLL.luaL_error(l, e.ToString()) ; 
		}
		return 0; 
	}
	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]


	static public int get_summonUnitID(IntPtr l) {
		try {
			GardeVanCommon.Plugin.XSGLuaSkillData self=(GardeVanCommon.Plugin.XSGLuaSkillData)checkSelf(l);
			// summonUnitID is an int, pushed as a Lua number.
			pushValue(l,self.summonUnitID);
			return 1;
		}
		catch(Exception e) { 
			LuaDLL.luaL_error(l, e.ToString()) ; 
		}
		return 0; 
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]


	static public int set_summonUnitID(IntPtr l) {
		try {
			GardeVanCommon.Plugin.XSGLuaSkillData self=(GardeVanCommon.Plugin.XSGLuaSkillData)checkSelf(l);
			int v;
			checkType(l,2,out v);
			// Stores the int from slot 2. Nothing here checks that the ID refers to an existing
			// unit.
			self.summonUnitID=v;
			return 0;
		}
		catch(Exception e) { 
			LuaDLL.luaL_error(l, e.ToString()) ; 
		}
		return 0; 
	}
	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]


	static public int get_isTogetherDead(IntPtr l) {
		try {
			GardeVanCommon.Plugin.XSGLuaSkillData self=(GardeVanCommon.Plugin.XSGLuaSkillData)checkSelf(l);
			// isTogetherDead is a bool, so Lua receives true or false.
			pushValue(l,self.isTogetherDead);
			return 1;
		}
		catch(Exception e) { 
			LuaDLL.luaL_error(l, e.ToString()) ; 
		}
		return 0; 
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]


	static public int set_isTogetherDead(IntPtr l) {
		try {
			GardeVanCommon.Plugin.XSGLuaSkillData self=(GardeVanCommon.Plugin.XSGLuaSkillData)checkSelf(l);
			bool v;
			checkType(l,2,out v);
			// Stores the bool read from slot 2.
			self.isTogetherDead=v;
			return 0;
		}
		catch(Exception e) { 
			LuaDLL.luaL_error(l, e.ToString()) ; 
		}
		return 0; 
	}
	/// <summary>
	/// Must run once for each Lua state before scripts use the type. getTypeTable opens the table
	/// that every addMember call fills, and createTypeMetatable finishes it, so the calls must stay
	/// in this order.
	/// </summary>
	static public void reg(IntPtr l) {
		// The string is the full name under which Lua finds the type, and it must match the C#
		// namespace path for scripts to reach it.
		getTypeTable(l,"GardeVanCommon.Plugin.XSGLuaSkillData");
		// Methods are registered by delegate alone, so Lua sees them under the C# method names:
		// AddTargetID, AddTemplateID and Dispose.
		addMember(l,AddTargetID);
		addMember(l,AddTemplateID);
		addMember(l,Dispose);
		// Each property line binds a name to its getter and setter. The trailing true registers it
		// as an instance member, read through an object. The string is the exact name Lua code
		// must use.
		addMember(l,"hasLaunch",get_hasLaunch,set_hasLaunch,true);
		addMember(l,"templateID",get_templateID,set_templateID,true);
		addMember(l,"useCompmentType",get_useCompmentType,set_useCompmentType,true);
		addMember(l,"interceptType",get_interceptType,set_interceptType,true);
		addMember(l,"attckMode",get_attckMode,set_attckMode,true);
		addMember(l,"templateIDList",get_templateIDList,set_templateIDList,true);
		addMember(l,"targetIDList",get_targetIDList,set_targetIDList,true);
		addMember(l,"targetPosList",get_targetPosList,set_targetPosList,true);
		addMember(l,"firstDelayTime",get_firstDelayTime,set_firstDelayTime,true);
		addMember(l,"delayTime",get_delayTime,set_delayTime,true);
		addMember(l,"attackTimes",get_attackTimes,set_attackTimes,true);
		addMember(l,"targetList",get_targetList,set_targetList,true);
		addMember(l,"FromBodyLaunch",get_FromBodyLaunch,set_FromBodyLaunch,true);
		addMember(l,"LaunchSpellHeight",get_LaunchSpellHeight,set_LaunchSpellHeight,true);
		addMember(l,"LaunchSpellRadius",get_LaunchSpellRadius,set_LaunchSpellRadius,true);
		addMember(l,"PType",get_PType,set_PType,true);
		addMember(l,"Angle",get_Angle,set_Angle,true);
		addMember(l,"StartAngle",get_StartAngle,set_StartAngle,true);
		addMember(l,"targetInfo",get_targetInfo,set_targetInfo,true);
		addMember(l,"maxCount",get_maxCount,set_maxCount,true);
		addMember(l,"summonUnitID",get_summonUnitID,set_summonUnitID,true);
		addMember(l,"isTogetherDead",get_isTogetherDead,set_isTogetherDead,true);
		// Finishes the type. The constructor above becomes the function Lua calls to create an
		// XSGLuaSkillData, and typeof ties the metatable to that C# type.
		createTypeMetatable(l,constructor, typeof(GardeVanCommon.Plugin.XSGLuaSkillData));
	}
}
