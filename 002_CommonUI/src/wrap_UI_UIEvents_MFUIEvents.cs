/*
 * Binds three MFUIEvents touch event types to Lua: OnTouchEnd, OnTouchMove and OnTouchOut. Each
 * binding class has the same shape: a constructor that creates the event object, Add_s that
 * attaches a Lua function to a DisplayNode and returns the Delegate produced by the event's Add,
 * and Remove_s that detaches by that Delegate. A script must keep the value returned by Add and
 * pass it back to Remove for the same node. Remove takes that Delegate, not the original Lua
 * function.
 */
using System;
using System.Collections.Generic;
using SLua;
using LuaInterface;

public class Lua_MFUIEvents_OnTouchEnd : LuaObject
{
	public Lua_MFUIEvents_OnTouchEnd():base()
	{
	
	}

	/// <summary>
	/// Takes no arguments and pushes a new OnTouchEnd instance.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	public static int constructor(System.IntPtr l)
	{
		try
		{
			MFUIEvents.OnTouchEnd o = new MFUIEvents.OnTouchEnd();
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
	public static int Add_s(System.IntPtr l)
	{
		try
		{
			CommonUI.Node.DisplayNode node;
			checkType(l,1,out node);
			LuaFunction evt;
			checkType(l,2,out evt);
			// Add returns a Delegate for the attached Lua function. It is pushed to Lua as the
			// handle needed later to remove the listener.
			Delegate xxd = MFUIEvents.OnTouchEnd.Add(node,evt);
			pushValue(l,xxd);
			return 1;
		}
		catch(Exception e) 
		{ 
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
    }

    [MonoPInvokeCallback(typeof(LuaCSFunction))]
	public static int Remove_s(System.IntPtr l)
	{
		try
		{
			CommonUI.Node.DisplayNode node;
			checkType(l,1,out node);
            Delegate xxd;
            // Argument 2 is read as a Delegate, meaning the handle that Add_s pushed rather than
            // the Lua function first given to it.
            checkType(l, 2, out xxd);
            MFUIEvents.OnTouchEnd.Remove(node, xxd);
			return 0;
		}
        catch (Exception e) { LuaDLL.luaL_error(l, e.ToString()); return 0; }
    }

    public static void reg(IntPtr l) {
		// The table is named after the nested C# type. After the _s suffix is dropped, its members
		// are Add and Remove.
		getTypeTable(l,"MFUIEvents.OnTouchEnd");
	
        addMember(l, Add_s);
        addMember(l, Remove_s);

        createTypeMetatable(l,constructor, typeof(MFUIEvents.OnTouchEnd));
    }
}

public class Lua_MFUIEvents_OnTouchMove : LuaObject
{
	public Lua_MFUIEvents_OnTouchMove():base()
	{
	
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	public static int constructor(System.IntPtr l)
	{
		try
		{
			MFUIEvents.OnTouchMove o = new MFUIEvents.OnTouchMove();
            pushValue(l, o);
			return 1;
		}
		catch (Exception e)
		{
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}


	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	public static int Add_s(System.IntPtr l)
	{
		try
		{
			CommonUI.Node.DisplayNode node;
			checkType(l,1,out node);
			LuaFunction evt;
			checkType(l,2,out evt);
			// Same contract as OnTouchEnd.Add_s: the node comes first, the Lua function second,
			// and the Delegate handle is returned.
			Delegate xxd = MFUIEvents.OnTouchMove.Add(node,evt);
            pushValue(l,xxd);
			return 1;
		}
		catch(Exception e) 
		{ 
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
    
    }

    [MonoPInvokeCallback(typeof(LuaCSFunction))]
	public static int Remove_s(System.IntPtr l)
	{
		try
		{
			CommonUI.Node.DisplayNode node;
			checkType(l,1,out node);
			Delegate xxd;
			checkType(l,2,out xxd);
			// Removal takes both the node and the handle, so each handle should be passed back
			// with the node it was added to.
			MFUIEvents.OnTouchMove.Remove(node,xxd);
			return 0;
		}
        catch (Exception e) { LuaDLL.luaL_error(l, e.ToString()); return 0; }
    }

    public static void reg(IntPtr l) {
		getTypeTable(l,"MFUIEvents.OnTouchMove");
	
        addMember(l, Add_s);
        addMember(l, Remove_s);

        createTypeMetatable(l,constructor, typeof(MFUIEvents.OnTouchMove));
    }
}
public class Lua_MFUIEvents_OnTouchOut : LuaObject
{
	public Lua_MFUIEvents_OnTouchOut():base()
	{
	
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	public static int constructor(System.IntPtr l)
	{
		try
		{
			MFUIEvents.OnTouchOut o = new MFUIEvents.OnTouchOut();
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
	public static int Add_s(System.IntPtr l)
	{
		try
		{
			CommonUI.Node.DisplayNode node;
			checkType(l,1,out node);
			LuaFunction evt;
			checkType(l,2,out evt);
			// Mirrors the other two events; only the MFUIEvents type being called differs.
			Delegate xxd = MFUIEvents.OnTouchOut.Add(node,evt);
            pushValue(l,xxd);
			return 1;
		}
		catch(Exception e) 
		{ 
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
    }

    [MonoPInvokeCallback(typeof(LuaCSFunction))]
	public static int Remove_s(System.IntPtr l)
	{
		try
		{
			CommonUI.Node.DisplayNode node;
			checkType(l,1,out node);
			Delegate xxd;
			checkType(l,2,out xxd);
			MFUIEvents.OnTouchOut.Remove(node,xxd);
			return 0;
		}
        catch (Exception e) { LuaDLL.luaL_error(l, e.ToString()); return 0; }
    }

    public static void reg(IntPtr l) {
		getTypeTable(l,"MFUIEvents.OnTouchOut");
	
        addMember(l, Add_s);
        addMember(l, Remove_s);

        // Each event type has its own reg, and calling one does not register the other two.
        createTypeMetatable(l,constructor, typeof(MFUIEvents.OnTouchOut));
    }
}
