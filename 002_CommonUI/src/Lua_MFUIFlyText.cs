/*
 * Lets Lua create MFUIFlyText objects, show them under a display node and set their text color.
 * The type is registered with UECanvas as its parent, so members of that base are looked up as
 * well.
 */
using System;
using SLua;
using LuaInterface;

public class Lua_MFUIFlyText : LuaObject
{
	public Lua_MFUIFlyText():base()
	{
	
	}
	/// <summary>
	/// Arguments begin at stack index 2 and index 1 is left unread, which fits SLua passing the
	/// type table first to a constructor; text, x and y must come in that order.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	public static int constructor(System.IntPtr l)
	{
		try
		{
            string text;
            checkType(l, 2, out text);
            float x;
            checkType(l, 3, out x);
            float y;
            checkType(l, 4, out y);
            MFUIFlyText o = new MFUIFlyText(text, x, y);
			pushValue(l,o);
			return 1;
		}
		catch (Exception e)
		{
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	public static int Show(System.IntPtr l)
	{
		try
		{
			MFUIFlyText self=(MFUIFlyText)checkSelf(l);
			CommonUI.Node.DisplayNode parent;
			checkType(l,2,out parent);
            System.Action action;
            // The callback is converted to a System.Action through LuaDelegation rather than kept
            // as a LuaFunction.
            LuaDelegation.checkDelegate(l, 3, out action);
			int time;
			checkType(l,4,out time);
			self.Show(parent,action,time);
			return 0;
		}
        catch (Exception e) { LuaDLL.luaL_error(l, e.ToString()); return 0; }
    }
    [MonoPInvokeCallback(typeof(LuaCSFunction))]
	public static int set_TextColor(System.IntPtr l)
	{
		try
		{
			MFUIFlyText self=(MFUIFlyText)checkSelf(l);
			uint TextColor;
			checkType(l,2,out TextColor);
			self.TextColor=TextColor;
			return 0;
		}
        catch (Exception e) { LuaDLL.luaL_error(l, e.ToString()); return 0; }
    
    }

    public static void reg(IntPtr l) {
		getTypeTable(l,"MFUIFlyText");
		addMember(l,Show);
		// A null getter with this setter makes TextColor write-only from Lua, and the final true
		// marks it an instance member.
		addMember(l,"TextColor",null,set_TextColor,true);

        createTypeMetatable(l,constructor, typeof(MFUIFlyText), typeof(CommonUI.Editor.UI.UECanvas));
    }
}
