using System;

namespace SLua
{
	/// <summary>
	/// Registers the wrappers that the login screen's Lua scripts call (the server picker) and that
	/// BindCustom does not list.
	/// </summary>
	[LuaBinder(3)]
	public class LuaLoginBinder
	{
		public static void Bind(IntPtr l)
		{
			Lua_LoginUI.reg(l);
			Lua_ServerInfo.reg(l);
			Lua_MFUIVScrollGridLua.reg(l);
		}
	}
}
