/// <summary>
/// Exposes CommonUI.Action.ProgressAction to Lua through SLua: each static method is a native
/// callback that receives the Lua state pointer, reads the target object and arguments from the Lua
/// stack, forwards to the C# object and pushes any result back. Instance members begin with
/// checkSelf, so Lua must call them with the object as the first stack value, as in obj:onUpdate(c,
/// dt). reg builds the Lua type table from these callbacks and must run before Lua can use the
/// type. Any C# exception is turned into a Lua error instead of crossing the native boundary.
/// </summary>
public class Lua_CommonUI_Action_ProgressAction : SLua.LuaObject {
	public Lua_CommonUI_Action_ProgressAction() {}
	/// <summary>
	/// The attribute lets the static method be handed to native Lua as a LuaCSFunction pointer when
	/// code is compiled ahead of time; the int returned by every callback here is the count of
	/// values left on the Lua stack.
	/// </summary>
	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	public static int constructor(System.IntPtr l) {
		try {
			CommonUI.Action.ProgressAction o;
			// No Lua arguments are read, so any passed to the constructor are ignored; the one
			// pushed value is the new object, hence the return of 1.
			o=new CommonUI.Action.ProgressAction();
			SLua.LuaObject.pushValue(l,o);
			return 1;
		}
		catch(System.Exception e) {
			// The full exception text, stack trace included, becomes the Lua error message, and
			// the 0 return reports no results.
			LuaInterface.LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	/// <summary>
	/// Stack layout for onUpdate: index 1 is the ProgressAction, index 2 must convert to
	/// IActionCompment and index 3 to a float; a wrong type at either index throws inside checkType
	/// and ends in the catch below.
	/// </summary>
	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	public static int onUpdate(System.IntPtr l) {
		try {
			CommonUI.Action.ProgressAction self=(CommonUI.Action.ProgressAction)SLua.LuaObject.checkSelf(l);
			CommonUI.Action.IActionCompment a1;
			SLua.LuaObject.checkType<CommonUI.Action.IActionCompment>(l,2,out a1);
			System.Single a2;
			SLua.LuaObject.checkType(l,3,out a2);
			self.onUpdate(a1,a2);
			return 0;
		}
		catch(System.Exception e) {
			LuaInterface.LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	/// <summary>
	/// onStart takes only the component at index 2 and, like onUpdate, pushes nothing, so Lua
	/// receives no return value.
	/// </summary>
	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	public static int onStart(System.IntPtr l) {
		try {
			CommonUI.Action.ProgressAction self=(CommonUI.Action.ProgressAction)SLua.LuaObject.checkSelf(l);
			CommonUI.Action.IActionCompment a1;
			SLua.LuaObject.checkType<CommonUI.Action.IActionCompment>(l,2,out a1);
			self.onStart(a1);
			return 0;
		}
		catch(System.Exception e) {
			LuaInterface.LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	/// <summary>
	/// IsEnd and GetActionType push exactly one value each: a Lua boolean for IsEnd and a Lua
	/// string for GetActionType.
	/// </summary>
	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	public static int IsEnd(System.IntPtr l) {
		try {
			CommonUI.Action.ProgressAction self=(CommonUI.Action.ProgressAction)SLua.LuaObject.checkSelf(l);
			System.Boolean v=self.IsEnd();
			SLua.LuaObject.pushValue(l,v);
			return 1;
		}
		catch(System.Exception e) {
			LuaInterface.LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	public static int GetActionType(System.IntPtr l) {
		try {
			CommonUI.Action.ProgressAction self=(CommonUI.Action.ProgressAction)SLua.LuaObject.checkSelf(l);
			System.String v=self.GetActionType();
			SLua.LuaObject.pushValue(l,v);
			return 1;
		}
		catch(System.Exception e) {
			LuaInterface.LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	/// <summary>
	/// ACTIONTYPE is read from the type, not from an instance, so no checkSelf is done and it can
	/// be read with no object on the stack.
	/// </summary>
	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	public static int get_ACTIONTYPE(System.IntPtr l) {
		try {
			SLua.LuaObject.pushValue(l,CommonUI.Action.ProgressAction.ACTIONTYPE);
			return 1;
		}
		catch(System.Exception e) {
			LuaInterface.LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	public static int get_TargetPercent(System.IntPtr l) {
		try {
			CommonUI.Action.ProgressAction self=(CommonUI.Action.ProgressAction)SLua.LuaObject.checkSelf(l);
			SLua.LuaObject.pushValue(l,self.TargetPercent);
			return 1;
		}
		catch(System.Exception e) {
			LuaInterface.LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	/// <summary>
	/// Each setter takes the new value at index 2 (index 1 is the object) and returns 0 because
	/// assignment yields nothing to Lua.
	/// </summary>
	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	public static int set_TargetPercent(System.IntPtr l) {
		try {
			CommonUI.Action.ProgressAction self=(CommonUI.Action.ProgressAction)SLua.LuaObject.checkSelf(l);
			System.Single v;
			SLua.LuaObject.checkType(l,2,out v);
			self.TargetPercent=v;
			return 0;
		}
		catch(System.Exception e) {
			LuaInterface.LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	public static int get_StartPercent(System.IntPtr l) {
		try {
			CommonUI.Action.ProgressAction self=(CommonUI.Action.ProgressAction)SLua.LuaObject.checkSelf(l);
			SLua.LuaObject.pushValue(l,self.StartPercent);
			return 1;
		}
		catch(System.Exception e) {
			LuaInterface.LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	public static int set_StartPercent(System.IntPtr l) {
		try {
			CommonUI.Action.ProgressAction self=(CommonUI.Action.ProgressAction)SLua.LuaObject.checkSelf(l);
			System.Single v;
			SLua.LuaObject.checkType(l,2,out v);
			self.StartPercent=v;
			return 0;
		}
		catch(System.Exception e) {
			LuaInterface.LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	public static int get_TransitionsType(System.IntPtr l) {
		try {
			CommonUI.Action.ProgressAction self=(CommonUI.Action.ProgressAction)SLua.LuaObject.checkSelf(l);
			SLua.LuaObject.pushValue(l,self.TransitionsType);
			return 1;
		}
		catch(System.Exception e) {
			LuaInterface.LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	/// <summary>
	/// TransitionsType is read as Int32, so the Lua number is converted to an integer before it is
	/// stored.
	/// </summary>
	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	public static int set_TransitionsType(System.IntPtr l) {
		try {
			CommonUI.Action.ProgressAction self=(CommonUI.Action.ProgressAction)SLua.LuaObject.checkSelf(l);
			System.Int32 v;
			SLua.LuaObject.checkType(l,2,out v);
			self.TransitionsType=v;
			return 0;
		}
		catch(System.Exception e) {
			LuaInterface.LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	public static int get_Duration(System.IntPtr l) {
		try {
			CommonUI.Action.ProgressAction self=(CommonUI.Action.ProgressAction)SLua.LuaObject.checkSelf(l);
			SLua.LuaObject.pushValue(l,self.Duration);
			return 1;
		}
		catch(System.Exception e) {
			LuaInterface.LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	public static int set_Duration(System.IntPtr l) {
		try {
			CommonUI.Action.ProgressAction self=(CommonUI.Action.ProgressAction)SLua.LuaObject.checkSelf(l);
			System.Single v;
			SLua.LuaObject.checkType(l,2,out v);
			self.Duration=v;
			return 0;
		}
		catch(System.Exception e) {
			LuaInterface.LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	public static int get_ShowText(System.IntPtr l) {
		try {
			CommonUI.Action.ProgressAction self=(CommonUI.Action.ProgressAction)SLua.LuaObject.checkSelf(l);
			SLua.LuaObject.pushValue(l,self.ShowText);
			return 1;
		}
		catch(System.Exception e) {
			LuaInterface.LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	public static int set_ShowText(System.IntPtr l) {
		try {
			CommonUI.Action.ProgressAction self=(CommonUI.Action.ProgressAction)SLua.LuaObject.checkSelf(l);
			System.Boolean v;
			SLua.LuaObject.checkType(l,2,out v);
			self.ShowText=v;
			return 0;
		}
		catch(System.Exception e) {
			LuaInterface.LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	/// <summary>
	/// Order matters: getTypeTable opens the table named after the C# type, each addMember adds to
	/// that open table, and createTypeMetatable closes it.
	/// </summary>
	public static void reg(System.IntPtr l) {
		SLua.LuaObject.getTypeTable(l,"CommonUI.Action.ProgressAction");
		SLua.LuaObject.addMember(l,onUpdate);
		SLua.LuaObject.addMember(l,onStart);
		SLua.LuaObject.addMember(l,IsEnd);
		SLua.LuaObject.addMember(l,GetActionType);
		// The false flag and null setter register ACTIONTYPE as a read-only member of the type,
		// matching a getter that ignores self.
		SLua.LuaObject.addMember(l,"ACTIONTYPE",get_ACTIONTYPE,null,false);
		// The true flag marks these as instance properties; each pairs the getter and setter
		// defined above.
		SLua.LuaObject.addMember(l,"TargetPercent",get_TargetPercent,set_TargetPercent,true);
		SLua.LuaObject.addMember(l,"StartPercent",get_StartPercent,set_StartPercent,true);
		SLua.LuaObject.addMember(l,"TransitionsType",get_TransitionsType,set_TransitionsType,true);
		SLua.LuaObject.addMember(l,"Duration",get_Duration,set_Duration,true);
		SLua.LuaObject.addMember(l,"ShowText",get_ShowText,set_ShowText,true);
		// The constructor becomes the callable for creating objects from Lua, and ActionBase is
		// passed as the base type of this one.
		SLua.LuaObject.createTypeMetatable(l,constructor, typeof(CommonUI.Action.ProgressAction),typeof(CommonUI.Action.ActionBase));
	}
}
