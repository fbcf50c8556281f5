/*
 * Exposes the static helpers of MFUIExt to Lua through SLua. Each wrapper reads its arguments from
 * the Lua stack by position with checkType or checkEnum, calls the matching MFUIExt method, pushes
 * any result and returns how many values it pushed. An exception is turned into a Lua error
 * carrying the exception text, so a script sees a raised error rather than an unhandled exception
 * in the host. reg has to run against a live Lua state before scripts can reach any of these
 * members.
 */
using System;
using SLua;
using LuaInterface;

public class Lua_MFUIExt : LuaObject
{
    public Lua_MFUIExt()
        : base()
    {

    }
	/// <summary>
	/// Static call, so arguments start at stack index 1 with no self; it returns 1 because exactly
	/// one float is pushed.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	public static int TestLabelTextSize_s(System.IntPtr l)
	{
		try
		{
			CommonUI.UI.UILabel obj;
			checkType(l,1,out obj);
			float reval = MFUIExt.TestLabelTextSize(obj);
			pushValue(l,reval);
			return 1;
		}
	    catch (Exception e) { LuaDLL.luaL_error(l, e.ToString()); return 0; }
    }

	/// <summary>
	/// Takes four arguments in the order label, node, width and style, with the fourth read through
	/// checkEnum; it returns 0 because nothing is pushed back.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	public static int AjustLabelPos_s(System.IntPtr l)
	{
		try
		{
			CommonUI.UI.UILabel obj;
			checkType(l,1,out obj);
			CommonUI.Node.DisplayNode node;
			checkType(l,2,out node);
			int width;
			checkType(l,3,out width);
			CommonUI.Display.FontStyle style;
			checkEnum(l,4,out style);
			MFUIExt.AjustLabelPos(obj,node,width,style);
			return 0;
		}
		catch(Exception e) 
		{ 
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
    }

	/// <summary>
	/// The result is a float array handed to pushValue as one value. The second argument is read as
	/// an int here, while StringSize reads its second argument as a float.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	public static int StringWidth_s(System.IntPtr l)
	{
		try
		{
			string text;
			checkType(l,1,out text);
			int userId;
			checkType(l,2,out userId);
			CommonUI.Display.FontStyle _style;
			checkEnum(l,3,out _style);
			float[] reval = MFUIExt.StringWidth(text,userId,_style);
			pushValue(l,reval);
			return 1;
		}
		catch (Exception e) { LuaDLL.luaL_error(l, e.ToString()); return 0; }
    
    }

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	public static int StringSize_s(System.IntPtr l)
	{
		try
		{
			string text;
			checkType(l,1,out text);
			float userId;
			checkType(l,2,out userId);
			float fontsize;
			checkType(l,3,out fontsize);
			CommonUI.Gemo.Rectangle2D reval = MFUIExt.StringSize(text,userId,fontsize);
			pushValue(l,reval);
			return 1;
		}
        catch (Exception e) { LuaDLL.luaL_error(l, e.ToString()); return 0; }
    }

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	public static int PlayAnimate_s(System.IntPtr l)
	{
		try
		{
			CommonUI.UI.UIImageBox _box;
			checkType(l,1,out _box);
			int _from;
			checkType(l,2,out _from);
			int _to;
			checkType(l,3,out _to);
			// The Lua callback is kept as a LuaFunction reference and passed to
			// MFUIExt.PlayAnimate together with the from and to integers.
			LuaFunction func;
			checkType(l,4,out func);
			MFUIExt.PlayAnimate(_box,_from,_to,func);
			return 0;
		}
		catch(Exception e) 
		{ 
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
    }

    [MonoPInvokeCallback(typeof(LuaCSFunction))]
	public static int ReplaceUI_s(System.IntPtr l)
	{
		try
		{
			// Both arguments are read as UICompment, the first as display and the second as ui, so
			// swapping them in Lua swaps their roles in ReplaceUI.
			CommonUI.UI.UICompment display;
			checkType(l,1,out display);
			CommonUI.UI.UICompment ui;
			checkType(l,2,out ui);
			MFUIExt.ReplaceUI(display,ui);
			return 0;
		}
        catch (Exception e) { LuaDLL.luaL_error(l, e.ToString()); return 0; }
    }

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	public static int CloneUICompment_s(System.IntPtr l)
	{
		try
		{
			CommonUI.UI.UICompment display;
			checkType(l,1,out display);
			CommonUI.UI.UICompment reval = MFUIExt.CloneUICompment(display);
			pushValue(l,reval);
			return 1;
		}
        catch (Exception e) { LuaDLL.luaL_error(l, e.ToString()); return 0; }
    }

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	public static int CompareNodeDepth_s(System.IntPtr l)
	{
		try
		{
			CommonUI.Node.DisplayNode n1;
			checkType(l,1,out n1);
			CommonUI.Node.DisplayNode n2;
			checkType(l,2,out n2);
			// The int from MFUIExt.CompareNodeDepth is pushed unchanged, so its sign convention is
			// whatever that method returns.
			int reval = MFUIExt.CompareNodeDepth(n1,n2);
			pushValue(l,reval);
			return 1;
		}
        catch (Exception e) { LuaDLL.luaL_error(l, e.ToString()); return 0; }
    }

    /// <summary>
    /// Registers the wrappers in the type table named MFUIExt. SLua's addMember drops the _s suffix
    /// and marks those members static, so Lua calls MFUIExt.StringWidth rather than StringWidth_s.
    /// </summary>
    public static void reg(IntPtr l)
    {
        getTypeTable(l, "MFUIExt");
        addMember(l, TestLabelTextSize_s);
        addMember(l, AjustLabelPos_s);
        addMember(l, StringWidth_s);
        addMember(l, StringSize_s);
        addMember(l, PlayAnimate_s);
        addMember(l, ReplaceUI_s);
        addMember(l, CloneUICompment_s);
        addMember(l, CompareNodeDepth_s);

        // Passing null as the constructor gives MFUIExt no Lua-side constructor, which leaves only
        // the static members above for scripts to reach.
        createTypeMetatable(l, null, typeof(MFUIExt));
    }
}
