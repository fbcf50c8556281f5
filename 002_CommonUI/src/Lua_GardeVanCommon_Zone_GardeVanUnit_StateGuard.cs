/// <summary>
/// Binds StateGuard to Lua: the constructor wraps a GardeVanUnit, and onBlock, IsCanDoAction and
/// UnitLaunchSkill forward to the instance read as self. reg registers them under StateGuard's full
/// name, with InstanceUnit.State as the parent type. Each binding turns a thrown exception into a
/// Lua error.
/// </summary>
public class Lua_GardeVanCommon_Zone_GardeVanUnit_StateGuard : SLua.LuaObject {
	public Lua_GardeVanCommon_Zone_GardeVanUnit_StateGuard() {}
	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	public static int constructor(System.IntPtr l) {
		try {
			GardeVanCommon.Zone.GardeVanUnit.StateGuard o;
			GardeVanCommon.Zone.GardeVanUnit a1;
			// The unit is read from stack slot 2, the same slot onBlock and UnitLaunchSkill read
			// their argument from.
			SLua.LuaObject.checkType<GardeVanCommon.Zone.GardeVanUnit>(l,2,out a1);
			o=new GardeVanCommon.Zone.GardeVanUnit.StateGuard(a1);
			SLua.LuaObject.pushValue(l,o);
			return 1;
		}
		catch(System.Exception e) {
			LuaInterface.LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	public static int onBlock(System.IntPtr l) {
		try {
			GardeVanCommon.Zone.GardeVanUnit.StateGuard self=(GardeVanCommon.Zone.GardeVanUnit.StateGuard)SLua.LuaObject.checkSelf(l);
			CommonAI.Zone.Instance.InstanceUnit.State a1;
			SLua.LuaObject.checkType<CommonAI.Zone.Instance.InstanceUnit.State>(l,2,out a1);
			// self is cast to InstanceUnit.State before the call, so onBlock binds to the member
			// that State declares.
			var ret=((CommonAI.Zone.Instance.InstanceUnit.State)self).onBlock(a1);
			SLua.LuaObject.pushValue(l,ret);
			return 1;
		}
		catch(System.Exception e) {
			LuaInterface.LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	public static int IsCanDoAction(System.IntPtr l) {
		try {
			GardeVanCommon.Zone.GardeVanUnit.StateGuard self=(GardeVanCommon.Zone.GardeVanUnit.StateGuard)SLua.LuaObject.checkSelf(l);
			var ret=self.IsCanDoAction();
			SLua.LuaObject.pushValue(l,ret);
			return 1;
		}
		catch(System.Exception e) {
			LuaInterface.LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	public static int UnitLaunchSkill(System.IntPtr l) {
		try {
			GardeVanCommon.Zone.GardeVanUnit.StateGuard self=(GardeVanCommon.Zone.GardeVanUnit.StateGuard)SLua.LuaObject.checkSelf(l);
			CommonAI.Zone.Instance.InstanceUnit a1;
			SLua.LuaObject.checkType<CommonAI.Zone.Instance.InstanceUnit>(l,2,out a1);
			self.UnitLaunchSkill(a1);
			// Nothing is pushed, so 0 results go back to Lua, unlike the methods that push a value
			// and return 1.
			return 0;
		}
		catch(System.Exception e) {
			LuaInterface.LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	public static void reg(System.IntPtr l) {
		SLua.LuaObject.getTypeTable(l,"GardeVanCommon.Zone.GardeVanUnit.StateGuard");
		SLua.LuaObject.addMember(l,onBlock);
		SLua.LuaObject.addMember(l,IsCanDoAction);
		SLua.LuaObject.addMember(l,UnitLaunchSkill);
		// With a constructor given, Lua can create a StateGuard by calling the type; State's
		// members are reached through the parent metatable.
		SLua.LuaObject.createTypeMetatable(l,constructor, typeof(GardeVanCommon.Zone.GardeVanUnit.StateGuard),typeof(CommonAI.Zone.Instance.InstanceUnit.State));
	}
}
