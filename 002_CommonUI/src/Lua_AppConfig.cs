/// <summary>
/// Exposes AppConfig.Instance to Lua as a read-only static member: get_Instance pushes the
/// singleton or turns an exception into a Lua error, and reg builds the type table with DictParam
/// as parent.
/// </summary>
public class Lua_AppConfig : SLua.LuaObject {
	public Lua_AppConfig() {}
	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	public static int get_Instance(System.IntPtr l) {
		try {
			SLua.LuaObject.pushValue(l,AppConfig.Instance);
			return 1;
		}
		catch(System.Exception e) {
			LuaInterface.LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	public static void reg(System.IntPtr l) {
		SLua.LuaObject.getTypeTable(l,"AppConfig");
		SLua.LuaObject.addMember(l,"Instance", get_Instance, null, false);
		SLua.LuaObject.createTypeMetatable(l,null, typeof(AppConfig),typeof(DictParam));
	}
}
