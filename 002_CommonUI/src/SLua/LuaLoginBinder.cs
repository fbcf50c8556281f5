using System;

namespace SLua
{
	/// <summary>
	/// Interim: registers the wrappers that the login screen's Lua scripts call (the server
	/// picker), parents first, until LuaSLuaWrap.cs, which lists every wrapper, compiles.
	/// </summary>
	[LuaBinder(3)]
	public class LuaLoginBinder
	{
		public static void Bind(IntPtr l)
		{
			Lua_CommonUI_Node_DisplayNode.reg(l);
			Lua_CommonUI_Action_ActionNode.reg(l);
			Lua_CommonUI_UI_UICompment.reg(l);
			Lua_CommonUI_UI_UICanvas.reg(l);
			Lua_CommonUI_UI_UITextButton.reg(l);
			Lua_CommonUI_Editor_UI_UETextButton.reg(l);
			Lua_CommonUI_Editor_UIEditor.reg(l);
			Lua_XSanguoUIEditor.reg(l);
			Lua_MFUIFormBase.reg(l);
			Lua_LoginUI.reg(l);
			Lua_ServerInfo.reg(l);
			Lua_System_Collections_Generic_List_1_ServerInfo.reg(l);
			Lua_LoginSession.reg(l);
		}
	}
}
