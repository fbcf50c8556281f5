/*
 * Exposes LoginSession to Lua scripts through SLua: each static wrapper reads its arguments off
 * the Lua stack, calls the matching LoginSession member, and pushes any result back. Instance
 * wrappers first recover the target object with checkSelf, so Lua must call them with the object
 * as the first argument, as in method-call syntax. Every wrapper traps managed exceptions and
 * re-raises them as Lua errors. reg builds the Lua type table, names each method and property with
 * its getter and setter, and binds the constructor.
 */
using System;
using System.Collections.Generic;
using LuaInterface;
using SLua;

public class Lua_LoginSession : LuaObject {
	/// <summary>
	/// The attribute marks the static method as callable from native Lua code, which ahead-of-time
	/// compiled runtimes need before a managed method can be handed out as a native function
	/// pointer.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int constructor(IntPtr l) {
		try {
			LoginSession o;
			o=new LoginSession();
			// Returning 1 tells Lua that one value, the new LoginSession, was pushed as the call's
			// result.
			pushValue(l,o);
			return 1;
		}
		catch(Exception e) {
			// The exception's full text becomes the Lua error message, so a failure inside
			// LoginSession reaches the calling script as an error instead of escaping into native
			// code.
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int SetData(IntPtr l) {
		try {
			// Stack index 1 holds the object the method was called on, which is why the real
			// arguments are read from index 2 onward.
			LoginSession self=(LoginSession)checkSelf(l);
			System.String a1;
			checkType(l,2,out a1);
			System.String a2;
			checkType(l,3,out a2);
			System.String a3;
			checkType(l,4,out a3);
			System.Collections.Generic.List<ServerInfo> a4;
			// Arguments 5 and 6 must convert to List<ServerInfo>; if checkType throws, SetData is
			// never called and the catch raises a Lua error.
			checkType(l,5,out a4);
			System.Collections.Generic.List<ServerInfo> a5;
			checkType(l,6,out a5);
			System.Boolean a6;
			checkType(l,7,out a6);
			// Returning 0 means the call leaves no results on the Lua stack.
			self.SetData(a1,a2,a3,a4,a5,a6);
			return 0;
		}
		catch(Exception e) {
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int Clear(IntPtr l) {
		try {
			LoginSession self=(LoginSession)checkSelf(l);
			self.Clear();
			return 0;
		}
		catch(Exception e) {
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int GetServer(IntPtr l) {
		try {
			LoginSession self=(LoginSession)checkSelf(l);
			System.Int32 a1;
			checkType(l,2,out a1);
			// The integer from Lua is passed through unchanged, and whatever GetServer returns,
			// including null, is pushed as the single result.
			var ret=self.GetServer(a1);
			pushValue(l,ret);
			return 1;
		}
		catch(Exception e) {
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int GetServerName(IntPtr l) {
		try {
			LoginSession self=(LoginSession)checkSelf(l);
			System.Int32 a1;
			checkType(l,2,out a1);
			var ret=self.GetServerName(a1);
			pushValue(l,ret);
			return 1;
		}
		catch(Exception e) {
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int GetServerShowID(IntPtr l) {
		try {
			LoginSession self=(LoginSession)checkSelf(l);
			System.Int32 a1;
			checkType(l,2,out a1);
			var ret=self.GetServerShowID(a1);
			pushValue(l,ret);
			return 1;
		}
		catch(Exception e) {
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int set_OnSessionClear(IntPtr l) {
		try {
			LoginSession self=(LoginSession)checkSelf(l);

			LoginSession.EventSessionClear v;
			// checkDelegate reports how the Lua assignment should change the event: 0 replaces the
			// handlers, 1 adds one and 2 removes one.
			int op=LuaDelegation.checkDelegate(l,2,out v);
			if(op==0) {
				// Plain assignment discards any handlers already attached.
				self.OnSessionClear=v;
			}else if(op==1) {
				self.OnSessionClear+=v;
			}else if(op==2) {
				self.OnSessionClear-=v;
			}
			return 0;
		}
		catch(Exception e) {
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int get_Instance(IntPtr l) {
		try {
			// Instance is static, so no self is read from the stack, and the call takes no
			// arguments.
			pushValue(l,LoginSession.Instance);
			return 1;
		}
		catch(Exception e) {
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int get_Account(IntPtr l) {
		try {
			LoginSession self=(LoginSession)checkSelf(l);
			// Each property getter follows this pattern: fetch self, push the current value and
			// return one result.
			pushValue(l,self.Account);
			return 1;
		}
		catch(Exception e) {
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int set_Account(IntPtr l) {
		try {
			LoginSession self=(LoginSession)checkSelf(l);
			System.String v;
			checkType(l,2,out v);
			// Each setter reads the new value from index 2, after self, and returns no results.
			self.Account=v;
			return 0;
		}
		catch(Exception e) {
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int get_Tag(IntPtr l) {
		try {
			LoginSession self=(LoginSession)checkSelf(l);
			pushValue(l,self.Tag);
			return 1;
		}
		catch(Exception e) {
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int set_Tag(IntPtr l) {
		try {
			LoginSession self=(LoginSession)checkSelf(l);
			System.String v;
			checkType(l,2,out v);
			self.Tag=v;
			return 0;
		}
		catch(Exception e) {
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int get_AccountMeta(IntPtr l) {
		try {
			LoginSession self=(LoginSession)checkSelf(l);
			pushValue(l,self.AccountMeta);
			return 1;
		}
		catch(Exception e) {
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int set_AccountMeta(IntPtr l) {
		try {
			LoginSession self=(LoginSession)checkSelf(l);
			System.String v;
			checkType(l,2,out v);
			self.AccountMeta=v;
			return 0;
		}
		catch(Exception e) {
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int get_LoginSessionID(IntPtr l) {
		try {
			LoginSession self=(LoginSession)checkSelf(l);
			pushValue(l,self.LoginSessionID);
			return 1;
		}
		catch(Exception e) {
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int set_LoginSessionID(IntPtr l) {
		try {
			LoginSession self=(LoginSession)checkSelf(l);
			System.String v;
			checkType(l,2,out v);
			self.LoginSessionID=v;
			return 0;
		}
		catch(Exception e) {
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int get_LastLoginedServers(IntPtr l) {
		try {
			LoginSession self=(LoginSession)checkSelf(l);
			pushValue(l,self.LastLoginedServers);
			return 1;
		}
		catch(Exception e) {
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int set_LastLoginedServers(IntPtr l) {
		try {
			LoginSession self=(LoginSession)checkSelf(l);
			System.Collections.Generic.List<ServerInfo> v;
			checkType(l,2,out v);
			// The list object from Lua is stored as it is, replacing the whole list rather than
			// merging into the old one.
			self.LastLoginedServers=v;
			return 0;
		}
		catch(Exception e) {
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int get_ServerList(IntPtr l) {
		try {
			LoginSession self=(LoginSession)checkSelf(l);
			pushValue(l,self.ServerList);
			return 1;
		}
		catch(Exception e) {
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int set_ServerList(IntPtr l) {
		try {
			LoginSession self=(LoginSession)checkSelf(l);
			System.Collections.Generic.List<ServerInfo> v;
			checkType(l,2,out v);
			self.ServerList=v;
			return 0;
		}
		catch(Exception e) {
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int get_IsActive(IntPtr l) {
		try {
			LoginSession self=(LoginSession)checkSelf(l);
			pushValue(l,self.IsActive);
			return 1;
		}
		catch(Exception e) {
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int set_IsActive(IntPtr l) {
		try {
			LoginSession self=(LoginSession)checkSelf(l);
			System.Boolean v;
			checkType(l,2,out v);
			self.IsActive=v;
			return 0;
		}
		catch(Exception e) {
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int get_ServerCount(IntPtr l) {
		try {
			LoginSession self=(LoginSession)checkSelf(l);
			// ServerCount has a getter and no setter here, so Lua can read it but cannot assign
			// it.
			pushValue(l,self.ServerCount);
			return 1;
		}
		catch(Exception e) {
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}

	static public void reg(IntPtr l) {
		// getTypeTable opens the table that the following addMember calls fill, and
		// createTypeMetatable must come last to close it.
		getTypeTable(l,"LoginSession");
		addMember(l,SetData);
		addMember(l,Clear);
		addMember(l,GetServer);
		addMember(l,GetServerName);
		addMember(l,GetServerShowID);
		// The null getter makes OnSessionClear write-only from Lua, so scripts can attach or
		// detach handlers but cannot read the event.
		addMember(l,"OnSessionClear",null,set_OnSessionClear,true);
		// The false flag registers Instance as a static member, which matches a getter that never
		// reads self.
		addMember(l,"Instance",get_Instance,null,false);
		addMember(l,"Account",get_Account,set_Account,true);
		addMember(l,"Tag",get_Tag,set_Tag,true);
		addMember(l,"AccountMeta",get_AccountMeta,set_AccountMeta,true);
		addMember(l,"LoginSessionID",get_LoginSessionID,set_LoginSessionID,true);
		addMember(l,"LastLoginedServers",get_LastLoginedServers,set_LastLoginedServers,true);
		addMember(l,"ServerList",get_ServerList,set_ServerList,true);
		addMember(l,"IsActive",get_IsActive,set_IsActive,true);
		// The null setter makes any assignment to ServerCount from Lua fail.
		addMember(l,"ServerCount",get_ServerCount,null,true);
		// Passing constructor lets Lua create new LoginSession objects by calling the type.
		createTypeMetatable(l,constructor, typeof(LoginSession));
	}
}
