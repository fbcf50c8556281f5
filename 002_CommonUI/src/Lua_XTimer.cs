/// <summary>
/// Exposes XTimer to Lua scripts through SLua. Each instance wrapper reads the timer from stack
/// slot 1 with checkSelf and its arguments from the slots after it, calls the matching XTimer
/// method, and pushes any result. reg builds the "XTimer" type table from these wrappers and then
/// its metatable. Any exception becomes a Lua error.
/// </summary>
public class Lua_XTimer : SLua.LuaObject {
	public Lua_XTimer() {}
	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	public static int Once(System.IntPtr l) {
		try {
			XTimer self=(XTimer)SLua.LuaObject.checkSelf(l);
			System.Single a1;
			// Arguments start at slot 2 because slot 1 holds the timer itself.
			checkType(l,2,out a1);
			System.Action a2;
			SLua.LuaDelegation.checkDelegate(l,3,out a2);
			var ret=self.Once(a1,a2);
			SLua.LuaObject.pushValue(l,ret);
			// The return value is the number of values pushed on the Lua stack: here one, the
			// timer's result.
			return 1;
		}
		catch(System.Exception e) {
			// Any C# exception, including a failed argument check, is raised as a Lua error
			// carrying the exception text.
			LuaInterface.LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	public static int TickNumber(System.IntPtr l) {
		try {
			XTimer self=(XTimer)SLua.LuaObject.checkSelf(l);
			System.Int32 a1;
			checkType(l,2,out a1);
			System.Single a2;
			checkType(l,3,out a2);
			System.Action a3;
			// The callback sits in slot 4 here because TickNumber takes an int and a float before
			// it.
			SLua.LuaDelegation.checkDelegate(l,4,out a3);
			var ret=self.TickNumber(a1,a2,a3);
			SLua.LuaObject.pushValue(l,ret);
			return 1;
		}
		catch(System.Exception e) {
			LuaInterface.LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	public static int TickUpdate(System.IntPtr l) {
		try {
			XTimer self=(XTimer)SLua.LuaObject.checkSelf(l);
			System.Single a1;
			checkType(l,2,out a1);
			System.Action a2;
			SLua.LuaDelegation.checkDelegate(l,3,out a2);
			var ret=self.TickUpdate(a1,a2);
			SLua.LuaObject.pushValue(l,ret);
			return 1;
		}
		catch(System.Exception e) {
			LuaInterface.LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	public static int Remove(System.IntPtr l) {
		try {
			XTimer self=(XTimer)SLua.LuaObject.checkSelf(l);
			System.Int32 a1;
			checkType(l,2,out a1);
			self.Remove(a1);
			// Remove has no result, so nothing is pushed and the count is 0.
			return 0;
		}
		catch(System.Exception e) {
			LuaInterface.LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	public static int Inst_s(System.IntPtr l) {
		try {
			// There is no checkSelf here: this wrapper reads no arguments and calls XTimer's
			// static Inst.
			var ret=XTimer.Inst();
			SLua.LuaObject.pushValue(l,ret);
			return 1;
		}
		catch(System.Exception e) {
			LuaInterface.LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	public static void reg(System.IntPtr l) {
		SLua.LuaObject.getTypeTable(l,"XTimer");
		// Each addMember puts one wrapper on the table that getTypeTable opened, so these calls
		// must come after it.
		SLua.LuaObject.addMember(l,Once);
		SLua.LuaObject.addMember(l,TickNumber);
		SLua.LuaObject.addMember(l,TickUpdate);
		SLua.LuaObject.addMember(l,Remove);
		SLua.LuaObject.addMember(l,Inst_s);
		// This call binds the table to typeof(XTimer) and names MonoBehaviour as its base type.
		SLua.LuaObject.createTypeMetatable(l,null, typeof(XTimer),typeof(UnityEngine.MonoBehaviour));
	}
}
