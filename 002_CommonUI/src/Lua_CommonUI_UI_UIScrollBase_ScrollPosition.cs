/*
 * Publishes the ScrollPosition enum to Lua as a table mapping each name to its integer value,
 * matching the numbers GetScrollPosition pushes.
 */
using System;
using LuaInterface;
using SLua;
using CommonUI.UI;
public class Lua_CommonUI_UI_UIScrollBase_ScrollPosition : LuaObject {
	static public void reg(IntPtr l) {
		getEnumTable(l,"CommonUI.UI.UIScrollBase.ScrollPosition");
		addMember(l,(int)UIScrollBase.ScrollPosition.eTop,"eTop");
		addMember(l,(int)UIScrollBase.ScrollPosition.eBottom,"eBottom");
		addMember(l,(int)UIScrollBase.ScrollPosition.eLeft,"eLeft");
		addMember(l,(int)UIScrollBase.ScrollPosition.eRight,"eRight");
		addMember(l,(int)UIScrollBase.ScrollPosition.eMiddle,"eMiddle");
		addMember(l,(int)UIScrollBase.ScrollPosition.eNone,"eNone");
		// Pops the enum table so that reg leaves the Lua stack as it found it.
		LuaDLL.lua_pop(l, 1);
	}
}
