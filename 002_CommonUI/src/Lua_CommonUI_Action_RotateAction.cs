/// <summary>
/// Exposes CommonUI.Action.RotateAction to Lua through SLua, with the same shape as the other
/// action bindings: native callbacks that take the Lua state, pull the object and arguments off the
/// stack, call the C# member and push results back. Instance callbacks start with checkSelf, so the
/// object must be at stack index 1. reg collects the callbacks into a Lua type table tied to
/// RotateAction with ActionBase as its base, and must run before Lua scripts touch the type.
/// Exceptions are caught in every callback and raised as Lua errors.
/// </summary>
public class Lua_CommonUI_Action_RotateAction : SLua.LuaObject {
	public Lua_CommonUI_Action_RotateAction() {}
	/// <summary>
	/// Creates a RotateAction with its parameterless constructor; Lua arguments are not read, and
	/// the single pushed object makes the return value 1.
	/// </summary>
	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	public static int constructor(System.IntPtr l) {
		try {
			CommonUI.Action.RotateAction o;
			o=new CommonUI.Action.RotateAction();
			SLua.LuaObject.pushValue(l,o);
			return 1;
		}
		catch(System.Exception e) {
			// Failures surface in Lua as an error carrying the exception's ToString text; 0 is
			// returned as the result count.
			LuaInterface.LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	/// <summary>
	/// Index 2 must convert to IActionCompment and index 3 to a float; both go straight to
	/// RotateAction.onUpdate and nothing is pushed back.
	/// </summary>
	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	public static int onUpdate(System.IntPtr l) {
		try {
			CommonUI.Action.RotateAction self=(CommonUI.Action.RotateAction)SLua.LuaObject.checkSelf(l);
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
	/// onStart reads only the component at index 2 and returns no values to Lua.
	/// </summary>
	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	public static int onStart(System.IntPtr l) {
		try {
			CommonUI.Action.RotateAction self=(CommonUI.Action.RotateAction)SLua.LuaObject.checkSelf(l);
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
	/// One Lua boolean is pushed from IsEnd, so the callback returns 1.
	/// </summary>
	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	public static int IsEnd(System.IntPtr l) {
		try {
			CommonUI.Action.RotateAction self=(CommonUI.Action.RotateAction)SLua.LuaObject.checkSelf(l);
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
			CommonUI.Action.RotateAction self=(CommonUI.Action.RotateAction)SLua.LuaObject.checkSelf(l);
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
	/// Static read: no object is needed on the stack, so this works when called on the type itself.
	/// </summary>
	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	public static int get_ACTIONTYPE(System.IntPtr l) {
		try {
			SLua.LuaObject.pushValue(l,CommonUI.Action.RotateAction.ACTIONTYPE);
			return 1;
		}
		catch(System.Exception e) {
			LuaInterface.LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	/// <summary>
	/// mRepeatTimes and RepeatTimes are bound as two separate members; this binding reads and
	/// writes each on its own and copies nothing between them.
	/// </summary>
	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	public static int get_mRepeatTimes(System.IntPtr l) {
		try {
			CommonUI.Action.RotateAction self=(CommonUI.Action.RotateAction)SLua.LuaObject.checkSelf(l);
			SLua.LuaObject.pushValue(l,self.mRepeatTimes);
			return 1;
		}
		catch(System.Exception e) {
			LuaInterface.LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	/// <summary>
	/// The Lua number at index 2 is converted to Int32 before assignment; a value that cannot be
	/// read as that type throws and becomes a Lua error.
	/// </summary>
	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	public static int set_mRepeatTimes(System.IntPtr l) {
		try {
			CommonUI.Action.RotateAction self=(CommonUI.Action.RotateAction)SLua.LuaObject.checkSelf(l);
			System.Int32 v;
			SLua.LuaObject.checkType(l,2,out v);
			self.mRepeatTimes=v;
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
			CommonUI.Action.RotateAction self=(CommonUI.Action.RotateAction)SLua.LuaObject.checkSelf(l);
			SLua.LuaObject.pushValue(l,self.TransitionsType);
			return 1;
		}
		catch(System.Exception e) {
			LuaInterface.LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	public static int set_TransitionsType(System.IntPtr l) {
		try {
			CommonUI.Action.RotateAction self=(CommonUI.Action.RotateAction)SLua.LuaObject.checkSelf(l);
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
	public static int get_Rotate(System.IntPtr l) {
		try {
			CommonUI.Action.RotateAction self=(CommonUI.Action.RotateAction)SLua.LuaObject.checkSelf(l);
			SLua.LuaObject.pushValue(l,self.Rotate);
			return 1;
		}
		catch(System.Exception e) {
			LuaInterface.LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	/// <summary>
	/// Rotate is a float, so a Lua number is stored as given without integer conversion.
	/// </summary>
	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	public static int set_Rotate(System.IntPtr l) {
		try {
			CommonUI.Action.RotateAction self=(CommonUI.Action.RotateAction)SLua.LuaObject.checkSelf(l);
			System.Single v;
			SLua.LuaObject.checkType(l,2,out v);
			self.Rotate=v;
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
			CommonUI.Action.RotateAction self=(CommonUI.Action.RotateAction)SLua.LuaObject.checkSelf(l);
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
			CommonUI.Action.RotateAction self=(CommonUI.Action.RotateAction)SLua.LuaObject.checkSelf(l);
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
	public static int get_RepeatTimes(System.IntPtr l) {
		try {
			CommonUI.Action.RotateAction self=(CommonUI.Action.RotateAction)SLua.LuaObject.checkSelf(l);
			SLua.LuaObject.pushValue(l,self.RepeatTimes);
			return 1;
		}
		catch(System.Exception e) {
			LuaInterface.LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	/// <summary>
	/// RepeatTimes, like mRepeatTimes and TransitionsType, takes an Int32 from index 2.
	/// </summary>
	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	public static int set_RepeatTimes(System.IntPtr l) {
		try {
			CommonUI.Action.RotateAction self=(CommonUI.Action.RotateAction)SLua.LuaObject.checkSelf(l);
			System.Int32 v;
			SLua.LuaObject.checkType(l,2,out v);
			self.RepeatTimes=v;
			return 0;
		}
		catch(System.Exception e) {
			LuaInterface.LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	/// <summary>
	/// getTypeTable must come first to open the table that the addMember calls fill, and
	/// createTypeMetatable must come last to finish it.
	/// </summary>
	public static void reg(System.IntPtr l) {
		SLua.LuaObject.getTypeTable(l,"CommonUI.Action.RotateAction");
		SLua.LuaObject.addMember(l,onUpdate);
		SLua.LuaObject.addMember(l,onStart);
		SLua.LuaObject.addMember(l,IsEnd);
		SLua.LuaObject.addMember(l,GetActionType);
		// The false flag with no setter makes ACTIONTYPE a read-only, object-free member,
		// consistent with get_ACTIONTYPE skipping checkSelf.
		SLua.LuaObject.addMember(l,"ACTIONTYPE",get_ACTIONTYPE,null,false);
		// These five properties are registered with true as instance members, each with a getter
		// and setter pair.
		SLua.LuaObject.addMember(l,"mRepeatTimes",get_mRepeatTimes,set_mRepeatTimes,true);
		SLua.LuaObject.addMember(l,"TransitionsType",get_TransitionsType,set_TransitionsType,true);
		SLua.LuaObject.addMember(l,"Rotate",get_Rotate,set_Rotate,true);
		SLua.LuaObject.addMember(l,"Duration",get_Duration,set_Duration,true);
		SLua.LuaObject.addMember(l,"RepeatTimes",get_RepeatTimes,set_RepeatTimes,true);
		// The constructor is attached for object creation from Lua, and ActionBase is given as the
		// base type of RotateAction.
		SLua.LuaObject.createTypeMetatable(l,constructor, typeof(CommonUI.Action.RotateAction),typeof(CommonUI.Action.ActionBase));
	}
}
