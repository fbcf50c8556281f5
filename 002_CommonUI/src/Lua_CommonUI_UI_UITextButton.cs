using System;
using LuaInterface;
using SLua;

/// <summary>
/// Lua binding for UITextButton: its Text, which the server picker sets on its buttons, parented to
/// UICompment.
/// </summary>
public class Lua_CommonUI_UI_UITextButton : LuaObject
{
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int set_Text(IntPtr l) {
		try {
			CommonUI.UI.UITextButton self=(CommonUI.UI.UITextButton)checkSelf(l);
			string v;
			checkType(l, 2,out v);
			self.Text=v;
			return 0;
		}
		catch(Exception e) {
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}

	static public void reg(IntPtr l) {
		getTypeTable(l,"CommonUI.UI.UITextButton");
		addMember(l,"Text",null,set_Text,true);
		createTypeMetatable(l,null, typeof(CommonUI.UI.UITextButton),typeof(CommonUI.UI.UICompment));
	}
}
