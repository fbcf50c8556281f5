/*
 * Exposes CommonAI.Zone.SkillTemplate to Lua scripts through SLua: a constructor, read/write
 * accessors for most of its properties, three read-only properties and five instance methods. Each
 * accessor is a static callback that Lua invokes with the SkillTemplate instance in stack slot 1
 * and, for setters and methods, an argument in slot 2. The callback converts values with
 * checkType, checkEnum, pushValue or pushEnum, and returns how many results it left on the Lua
 * stack. Any .NET exception inside a callback is caught and raised in Lua as an error carrying the
 * exception text. reg must run against a Lua state before scripts can use the type, because it
 * builds the type table, attaches the callbacks and sets up the metatable with constructor.
 */
using System;
using SLua;
using LuaInterface;
using System.Collections.Generic;
/// <summary>
/// Derives from LuaObject so that its static helpers (checkSelf, checkType, checkEnum, pushValue,
/// pushEnum, addMember, getTypeTable, createTypeMetatable) can be called unqualified. The class
/// keeps no state of its own; every callback works only on the Lua stack passed in as l.
/// </summary>
public class Lua_CommonAI_Zone_SkillTemplate : LuaObject {
    /// <summary>
    /// The attribute marks the static method as a native callback of type LuaCSFunction, so that
    /// ahead-of-time compiled builds can hand it to the Lua runtime. Every callback in this class
    /// carries it and takes the raw lua_State pointer as its only parameter.
    /// </summary>
    [MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
    static public int constructor(IntPtr l) {
        try {
            // lua_gettop gives the number of values on the stack for this call, and that count
            // alone picks the overload. Stack slot 1 is never read here, and the optional int
            // comes from slot 2. So a call with one value builds a default SkillTemplate, and a
            // call with two passes the second value to the int constructor.
            int argc = LuaDLL.lua_gettop(l);
            CommonAI.Zone.SkillTemplate o;
            if (argc == 1) {
                o = new CommonAI.Zone.SkillTemplate();
                LuaObject.pushValue(l, o);
                return 1;
            }
            if (argc == 2) {
                System.Int32 a1;
                // checkType reads slot 2 as an Int32. A value that cannot be read as an int throws
                // inside the try block, so the catch reports it as a Lua error instead of building
                // an object.
                checkType(l, 2, out a1);
                o = new CommonAI.Zone.SkillTemplate(a1);
                // The new object is pushed as a single result, and returning 1 tells Lua to take
                // exactly that one value.
                LuaObject.pushValue(l, o);
                return 1;
            }
            // Reached for any other count, for example zero values or three. No object is created,
            // and the script gets the fixed "New object failed." error.
            LuaDLL.luaL_error(l, "New object failed.");
        }
        catch (Exception e) {
            // The full exception text, with the stack trace, becomes the Lua error message. Every
            // callback below uses this same catch, so any .NET failure surfaces in the script as
            // an ordinary Lua error rather than escaping into native code.
            LuaDLL.luaL_error(l, e.ToString());
        }
        // Only reached after an error has been raised. It reports zero results to Lua.
        return 0;
    }
			
	
	/// <summary>
	/// Getter pattern shared by every get_ callback: slot 1 must hold the SkillTemplate instance,
	/// and the property's current value is pushed as the single result.
	/// </summary>
	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static public int get_ID(IntPtr l) {
        try {
			// checkSelf takes the object bound to slot 1 and the cast narrows it to SkillTemplate.
			// A call on the wrong object type, or without an object, throws here and is reported
			// through the catch.
			CommonAI.Zone.SkillTemplate self=(CommonAI.Zone.SkillTemplate)checkSelf(l);
			pushValue(l,self.ID);
            // Returning 1 makes Lua see exactly one value, the one pushed just above.
            return 1;
        }
        catch(Exception e) {
            LuaDLL.luaL_error(l, e.ToString());
        }
        return 0;
	}
	
	/// <summary>
	/// Setter pattern shared by every set_ callback: slot 1 is the instance and slot 2 the new
	/// value. The value is converted to the property's .NET type before assignment, so a value of
	/// the wrong Lua type leaves the property unchanged and raises a Lua error.
	/// </summary>
	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static public int set_ID(IntPtr l) {
        try {
			CommonAI.Zone.SkillTemplate self=(CommonAI.Zone.SkillTemplate)checkSelf(l);
			System.Int32 v;
			checkType(l,2,out v);
			self.ID=v;
			// Setters push nothing, so they report zero results.
			return 0;
        }
        catch(Exception e) {
            LuaDLL.luaL_error(l, e.ToString());
        }
        return 0;
	}
	
	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static public int get_Name(IntPtr l) {
        try {
			CommonAI.Zone.SkillTemplate self=(CommonAI.Zone.SkillTemplate)checkSelf(l);
			pushValue(l,self.Name);
            return 1;
        }
        catch(Exception e) {
            LuaDLL.luaL_error(l, e.ToString());
        }
        return 0;
	}
	
	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static public int set_Name(IntPtr l) {
        try {
			CommonAI.Zone.SkillTemplate self=(CommonAI.Zone.SkillTemplate)checkSelf(l);
			System.String v;
			// A Lua string is read into System.String and assigned as is. The same conversion is
			// used for IconName below.
			checkType(l,2,out v);
			self.Name=v;
			return 0;
        }
        catch(Exception e) {
            LuaDLL.luaL_error(l, e.ToString());
        }
        return 0;
	}
	
	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static public int get_IconName(IntPtr l) {
        try {
			CommonAI.Zone.SkillTemplate self=(CommonAI.Zone.SkillTemplate)checkSelf(l);
			pushValue(l,self.IconName);
            return 1;
        }
        catch(Exception e) {
            LuaDLL.luaL_error(l, e.ToString());
        }
        return 0;
	}
	
	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static public int set_IconName(IntPtr l) {
        try {
			CommonAI.Zone.SkillTemplate self=(CommonAI.Zone.SkillTemplate)checkSelf(l);
			System.String v;
			checkType(l,2,out v);
			self.IconName=v;
			return 0;
        }
        catch(Exception e) {
            LuaDLL.luaL_error(l, e.ToString());
        }
        return 0;
	}
	
	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static public int get_ActionQueue(IntPtr l) {
        try {
			CommonAI.Zone.SkillTemplate self=(CommonAI.Zone.SkillTemplate)checkSelf(l);
			pushValue(l,self.ActionQueue);
            return 1;
        }
        catch(Exception e) {
            LuaDLL.luaL_error(l, e.ToString());
        }
        return 0;
	}
	
	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static public int set_ActionQueue(IntPtr l) {
        try {
			CommonAI.Zone.SkillTemplate self=(CommonAI.Zone.SkillTemplate)checkSelf(l);
			// ActionQueue is replaced as a whole: checkType must turn the Lua value in slot 2 into
			// a List<UnitActionData>, and that list is then assigned to the property.
			System.Collections.Generic.List<CommonAI.Zone.UnitActionData> v;
			checkType(l,2,out v);
			self.ActionQueue=v;
			return 0;
        }
        catch(Exception e) {
            LuaDLL.luaL_error(l, e.ToString());
        }
        return 0;
	}
	
	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static public int get_IsSingleAction(IntPtr l) {
        try {
			CommonAI.Zone.SkillTemplate self=(CommonAI.Zone.SkillTemplate)checkSelf(l);
			pushValue(l,self.IsSingleAction);
            return 1;
        }
        catch(Exception e) {
            LuaDLL.luaL_error(l, e.ToString());
        }
        return 0;
	}
	
	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static public int set_IsSingleAction(IntPtr l) {
        try {
			CommonAI.Zone.SkillTemplate self=(CommonAI.Zone.SkillTemplate)checkSelf(l);
			System.Boolean v;
			// Boolean setters such as this one read slot 2 with checkType into System.Boolean
			// before assigning it.
			checkType(l,2,out v);
			self.IsSingleAction=v;
			return 0;
        }
        catch(Exception e) {
            LuaDLL.luaL_error(l, e.ToString());
        }
        return 0;
	}
	
	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static public int get_SingleActionCoolDownMS(IntPtr l) {
        try {
			CommonAI.Zone.SkillTemplate self=(CommonAI.Zone.SkillTemplate)checkSelf(l);
			pushValue(l,self.SingleActionCoolDownMS);
            return 1;
        }
        catch(Exception e) {
            LuaDLL.luaL_error(l, e.ToString());
        }
        return 0;
	}
	
	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static public int set_SingleActionCoolDownMS(IntPtr l) {
        try {
			CommonAI.Zone.SkillTemplate self=(CommonAI.Zone.SkillTemplate)checkSelf(l);
			System.Int32 v;
			checkType(l,2,out v);
			self.SingleActionCoolDownMS=v;
			return 0;
        }
        catch(Exception e) {
            LuaDLL.luaL_error(l, e.ToString());
        }
        return 0;
	}
	
	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static public int get_IsCoolDownWithAction(IntPtr l) {
        try {
			CommonAI.Zone.SkillTemplate self=(CommonAI.Zone.SkillTemplate)checkSelf(l);
			pushValue(l,self.IsCoolDownWithAction);
            return 1;
        }
        catch(Exception e) {
            LuaDLL.luaL_error(l, e.ToString());
        }
        return 0;
	}
	
	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static public int set_IsCoolDownWithAction(IntPtr l) {
        try {
			CommonAI.Zone.SkillTemplate self=(CommonAI.Zone.SkillTemplate)checkSelf(l);
			System.Boolean v;
			checkType(l,2,out v);
			self.IsCoolDownWithAction=v;
			return 0;
        }
        catch(Exception e) {
            LuaDLL.luaL_error(l, e.ToString());
        }
        return 0;
	}
	
	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static public int get_IsMoveable(IntPtr l) {
        try {
			CommonAI.Zone.SkillTemplate self=(CommonAI.Zone.SkillTemplate)checkSelf(l);
			pushValue(l,self.IsMoveable);
            return 1;
        }
        catch(Exception e) {
            LuaDLL.luaL_error(l, e.ToString());
        }
        return 0;
	}
	
	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static public int set_IsMoveable(IntPtr l) {
        try {
			CommonAI.Zone.SkillTemplate self=(CommonAI.Zone.SkillTemplate)checkSelf(l);
			System.Boolean v;
			checkType(l,2,out v);
			self.IsMoveable=v;
			return 0;
        }
        catch(Exception e) {
            LuaDLL.luaL_error(l, e.ToString());
        }
        return 0;
	}
	
	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static public int get_IsFaceable(IntPtr l) {
        try {
			CommonAI.Zone.SkillTemplate self=(CommonAI.Zone.SkillTemplate)checkSelf(l);
			pushValue(l,self.IsFaceable);
            return 1;
        }
        catch(Exception e) {
            LuaDLL.luaL_error(l, e.ToString());
        }
        return 0;
	}
	
	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static public int set_IsFaceable(IntPtr l) {
        try {
			CommonAI.Zone.SkillTemplate self=(CommonAI.Zone.SkillTemplate)checkSelf(l);
			System.Boolean v;
			checkType(l,2,out v);
			self.IsFaceable=v;
			return 0;
        }
        catch(Exception e) {
            LuaDLL.luaL_error(l, e.ToString());
        }
        return 0;
	}
	
	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static public int get_IsCounter(IntPtr l) {
        try {
			CommonAI.Zone.SkillTemplate self=(CommonAI.Zone.SkillTemplate)checkSelf(l);
			pushValue(l,self.IsCounter);
            return 1;
        }
        catch(Exception e) {
            LuaDLL.luaL_error(l, e.ToString());
        }
        return 0;
	}
	
	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static public int set_IsCounter(IntPtr l) {
        try {
			CommonAI.Zone.SkillTemplate self=(CommonAI.Zone.SkillTemplate)checkSelf(l);
			System.Boolean v;
			checkType(l,2,out v);
			self.IsCounter=v;
			return 0;
        }
        catch(Exception e) {
            LuaDLL.luaL_error(l, e.ToString());
        }
        return 0;
	}
	
	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static public int get_ActionPriority(IntPtr l) {
        try {
			CommonAI.Zone.SkillTemplate self=(CommonAI.Zone.SkillTemplate)checkSelf(l);
			pushValue(l,self.ActionPriority);
            return 1;
        }
        catch(Exception e) {
            LuaDLL.luaL_error(l, e.ToString());
        }
        return 0;
	}
	
	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static public int set_ActionPriority(IntPtr l) {
        try {
			CommonAI.Zone.SkillTemplate self=(CommonAI.Zone.SkillTemplate)checkSelf(l);
			System.Int32 v;
			checkType(l,2,out v);
			self.ActionPriority=v;
			return 0;
        }
        catch(Exception e) {
            LuaDLL.luaL_error(l, e.ToString());
        }
        return 0;
	}
	
	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static public int get_CoolDownMS(IntPtr l) {
        try {
			CommonAI.Zone.SkillTemplate self=(CommonAI.Zone.SkillTemplate)checkSelf(l);
			pushValue(l,self.CoolDownMS);
            return 1;
        }
        catch(Exception e) {
            LuaDLL.luaL_error(l, e.ToString());
        }
        return 0;
	}
	
	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static public int set_CoolDownMS(IntPtr l) {
        try {
			CommonAI.Zone.SkillTemplate self=(CommonAI.Zone.SkillTemplate)checkSelf(l);
			System.Int32 v;
			checkType(l,2,out v);
			self.CoolDownMS=v;
			return 0;
        }
        catch(Exception e) {
            LuaDLL.luaL_error(l, e.ToString());
        }
        return 0;
	}
	
	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static public int get_ActionSpeedRate(IntPtr l) {
        try {
			CommonAI.Zone.SkillTemplate self=(CommonAI.Zone.SkillTemplate)checkSelf(l);
			pushValue(l,self.ActionSpeedRate);
            return 1;
        }
        catch(Exception e) {
            LuaDLL.luaL_error(l, e.ToString());
        }
        return 0;
	}
	
	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static public int set_ActionSpeedRate(IntPtr l) {
        try {
			CommonAI.Zone.SkillTemplate self=(CommonAI.Zone.SkillTemplate)checkSelf(l);
			System.Single v;
			// ActionSpeedRate, BodyScale, AttackRange, AttackAngle and SelectRangeSize are all
			// System.Single. The Lua number in slot 2 is read as a float before assignment.
			checkType(l,2,out v);
			self.ActionSpeedRate=v;
			return 0;
        }
        catch(Exception e) {
            LuaDLL.luaL_error(l, e.ToString());
        }
        return 0;
	}
	
	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static public int get_BodyScale(IntPtr l) {
        try {
			CommonAI.Zone.SkillTemplate self=(CommonAI.Zone.SkillTemplate)checkSelf(l);
			pushValue(l,self.BodyScale);
            return 1;
        }
        catch(Exception e) {
            LuaDLL.luaL_error(l, e.ToString());
        }
        return 0;
	}
	
	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static public int set_BodyScale(IntPtr l) {
        try {
			CommonAI.Zone.SkillTemplate self=(CommonAI.Zone.SkillTemplate)checkSelf(l);
			System.Single v;
			checkType(l,2,out v);
			self.BodyScale=v;
			return 0;
        }
        catch(Exception e) {
            LuaDLL.luaL_error(l, e.ToString());
        }
        return 0;
	}
	
	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static public int get_AttackRange(IntPtr l) {
        try {
			CommonAI.Zone.SkillTemplate self=(CommonAI.Zone.SkillTemplate)checkSelf(l);
			pushValue(l,self.AttackRange);
            return 1;
        }
        catch(Exception e) {
            LuaDLL.luaL_error(l, e.ToString());
        }
        return 0;
	}
	
	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static public int set_AttackRange(IntPtr l) {
        try {
			CommonAI.Zone.SkillTemplate self=(CommonAI.Zone.SkillTemplate)checkSelf(l);
			System.Single v;
			checkType(l,2,out v);
			self.AttackRange=v;
			return 0;
        }
        catch(Exception e) {
            LuaDLL.luaL_error(l, e.ToString());
        }
        return 0;
	}
	
	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static public int get_AttackAngle(IntPtr l) {
        try {
			CommonAI.Zone.SkillTemplate self=(CommonAI.Zone.SkillTemplate)checkSelf(l);
			pushValue(l,self.AttackAngle);
            return 1;
        }
        catch(Exception e) {
            LuaDLL.luaL_error(l, e.ToString());
        }
        return 0;
	}
	
	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static public int set_AttackAngle(IntPtr l) {
        try {
			CommonAI.Zone.SkillTemplate self=(CommonAI.Zone.SkillTemplate)checkSelf(l);
			System.Single v;
			checkType(l,2,out v);
			self.AttackAngle=v;
			return 0;
        }
        catch(Exception e) {
            LuaDLL.luaL_error(l, e.ToString());
        }
        return 0;
	}
	
	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static public int get_IsLaunchBody(IntPtr l) {
        try {
			CommonAI.Zone.SkillTemplate self=(CommonAI.Zone.SkillTemplate)checkSelf(l);
			pushValue(l,self.IsLaunchBody);
            return 1;
        }
        catch(Exception e) {
            LuaDLL.luaL_error(l, e.ToString());
        }
        return 0;
	}
	
	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static public int set_IsLaunchBody(IntPtr l) {
        try {
			CommonAI.Zone.SkillTemplate self=(CommonAI.Zone.SkillTemplate)checkSelf(l);
			System.Boolean v;
			checkType(l,2,out v);
			self.IsLaunchBody=v;
			return 0;
        }
        catch(Exception e) {
            LuaDLL.luaL_error(l, e.ToString());
        }
        return 0;
	}
	
	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static public int get_ExpectTarget(IntPtr l) {
        try {
			CommonAI.Zone.SkillTemplate self=(CommonAI.Zone.SkillTemplate)checkSelf(l);
			// Enum properties go to Lua as their integer value: the cast to int and pushEnum turn
			// the CastTarget value into a plain number on the Lua side.
			pushEnum(l,(int)self.ExpectTarget);
            return 1;
        }
        catch(Exception e) {
            LuaDLL.luaL_error(l, e.ToString());
        }
        return 0;
	}
	
	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static public int set_ExpectTarget(IntPtr l) {
        try {
			CommonAI.Zone.SkillTemplate self=(CommonAI.Zone.SkillTemplate)checkSelf(l);
			CommonAI.Zone.SkillTemplate.CastTarget v;
			// The reverse of the getter: checkEnum reads slot 2 into a CastTarget, so scripts pass
			// the enum's integer value.
			checkEnum(l,2,out v);
			self.ExpectTarget=v;
			return 0;
        }
        catch(Exception e) {
            LuaDLL.luaL_error(l, e.ToString());
        }
        return 0;
	}
	
	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static public int get_IsSelectRange(IntPtr l) {
        try {
			CommonAI.Zone.SkillTemplate self=(CommonAI.Zone.SkillTemplate)checkSelf(l);
			pushValue(l,self.IsSelectRange);
            return 1;
        }
        catch(Exception e) {
            LuaDLL.luaL_error(l, e.ToString());
        }
        return 0;
	}
	
	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static public int set_IsSelectRange(IntPtr l) {
        try {
			CommonAI.Zone.SkillTemplate self=(CommonAI.Zone.SkillTemplate)checkSelf(l);
			System.Boolean v;
			checkType(l,2,out v);
			self.IsSelectRange=v;
			return 0;
        }
        catch(Exception e) {
            LuaDLL.luaL_error(l, e.ToString());
        }
        return 0;
	}
	
	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static public int get_SelectRangeType(IntPtr l) {
        try {
			CommonAI.Zone.SkillTemplate self=(CommonAI.Zone.SkillTemplate)checkSelf(l);
			// Same integer conversion as ExpectTarget, this time for the SelectRange enum.
			pushEnum(l,(int)self.SelectRangeType);
            return 1;
        }
        catch(Exception e) {
            LuaDLL.luaL_error(l, e.ToString());
        }
        return 0;
	}
	
	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static public int set_SelectRangeType(IntPtr l) {
        try {
			CommonAI.Zone.SkillTemplate self=(CommonAI.Zone.SkillTemplate)checkSelf(l);
			CommonAI.Zone.SkillTemplate.SelectRange v;
			// checkEnum reads slot 2 into a SelectRange before it is stored in SelectRangeType.
			checkEnum(l,2,out v);
			self.SelectRangeType=v;
			return 0;
        }
        catch(Exception e) {
            LuaDLL.luaL_error(l, e.ToString());
        }
        return 0;
	}
	
	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static public int get_SelectRangeSize(IntPtr l) {
        try {
			CommonAI.Zone.SkillTemplate self=(CommonAI.Zone.SkillTemplate)checkSelf(l);
			pushValue(l,self.SelectRangeSize);
            return 1;
        }
        catch(Exception e) {
            LuaDLL.luaL_error(l, e.ToString());
        }
        return 0;
	}
	
	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static public int set_SelectRangeSize(IntPtr l) {
        try {
			CommonAI.Zone.SkillTemplate self=(CommonAI.Zone.SkillTemplate)checkSelf(l);
			System.Single v;
			checkType(l,2,out v);
			self.SelectRangeSize=v;
			return 0;
        }
        catch(Exception e) {
            LuaDLL.luaL_error(l, e.ToString());
        }
        return 0;
	}
	
	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static public int get_CostHP(IntPtr l) {
        try {
			CommonAI.Zone.SkillTemplate self=(CommonAI.Zone.SkillTemplate)checkSelf(l);
			pushValue(l,self.CostHP);
            return 1;
        }
        catch(Exception e) {
            LuaDLL.luaL_error(l, e.ToString());
        }
        return 0;
	}
	
	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static public int set_CostHP(IntPtr l) {
        try {
			CommonAI.Zone.SkillTemplate self=(CommonAI.Zone.SkillTemplate)checkSelf(l);
			System.Int32 v;
			checkType(l,2,out v);
			self.CostHP=v;
			return 0;
        }
        catch(Exception e) {
            LuaDLL.luaL_error(l, e.ToString());
        }
        return 0;
	}
	
	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static public int get_CostMP(IntPtr l) {
        try {
			CommonAI.Zone.SkillTemplate self=(CommonAI.Zone.SkillTemplate)checkSelf(l);
			pushValue(l,self.CostMP);
            return 1;
        }
        catch(Exception e) {
            LuaDLL.luaL_error(l, e.ToString());
        }
        return 0;
	}
	
	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static public int set_CostMP(IntPtr l) {
        try {
			CommonAI.Zone.SkillTemplate self=(CommonAI.Zone.SkillTemplate)checkSelf(l);
			System.Int32 v;
			checkType(l,2,out v);
			self.CostMP=v;
			return 0;
        }
        catch(Exception e) {
            LuaDLL.luaL_error(l, e.ToString());
        }
        return 0;
	}
	
	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static public int get_Properties(IntPtr l) {
        try {
			CommonAI.Zone.SkillTemplate self=(CommonAI.Zone.SkillTemplate)checkSelf(l);
			pushValue(l,self.Properties);
            return 1;
        }
        catch(Exception e) {
            LuaDLL.luaL_error(l, e.ToString());
        }
        return 0;
	}
	
	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static public int set_Properties(IntPtr l) {
        try {
			CommonAI.Zone.SkillTemplate self=(CommonAI.Zone.SkillTemplate)checkSelf(l);
			CommonAI.Zone.ISkillProperties v;
			// Properties is typed as the ISkillProperties interface. Whatever object checkType
			// reads from slot 2 is assigned through that interface type.
			checkType(l,2,out v);
			self.Properties=v;
			return 0;
        }
        catch(Exception e) {
            LuaDLL.luaL_error(l, e.ToString());
        }
        return 0;
	}
	
	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static public int GetID(IntPtr l) {
        try {
			CommonAI.Zone.SkillTemplate self=(CommonAI.Zone.SkillTemplate)checkSelf(l);
			// GetID is a method rather than a property here: it takes no argument beyond the
			// instance, and its Int32 result is pushed as one return value.
			System.Int32 ret=self.GetID();
			pushValue(l,ret);
			return 1;
        }
        catch(Exception e) {
            LuaDLL.luaL_error(l, e.ToString());
        }
        return 0;
	}
	
	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static public int get_TemplateID(IntPtr l) {
        try {
			CommonAI.Zone.SkillTemplate self=(CommonAI.Zone.SkillTemplate)checkSelf(l);
			// TemplateID has only a getter; reg registers it with a null setter, so Lua can read
			// it but has no assignment callback.
			pushValue(l,self.TemplateID);
            return 1;
        }
        catch(Exception e) {
            LuaDLL.luaL_error(l, e.ToString());
        }
        return 0;
	}
	
	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static public int GetActionByName(IntPtr l) {
        try {
			CommonAI.Zone.SkillTemplate self=(CommonAI.Zone.SkillTemplate)checkSelf(l);
			System.String a1;
			// The action name comes from slot 2 as a string and is passed straight to
			// SkillTemplate.GetActionByName.
			checkType(l,2,out a1);
			CommonAI.Zone.UnitActionData ret=self.GetActionByName(a1);
			// Whatever GetActionByName returns is pushed as the single result.
			pushValue(l,ret);
			return 1;
        }
        catch(Exception e) {
            LuaDLL.luaL_error(l, e.ToString());
        }
        return 0;
	}
	
	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static public int get_ActionQueueTimeMS(IntPtr l) {
        try {
			CommonAI.Zone.SkillTemplate self=(CommonAI.Zone.SkillTemplate)checkSelf(l);
			// ActionQueueTimeMS is read-only from Lua. Its value is pushed as computed by
			// SkillTemplate, and reg registers no setter for it.
			pushValue(l,self.ActionQueueTimeMS);
            return 1;
        }
        catch(Exception e) {
            LuaDLL.luaL_error(l, e.ToString());
        }
        return 0;
	}
	
	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static public int get_ActionQueueTimeArray(IntPtr l) {
        try {
			CommonAI.Zone.SkillTemplate self=(CommonAI.Zone.SkillTemplate)checkSelf(l);
			// ActionQueueTimeArray is also read-only from Lua. Its value is handed to pushValue
			// unchanged, and reg registers no setter for it.
			pushValue(l,self.ActionQueueTimeArray);
            return 1;
        }
        catch(Exception e) {
            LuaDLL.luaL_error(l, e.ToString());
        }
        return 0;
	}
	
	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static public int ToUnitSkillTotalTime(IntPtr l) {
        try {
			CommonAI.Zone.SkillTemplate self=(CommonAI.Zone.SkillTemplate)checkSelf(l);
			System.Single a1;
			// The float argument is read from slot 2 and passed to ToUnitSkillTotalTime. The
			// method's Int32 result is pushed as the one return value.
			checkType(l,2,out a1);
			System.Int32 ret=self.ToUnitSkillTotalTime(a1);
			pushValue(l,ret);
			return 1;
        }
        catch(Exception e) {
            LuaDLL.luaL_error(l, e.ToString());
        }
        return 0;
	}
	
	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static public int WriteExternal(IntPtr l) {
        try {
			CommonAI.Zone.SkillTemplate self=(CommonAI.Zone.SkillTemplate)checkSelf(l);
			CommonLang.IO.IOutputStream a1;
			checkType(l,2,out a1);
			// Slot 2 must convert to an IOutputStream. SkillTemplate.WriteExternal writes the
			// instance to that stream, and the callback returns no values to Lua.
			self.WriteExternal(a1);
			return 0;
        }
        catch(Exception e) {
            LuaDLL.luaL_error(l, e.ToString());
        }
        return 0;
	}
	
	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static public int ReadExternal(IntPtr l) {
        try {
			CommonAI.Zone.SkillTemplate self=(CommonAI.Zone.SkillTemplate)checkSelf(l);
			CommonLang.IO.IInputStream a1;
			checkType(l,2,out a1);
			// Slot 2 must convert to an IInputStream. SkillTemplate.ReadExternal reads from it
			// into the existing instance in slot 1, and the callback returns no values to Lua.
			self.ReadExternal(a1);
			return 0;
        }
        catch(Exception e) {
            LuaDLL.luaL_error(l, e.ToString());
        }
        return 0;
	}
	/// <summary>
	/// Registers the binding in a Lua state. The order matters: getTypeTable must come first so
	/// that each addMember call adds to the table for "CommonAI.Zone.SkillTemplate", and
	/// createTypeMetatable must come last so it finishes the type with its constructor.
	/// </summary>
	static public void reg(IntPtr l) {
		getTypeTable(l,"CommonAI.Zone.SkillTemplate");
		// Methods are registered by delegate alone, with no explicit name string, so each one's
		// Lua name is taken from the callback itself.
		addMember(l,GetID);
		addMember(l,GetActionByName);
		addMember(l,ToUnitSkillTotalTime);
		addMember(l,WriteExternal);
		addMember(l,ReadExternal);
		// Each property is registered by name with a getter and a setter. The Lua name here is the
		// one scripts use, so renaming a string changes the script-facing API even if the C#
		// property keeps its name.
		addMember(l,"ID",get_ID,set_ID,true);
		addMember(l,"Name",get_Name,set_Name,true);
		addMember(l,"IconName",get_IconName,set_IconName,true);
		addMember(l,"ActionQueue",get_ActionQueue,set_ActionQueue,true);
		addMember(l,"IsSingleAction",get_IsSingleAction,set_IsSingleAction,true);
		addMember(l,"SingleActionCoolDownMS",get_SingleActionCoolDownMS,set_SingleActionCoolDownMS,true);
		addMember(l,"IsCoolDownWithAction",get_IsCoolDownWithAction,set_IsCoolDownWithAction,true);
		addMember(l,"IsMoveable",get_IsMoveable,set_IsMoveable,true);
		addMember(l,"IsFaceable",get_IsFaceable,set_IsFaceable,true);
		addMember(l,"IsCounter",get_IsCounter,set_IsCounter,true);
		addMember(l,"ActionPriority",get_ActionPriority,set_ActionPriority,true);
		addMember(l,"CoolDownMS",get_CoolDownMS,set_CoolDownMS,true);
		addMember(l,"ActionSpeedRate",get_ActionSpeedRate,set_ActionSpeedRate,true);
		addMember(l,"BodyScale",get_BodyScale,set_BodyScale,true);
		addMember(l,"AttackRange",get_AttackRange,set_AttackRange,true);
		addMember(l,"AttackAngle",get_AttackAngle,set_AttackAngle,true);
		addMember(l,"IsLaunchBody",get_IsLaunchBody,set_IsLaunchBody,true);
		addMember(l,"ExpectTarget",get_ExpectTarget,set_ExpectTarget,true);
		addMember(l,"IsSelectRange",get_IsSelectRange,set_IsSelectRange,true);
		addMember(l,"SelectRangeType",get_SelectRangeType,set_SelectRangeType,true);
		addMember(l,"SelectRangeSize",get_SelectRangeSize,set_SelectRangeSize,true);
		addMember(l,"CostHP",get_CostHP,set_CostHP,true);
		addMember(l,"CostMP",get_CostMP,set_CostMP,true);
		addMember(l,"Properties",get_Properties,set_Properties,true);
		// Passing null as the setter leaves these three properties read-only from Lua. TemplateID,
		// ActionQueueTimeMS and ActionQueueTimeArray have no set_ callback in this class.
		addMember(l,"TemplateID",get_TemplateID,null,true);
		addMember(l,"ActionQueueTimeMS",get_ActionQueueTimeMS,null,true);
		addMember(l,"ActionQueueTimeArray",get_ActionQueueTimeArray,null,true);
		// Finishes the type table and attaches constructor as the creation callback for
		// SkillTemplate objects made from Lua. This is why constructor counts the class table
		// itself as one stack value when it chooses an overload.
		createTypeMetatable(l,constructor, typeof(CommonAI.Zone.SkillTemplate));
	}
}
