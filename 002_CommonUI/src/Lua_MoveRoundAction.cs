/*
 * Exposes MoveRoundAction to Lua through SLua. Each static wrapper reads its arguments off the Lua
 * stack, forwards them to the C# object, pushes any result back, and returns how many values it
 * pushed. Instance wrappers fetch the target with checkSelf from slot 1, so their arguments start
 * at slot 2. The ACTIONTYPE getter reads a static member and needs no self. reg must run against a
 * live Lua state: it fills the type table with methods and getter/setter properties, then creates
 * the metatable with the constructor and ActionBase as the parent type.
 */
using System;
using CommonUI.Action;
using LuaInterface;
using SLua;
/// <summary>
/// Holds no state; every member is a static callback that Lua invokes with the raw state pointer l.
/// </summary>
public class Lua_MoveRoundAction : LuaObject {

	/// <summary>
	/// Builds a new MoveRoundAction with the parameterless constructor and pushes it, returning 1
	/// because one value is left for Lua. reg hands this method to createTypeMetatable, so
	/// construction from Lua lands here.
	/// </summary>
	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static public int constructor(IntPtr l) {
		try {
			MoveRoundAction self=new MoveRoundAction();
			pushValue(l,self);
			return 1;
		}
		catch(Exception e) {
			// Any exception in a wrapper is reported to Lua as an error carrying the full
			// exception text, rather than crossing back into native code as a .NET exception.
			LuaDLL.luaL_error(l, e.ToString());
		}
		return 0;
	}
	
	/// <summary>
	/// Expects self at slot 1, an IActionCompment at slot 2 and a float at slot 3, as in
	/// a:onUpdate(comp, 0.016) from Lua. It returns 0 because onUpdate gives nothing to push.
	/// </summary>
	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static public int onUpdate(IntPtr l) {
		try {
			MoveRoundAction self=(MoveRoundAction)checkSelf(l);
			CommonUI.Action.IActionCompment a1;
			checkType<CommonUI.Action.IActionCompment>(l,2,out a1);
			System.Single a2;
			checkType(l,3,out a2);
			self.onUpdate(a1,a2);
			return 0;
		}
		catch(Exception e) {
			LuaDLL.luaL_error(l, e.ToString());
		}
		return 0;
	}
	
	/// <summary>
	/// Same layout as onUpdate without the float: self at slot 1, the component at slot 2, and
	/// nothing pushed back.
	/// </summary>
	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static public int onStart(IntPtr l) {
		try {
			MoveRoundAction self=(MoveRoundAction)checkSelf(l);
			CommonUI.Action.IActionCompment a1;
			checkType<CommonUI.Action.IActionCompment>(l,2,out a1);
			self.onStart(a1);
			return 0;
		}
		catch(Exception e) {
			LuaDLL.luaL_error(l, e.ToString());
		}
		return 0;
	}
	
	/// <summary>
	/// Pushes IsEnd's boolean and returns 1, the single result Lua receives.
	/// </summary>
	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static public int IsEnd(IntPtr l) {
		try {
			MoveRoundAction self=(MoveRoundAction)checkSelf(l);
			System.Boolean v;
			v=self.IsEnd();
			pushValue(l,v);
			return 1;
		}
		catch(Exception e) {
			LuaDLL.luaL_error(l, e.ToString());
		}
		return 0;
	}
	
	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static public int GetActionType(IntPtr l) {
		try {
			MoveRoundAction self=(MoveRoundAction)checkSelf(l);
			System.String v;
			v=self.GetActionType();
			pushValue(l,v);
			return 1;
		}
		catch(Exception e) {
			LuaDLL.luaL_error(l, e.ToString());
		}
		return 0;
	}
	
	/// <summary>
	/// Reads the static ACTIONTYPE without checkSelf. This is why reg registers it with false as
	/// the instance flag and no setter, which makes it read-only from Lua.
	/// </summary>
	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static public int get_ACTIONTYPE(IntPtr l) {
		try {
			pushValue(l,MoveRoundAction.ACTIONTYPE);
			return 1;
		}
		catch(Exception e) {
			LuaDLL.luaL_error(l, e.ToString());
		}
		return 0;
	}
	
