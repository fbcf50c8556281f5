/*
 * Exposes MFSDKWrapper to Lua through SLua. Each static function here reads its arguments off the
 * Lua stack, calls the matching member on the wrapped object, and pushes any result back. The
 * return value is the number of results pushed. Every function catches any exception and raises it
 * as a Lua error carrying the exception text. reg ties everything together: it fills the type
 * table with these functions and with property getters and setters, then builds the metatable with
 * constructor as the creation hook.
 */
using System;
using LuaInterface;
using SLua;
/// <summary>
/// All members are static; the only state involved lives on the MFSDKWrapper instance taken from
/// the Lua stack, or on MFSDKWrapper's own static members.
/// </summary>
public class Lua_MFSDKWrapper : LuaObject {

	/// <summary>
	/// Ignores any Lua arguments and always builds a fresh MFSDKWrapper, leaving exactly one value,
	/// the new object, as the Lua result.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int constructor(IntPtr l) {
		try {
			MFSDKWrapper o;
			o=new MFSDKWrapper();
			// The count returned must match the values pushed, so pushing one object pairs with
			// returning 1.
			pushValue(l,o);
			return 1;
		}
		catch(Exception e) {
			// Turns the exception into a Lua error so the script sees the message instead of the
			// host process getting a managed exception.
			LuaDLL.luaL_error(l,e.ToString());
			return 0;
		}
	}
	/// <summary>
	/// Query-style binding: the C# bool becomes a Lua boolean and the function reports one result.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int IsNeedOrderID(IntPtr l) {
		try {
			// Stack slot 1 holds the receiver (the object before the colon in a Lua method call),
			// so real arguments start at slot 2 in the functions below.
			MFSDKWrapper self=(MFSDKWrapper)checkSelf(l);
			System.Boolean ret=self.IsNeedOrderID();
			pushValue(l,ret);
			return 1;
		}
		catch(Exception e) {
			LuaDLL.luaL_error(l,e.ToString());
			return 0;
		}
	}
	/// <summary>
	/// Action-style binding: it pushes nothing, so the return count is 0 and the Lua call yields no
	/// values.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int load(IntPtr l) {
		try {
			MFSDKWrapper self=(MFSDKWrapper)checkSelf(l);
			self.load();
			return 0;
		}
		catch(Exception e) {
			LuaDLL.luaL_error(l,e.ToString());
			return 0;
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int init(IntPtr l) {
		try {
			MFSDKWrapper self=(MFSDKWrapper)checkSelf(l);
			self.init();
			return 0;
		}
		catch(Exception e) {
			LuaDLL.luaL_error(l,e.ToString());
			return 0;
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int Login(IntPtr l) {
		try {
			MFSDKWrapper self=(MFSDKWrapper)checkSelf(l);
			self.Login();
			return 0;
		}
		catch(Exception e) {
			LuaDLL.luaL_error(l,e.ToString());
			return 0;
		}
	}
	/// <summary>
	/// Arguments are read in slot order. For obj:CanEnterAsync(5, "a", "b"), slot 2 gives a1 = 5,
	/// slot 3 gives "a" and slot 4 gives "b". A slot holding the wrong type makes checkType fail,
	/// which lands in the catch block.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int CanEnterAsync(IntPtr l) {
		try {
			MFSDKWrapper self=(MFSDKWrapper)checkSelf(l);
			System.Int32 a1;
			checkType(l,2,out a1);
			System.String a2;
			checkType(l,3,out a2);
			System.String a3;
			checkType(l,4,out a3);
			self.CanEnterAsync(a1,a2,a3);
			return 0;
		}
		catch(Exception e) {
			LuaDLL.luaL_error(l,e.ToString());
			return 0;
		}
	}
	/// <summary>
	/// Takes one string from slot 2 and forwards it unchanged; nothing is returned to Lua.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int LoginCustom(IntPtr l) {
		try {
			MFSDKWrapper self=(MFSDKWrapper)checkSelf(l);
			System.String a1;
			checkType(l,2,out a1);
			self.LoginCustom(a1);
			return 0;
		}
		catch(Exception e) {
			LuaDLL.luaL_error(l,e.ToString());
			return 0;
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int SwitchAccount(IntPtr l) {
		try {
			MFSDKWrapper self=(MFSDKWrapper)checkSelf(l);
			self.SwitchAccount();
			return 0;
		}
		catch(Exception e) {
			LuaDLL.luaL_error(l,e.ToString());
			return 0;
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int HasAccountCenter(IntPtr l) {
		try {
			MFSDKWrapper self=(MFSDKWrapper)checkSelf(l);
			System.Boolean ret=self.HasAccountCenter();
			pushValue(l,ret);
			return 1;
		}
		catch(Exception e) {
			LuaDLL.luaL_error(l,e.ToString());
			return 0;
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int ShowAccountCenter(IntPtr l) {
		try {
			MFSDKWrapper self=(MFSDKWrapper)checkSelf(l);
			self.ShowAccountCenter();
			return 0;
		}
		catch(Exception e) {
			LuaDLL.luaL_error(l,e.ToString());
			return 0;
		}
	}
	/// <summary>
	/// checkType converts the Lua value in slot 2 into a UserExtraData before the call, so the
	/// script must pass something SLua can map to that type.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int SubmitExtraData(IntPtr l) {
		try {
			MFSDKWrapper self=(MFSDKWrapper)checkSelf(l);
			UserExtraData a1;
			checkType(l,2,out a1);
			self.SubmitExtraData(a1);
			return 0;
		}
		catch(Exception e) {
			LuaDLL.luaL_error(l,e.ToString());
			return 0;
		}
	}
	/// <summary>
	/// The string in slot 2 is the query argument; the bool answer is pushed back as the single
	/// result.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int supportShare(IntPtr l) {
		try {
			MFSDKWrapper self=(MFSDKWrapper)checkSelf(l);
			System.String a1;
			checkType(l,2,out a1);
			System.Boolean ret=self.supportShare(a1);
			pushValue(l,ret);
			return 1;
		}
		catch(Exception e) {
			LuaDLL.luaL_error(l,e.ToString());
			return 0;
		}
	}
	/// <summary>
	/// Argument order matters: the string must come first (slot 2) and the DictParam second (slot
	/// 3).
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int shareTo(IntPtr l) {
		try {
			MFSDKWrapper self=(MFSDKWrapper)checkSelf(l);
			System.String a1;
			checkType(l,2,out a1);
			DictParam a2;
			checkType(l,3,out a2);
			self.shareTo(a1,a2);
			return 0;
		}
		catch(Exception e) {
			LuaDLL.luaL_error(l,e.ToString());
			return 0;
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int share(IntPtr l) {
		try {
			MFSDKWrapper self=(MFSDKWrapper)checkSelf(l);
			DictParam a1;
			checkType(l,2,out a1);
			self.share(a1);
			return 0;
		}
		catch(Exception e) {
			LuaDLL.luaL_error(l,e.ToString());
			return 0;
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int Logout(IntPtr l) {
		try {
			MFSDKWrapper self=(MFSDKWrapper)checkSelf(l);
			self.Logout();
			return 0;
		}
		catch(Exception e) {
			LuaDLL.luaL_error(l,e.ToString());
			return 0;
		}
	}
	/// <summary>
	/// The PayParams value is converted from slot 2; this binding pushes no result, so any outcome
	/// has to reach Lua some other way than this call's return.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int Pay(IntPtr l) {
		try {
			MFSDKWrapper self=(MFSDKWrapper)checkSelf(l);
			PayParams a1;
			checkType(l,2,out a1);
			self.Pay(a1);
			return 0;
		}
		catch(Exception e) {
			LuaDLL.luaL_error(l,e.ToString());
			return 0;
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int Exit(IntPtr l) {
		try {
			MFSDKWrapper self=(MFSDKWrapper)checkSelf(l);
			self.Exit();
			return 0;
		}
		catch(Exception e) {
			LuaDLL.luaL_error(l,e.ToString());
			return 0;
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int SessionOpen(IntPtr l) {
		try {
			MFSDKWrapper self=(MFSDKWrapper)checkSelf(l);
			System.String a1;
			checkType(l,2,out a1);
			self.SessionOpen(a1);
			return 0;
		}
		catch(Exception e) {
			LuaDLL.luaL_error(l,e.ToString());
			return 0;
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int SessionClose(IntPtr l) {
		try {
			MFSDKWrapper self=(MFSDKWrapper)checkSelf(l);
			self.SessionClose();
			return 0;
		}
		catch(Exception e) {
			LuaDLL.luaL_error(l,e.ToString());
			return 0;
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int CompleteTransaction(IntPtr l) {
		try {
			MFSDKWrapper self=(MFSDKWrapper)checkSelf(l);
			System.String a1;
			checkType(l,2,out a1);
			self.CompleteTransaction(a1);
			return 0;
		}
		catch(Exception e) {
			LuaDLL.luaL_error(l,e.ToString());
			return 0;
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int startPush(IntPtr l) {
		try {
			MFSDKWrapper self=(MFSDKWrapper)checkSelf(l);
			System.String a1;
			checkType(l,2,out a1);
			self.startPush(a1);
			return 0;
		}
		catch(Exception e) {
			LuaDLL.luaL_error(l,e.ToString());
			return 0;
		}
	}
	/// <summary>
	/// Returns the channel as an Int32; getChannelName below returns the string form through the
	/// same one-result pattern.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int getChannel(IntPtr l) {
		try {
			MFSDKWrapper self=(MFSDKWrapper)checkSelf(l);
			System.Int32 ret=self.getChannel();
			pushValue(l,ret);
			return 1;
		}
		catch(Exception e) {
			LuaDLL.luaL_error(l,e.ToString());
			return 0;
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int getChannelName(IntPtr l) {
		try {
			MFSDKWrapper self=(MFSDKWrapper)checkSelf(l);
			System.String ret=self.getChannelName();
			pushValue(l,ret);
			return 1;
		}
		catch(Exception e) {
			LuaDLL.luaL_error(l,e.ToString());
			return 0;
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int OpenURL(IntPtr l) {
		try {
			MFSDKWrapper self=(MFSDKWrapper)checkSelf(l);
			System.String a1;
			checkType(l,2,out a1);
			self.OpenURL(a1);
			return 0;
		}
		catch(Exception e) {
			LuaDLL.luaL_error(l,e.ToString());
			return 0;
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int NativeLog(IntPtr l) {
		try {
			MFSDKWrapper self=(MFSDKWrapper)checkSelf(l);
			System.String a1;
			checkType(l,2,out a1);
			self.NativeLog(a1);
			return 0;
		}
		catch(Exception e) {
			LuaDLL.luaL_error(l,e.ToString());
			return 0;
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int Reboot(IntPtr l) {
		try {
			MFSDKWrapper self=(MFSDKWrapper)checkSelf(l);
			self.Reboot();
			return 0;
		}
		catch(Exception e) {
			LuaDLL.luaL_error(l,e.ToString());
			return 0;
		}
	}
	/// <summary>
	/// Works without checkSelf, so it can be called on the type itself before any object exists. It
	/// triggers the static CreateInstance and pushes nothing, so Lua must read Instance afterwards
	/// to get the object.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int CreateInstance_s(IntPtr l) {
		try {
			MFSDKWrapper.CreateInstance();
			return 0;
		}
		catch(Exception e) {
			LuaDLL.luaL_error(l,e.ToString());
			return 0;
		}
	}
	/// <summary>
	/// Write-only event hook: reg registers it with no getter, so Lua can set, add or remove
	/// handlers but cannot read them back.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int set_onInitFailed(IntPtr l) {
		try {
			MFSDKWrapper self=(MFSDKWrapper)checkSelf(l);
			MFSDKWrapper.DelegateFail v;
			// checkDelegate wraps the Lua value in slot 2 as a DelegateFail and reports how to
			// apply it: 0 replaces the whole handler list, 1 appends, 2 removes.
			int op=LuaDelegation.checkDelegate(l,2,out v);
			// For example, op 0 with a new function discards previously attached handlers, while
			// op 1 keeps them and adds one more. Any other op value leaves the field untouched.
			if(op==0) self.onInitFailed=v;
			else if(op==1) self.onInitFailed+=v;
			else if(op==2) self.onInitFailed-=v;
			return 0;
		}
		catch(Exception e) {
			LuaDLL.luaL_error(l,e.ToString());
			return 0;
		}
	}
	/// <summary>
	/// Same assign/add/remove scheme as set_onInitFailed, but typed as DelegateInitSuccess.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int set_onInitSuccess(IntPtr l) {
		try {
			MFSDKWrapper self=(MFSDKWrapper)checkSelf(l);
			MFSDKWrapper.DelegateInitSuccess v;
			int op=LuaDelegation.checkDelegate(l,2,out v);
			if(op==0) self.onInitSuccess=v;
			else if(op==1) self.onInitSuccess+=v;
			else if(op==2) self.onInitSuccess-=v;
			return 0;
		}
		catch(Exception e) {
			LuaDLL.luaL_error(l,e.ToString());
			return 0;
		}
	}
	/// <summary>
	/// Same scheme for the login-success hook, typed as DelegateLoginSuccess.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int set_onLoginSuccess(IntPtr l) {
		try {
			MFSDKWrapper self=(MFSDKWrapper)checkSelf(l);
			MFSDKWrapper.DelegateLoginSuccess v;
			int op=LuaDelegation.checkDelegate(l,2,out v);
			if(op==0) self.onLoginSuccess=v;
			else if(op==1) self.onLoginSuccess+=v;
			else if(op==2) self.onLoginSuccess-=v;
			return 0;
		}
		catch(Exception e) {
			LuaDLL.luaL_error(l,e.ToString());
			return 0;
		}
	}
	/// <summary>
	/// Same scheme for the login-select hook, typed as DelegateLoginSelect.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int set_onLoginSelect(IntPtr l) {
		try {
			MFSDKWrapper self=(MFSDKWrapper)checkSelf(l);
			MFSDKWrapper.DelegateLoginSelect v;
			int op=LuaDelegation.checkDelegate(l,2,out v);
			if(op==0) self.onLoginSelect=v;
			else if(op==1) self.onLoginSelect+=v;
			else if(op==2) self.onLoginSelect-=v;
			return 0;
		}
		catch(Exception e) {
			LuaDLL.luaL_error(l,e.ToString());
			return 0;
		}
	}
	/// <summary>
	/// Uses DelegateFail, the same delegate type as onInitFailed, so a single Lua function can be
	/// attached to both failure hooks.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int set_onLoginFailed(IntPtr l) {
		try {
			MFSDKWrapper self=(MFSDKWrapper)checkSelf(l);
			MFSDKWrapper.DelegateFail v;
			int op=LuaDelegation.checkDelegate(l,2,out v);
			if(op==0) self.onLoginFailed=v;
			else if(op==1) self.onLoginFailed+=v;
			else if(op==2) self.onLoginFailed-=v;
			return 0;
		}
		catch(Exception e) {
			LuaDLL.luaL_error(l,e.ToString());
			return 0;
		}
	}
	/// <summary>
	/// Pushes the current sdkInterface object itself to Lua; with set_sdkInterface below this makes
	/// the field read-write from scripts.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int get_sdkInterface(IntPtr l) {
		try {
			MFSDKWrapper self=(MFSDKWrapper)checkSelf(l);
			pushValue(l,self.sdkInterface);
			return 1;
		}
		catch(Exception e) {
			LuaDLL.luaL_error(l,e.ToString());
			return 0;
		}
	}
	/// <summary>
	/// Replaces the field with whatever SDKInterface value is in slot 2; a conversion failure
	/// raises a Lua error and leaves the field as it was.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int set_sdkInterface(IntPtr l) {
		try {
			MFSDKWrapper self=(MFSDKWrapper)checkSelf(l);
			SDKInterface v;
			checkType(l,2,out v);
			self.sdkInterface=v;
			return 0;
		}
		catch(Exception e) {
			LuaDLL.luaL_error(l,e.ToString());
			return 0;
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int get_checkAppUpdateResult(IntPtr l) {
		try {
			MFSDKWrapper self=(MFSDKWrapper)checkSelf(l);
			pushValue(l,self.checkAppUpdateResult);
			return 1;
		}
		catch(Exception e) {
			LuaDLL.luaL_error(l,e.ToString());
			return 0;
		}
	}
	/// <summary>
	/// Stores the slot-2 string straight into the field with no checks on its content.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int set_checkAppUpdateResult(IntPtr l) {
		try {
			MFSDKWrapper self=(MFSDKWrapper)checkSelf(l);
			System.String v;
			checkType(l,2,out v);
			self.checkAppUpdateResult=v;
			return 0;
		}
		catch(Exception e) {
			LuaDLL.luaL_error(l,e.ToString());
			return 0;
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int get_channelUsername(IntPtr l) {
		try {
			MFSDKWrapper self=(MFSDKWrapper)checkSelf(l);
			pushValue(l,self.channelUsername);
			return 1;
		}
		catch(Exception e) {
			LuaDLL.luaL_error(l,e.ToString());
			return 0;
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int set_channelUsername(IntPtr l) {
		try {
			MFSDKWrapper self=(MFSDKWrapper)checkSelf(l);
			System.String v;
			checkType(l,2,out v);
			self.channelUsername=v;
			return 0;
		}
		catch(Exception e) {
			LuaDLL.luaL_error(l,e.ToString());
			return 0;
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int get_sdkChannelId(IntPtr l) {
		try {
			MFSDKWrapper self=(MFSDKWrapper)checkSelf(l);
			pushValue(l,self.sdkChannelId);
			return 1;
		}
		catch(Exception e) {
			LuaDLL.luaL_error(l,e.ToString());
			return 0;
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int set_sdkChannelId(IntPtr l) {
		try {
			MFSDKWrapper self=(MFSDKWrapper)checkSelf(l);
			System.String v;
			checkType(l,2,out v);
			self.sdkChannelId=v;
			return 0;
		}
		catch(Exception e) {
			LuaDLL.luaL_error(l,e.ToString());
			return 0;
		}
	}
	/// <summary>
	/// Read-only from Lua: reg passes no setter for AppId, and the same holds for Channel, MacAddr
	/// and IsUseSDKExit below.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int get_AppId(IntPtr l) {
		try {
			MFSDKWrapper self=(MFSDKWrapper)checkSelf(l);
			pushValue(l,self.AppId);
			return 1;
		}
		catch(Exception e) {
			LuaDLL.luaL_error(l,e.ToString());
			return 0;
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int get_Channel(IntPtr l) {
		try {
			MFSDKWrapper self=(MFSDKWrapper)checkSelf(l);
			pushValue(l,self.Channel);
			return 1;
		}
		catch(Exception e) {
			LuaDLL.luaL_error(l,e.ToString());
			return 0;
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int get_MacAddr(IntPtr l) {
		try {
			MFSDKWrapper self=(MFSDKWrapper)checkSelf(l);
			pushValue(l,self.MacAddr);
			return 1;
		}
		catch(Exception e) {
			LuaDLL.luaL_error(l,e.ToString());
			return 0;
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int get_IsUseSDKExit(IntPtr l) {
		try {
			MFSDKWrapper self=(MFSDKWrapper)checkSelf(l);
			pushValue(l,self.IsUseSDKExit);
			return 1;
		}
		catch(Exception e) {
			LuaDLL.luaL_error(l,e.ToString());
			return 0;
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int get_SDKUserID(IntPtr l) {
		try {
			MFSDKWrapper self=(MFSDKWrapper)checkSelf(l);
			pushValue(l,self.SDKUserID);
			return 1;
		}
		catch(Exception e) {
			LuaDLL.luaL_error(l,e.ToString());
			return 0;
		}
	}
	/// <summary>
	/// Unlike AppId, SDKUserID has a setter, so scripts can overwrite the user id held on the
	/// object.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int set_SDKUserID(IntPtr l) {
		try {
			MFSDKWrapper self=(MFSDKWrapper)checkSelf(l);
			System.String v;
			checkType(l,2,out v);
			self.SDKUserID=v;
			return 0;
		}
		catch(Exception e) {
			LuaDLL.luaL_error(l,e.ToString());
			return 0;
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int get_LoginType(IntPtr l) {
		try {
			MFSDKWrapper self=(MFSDKWrapper)checkSelf(l);
			pushValue(l,self.LoginType);
			return 1;
		}
		catch(Exception e) {
			LuaDLL.luaL_error(l,e.ToString());
			return 0;
		}
	}
	/// <summary>
	/// LoginType is read from slot 2 as an Int32, so a Lua value SLua can't convert to Int32 fails
	/// the check and raises an error.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int set_LoginType(IntPtr l) {
		try {
			MFSDKWrapper self=(MFSDKWrapper)checkSelf(l);
			System.Int32 v;
			checkType(l,2,out v);
			self.LoginType=v;
			return 0;
		}
		catch(Exception e) {
			LuaDLL.luaL_error(l,e.ToString());
			return 0;
		}
	}
	/// <summary>
	/// Reads the static MFSDKWrapper.Instance without checkSelf, so no receiver is needed. If
	/// CreateInstance has not run, Lua gets whatever Instance currently holds.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int get_Instance(IntPtr l) {
		try {
			pushValue(l,MFSDKWrapper.Instance);
			return 1;
		}
		catch(Exception e) {
			LuaDLL.luaL_error(l,e.ToString());
			return 0;
		}
	}
	/// <summary>
	/// Registration entry point: everything must be attached between getTypeTable and
	/// createTypeMetatable so the finished type table contains all bindings.
	/// </summary>
	static public void reg(IntPtr l) {
		// Opens the table that the following addMember calls fill for the name "MFSDKWrapper".
		getTypeTable(l,"MFSDKWrapper");
		addMember(l,IsNeedOrderID);
		addMember(l,load);
		addMember(l,init);
		addMember(l,Login);
		addMember(l,CanEnterAsync);
		addMember(l,LoginCustom);
		addMember(l,SwitchAccount);
		addMember(l,HasAccountCenter);
		addMember(l,ShowAccountCenter);
		addMember(l,SubmitExtraData);
		addMember(l,supportShare);
		addMember(l,shareTo);
		addMember(l,share);
		addMember(l,Logout);
		addMember(l,Pay);
		addMember(l,Exit);
		addMember(l,SessionOpen);
		addMember(l,SessionClose);
		addMember(l,CompleteTransaction);
		addMember(l,startPush);
		addMember(l,getChannel);
		addMember(l,getChannelName);
		addMember(l,OpenURL);
		addMember(l,NativeLog);
		addMember(l,Reboot);
		// Registered like the instance methods above, even though the function itself never reads
		// a receiver.
		addMember(l,CreateInstance_s);
		// A null getter makes each of these five delegate hooks settable but not readable from
		// Lua.
		addMember(l,"onInitFailed",null,set_onInitFailed,true);
		addMember(l,"onInitSuccess",null,set_onInitSuccess,true);
		addMember(l,"onLoginSuccess",null,set_onLoginSuccess,true);
		addMember(l,"onLoginSelect",null,set_onLoginSelect,true);
		addMember(l,"onLoginFailed",null,set_onLoginFailed,true);
		addMember(l,"sdkInterface",get_sdkInterface,set_sdkInterface,true);
		addMember(l,"checkAppUpdateResult",get_checkAppUpdateResult,set_checkAppUpdateResult,true);
		addMember(l,"channelUsername",get_channelUsername,set_channelUsername,true);
		addMember(l,"sdkChannelId",get_sdkChannelId,set_sdkChannelId,true);
		// A null setter makes these four values readable only; Lua code cannot assign them.
		addMember(l,"AppId",get_AppId,null,true);
		addMember(l,"Channel",get_Channel,null,true);
		addMember(l,"MacAddr",get_MacAddr,null,true);
		addMember(l,"IsUseSDKExit",get_IsUseSDKExit,null,true);
		addMember(l,"SDKUserID",get_SDKUserID,set_SDKUserID,true);
		addMember(l,"LoginType",get_LoginType,set_LoginType,true);
		// The only member registered with the final flag false; it matches get_Instance, which
		// reads a static value instead of an object.
		addMember(l,"Instance",get_Instance,null,false);
		// Finishes the type with constructor as its creation function, so instantiating
		// MFSDKWrapper from Lua always runs constructor.
		createTypeMetatable(l,constructor, typeof(MFSDKWrapper));
	}
}