	/// <summary>
	/// Duration, TargetX and TargetY travel as floats. Each getter pushes the current value, and
	/// each setter reads the new value from slot 2, since slot 1 is self.
	/// </summary>
	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static public int get_Duration(IntPtr l) {
		try {
			MoveRoundAction self=(MoveRoundAction)checkSelf(l);
			pushValue(l,self.Duration);
			return 1;
		}
		catch(Exception e) {
			LuaDLL.luaL_error(l, e.ToString());
		}
		return 0;
	}
	
	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static public int set_Duration(IntPtr l) {
		try {
			MoveRoundAction self=(MoveRoundAction)checkSelf(l);
			System.Single v;
			checkType(l,2,out v);
			self.Duration=v;
			return 0;
		}
		catch(Exception e) {
			LuaDLL.luaL_error(l, e.ToString());
		}
		return 0;
	}
	
	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static public int get_TransitionsType(IntPtr l) {
		try {
			MoveRoundAction self=(MoveRoundAction)checkSelf(l);
			pushValue(l,self.TransitionsType);
			return 1;
		}
		catch(Exception e) {
			LuaDLL.luaL_error(l, e.ToString());
		}
		return 0;
	}
	
	/// <summary>
	/// TransitionsType is read as a 32-bit integer, so the Lua number passed in slot 2 is converted
	/// to Int32 before assignment.
	/// </summary>
	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static public int set_TransitionsType(IntPtr l) {
		try {
			MoveRoundAction self=(MoveRoundAction)checkSelf(l);
			System.Int32 v;
			checkType(l,2,out v);
			self.TransitionsType=v;
			return 0;
		}
		catch(Exception e) {
			LuaDLL.luaL_error(l, e.ToString());
		}
		return 0;
	}
	
	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static public int get_TargetX(IntPtr l) {
		try {
			MoveRoundAction self=(MoveRoundAction)checkSelf(l);
			pushValue(l,self.TargetX);
			return 1;
		}
		catch(Exception e) {
			LuaDLL.luaL_error(l, e.ToString());
		}
		return 0;
	}
	
	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static public int set_TargetX(IntPtr l) {
		try {
			MoveRoundAction self=(MoveRoundAction)checkSelf(l);
			System.Single v;
			checkType(l,2,out v);
			self.TargetX=v;
			return 0;
		}
		catch(Exception e) {
			LuaDLL.luaL_error(l, e.ToString());
		}
		return 0;
	}
	
	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static public int get_TargetY(IntPtr l) {
		try {
			MoveRoundAction self=(MoveRoundAction)checkSelf(l);
			pushValue(l,self.TargetY);
			return 1;
		}
		catch(Exception e) {
			LuaDLL.luaL_error(l, e.ToString());
		}
		return 0;
	}
	
	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static public int set_TargetY(IntPtr l) {
		try {
			MoveRoundAction self=(MoveRoundAction)checkSelf(l);
			System.Single v;
			checkType(l,2,out v);
			self.TargetY=v;
			return 0;
		}
		catch(Exception e) {
			LuaDLL.luaL_error(l, e.ToString());
		}
		return 0;
	}
	/// <summary>
	/// Must run once per Lua state before scripts use MoveRoundAction. getTypeTable opens the table
	/// named MoveRoundAction, the addMember calls fill it, and createTypeMetatable finishes it.
	/// </summary>
	static public void reg(IntPtr l) {
		getTypeTable(l,"MoveRoundAction");
		addMember(l,onUpdate);
		addMember(l,onStart);
		addMember(l,IsEnd);
		addMember(l,GetActionType);
		addMember(l,"ACTIONTYPE",get_ACTIONTYPE,null,false);
		// Each property line pairs a getter and a setter under one Lua name; true marks them as
		// instance members reached through self.
		addMember(l,"Duration",get_Duration,set_Duration,true);
		addMember(l,"TransitionsType",get_TransitionsType,set_TransitionsType,true);
		addMember(l,"TargetX",get_TargetX,set_TargetX,true);
		addMember(l,"TargetY",get_TargetY,set_TargetY,true);
		// Registers constructor for creation from Lua and names ActionBase as the parent type of
		// MoveRoundAction.
		createTypeMetatable(l,constructor, typeof(MoveRoundAction),typeof(CommonUI.Action.ActionBase));
	}
}
