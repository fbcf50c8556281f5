/*
 * Wraps a native session object and turns its events into managed delegate calls. init pins this
 * helper in a GCHandle and registers four static callbacks with it. Each callback resolves the
 * handle back to the helper and invokes the matching delegate field, skipping it when unset.
 * Servants are pinned the same way, and native requests for them reach _proxyDispatcher, which
 * hands the operation and stream to the servant. A forced disconnect unregisters the callbacks
 * first.
 */
using System;
using System.Collections.Generic;
using System.Runtime.InteropServices;

using Ice;
class SessionHelper
{
	public System.IntPtr _p;
	public delegate void SessionOnConnectFailed(Ice.Exception s);
	public delegate void SessionOnConnected(System.IntPtr s);
	public delegate void SessionOnDisconnected();
	public delegate void SessionOnRefreshFailed(Ice.Exception ex,int time);
	/// <summary>
	/// Set only inside _onConnected, after OnConnected has run, so the handler still sees the
	/// previous value. It is not updated when OnConnected is null.
	/// </summary>
	public long sessionTimeout;
	public SessionOnConnected OnConnected;
	public SessionOnConnectFailed OnConnectFailed;
	public SessionOnDisconnected OnDisconnected;
	public SessionOnRefreshFailed OnRefreshFailed;
	/// <summary>
	/// Holds a managed reference to every added servant, alongside the GCHandle pinned for it.
	/// </summary>
	private List<ServantCallback> servants = new List<ServantCallback>();



	public SessionHelper(IntPtr p){
		_p = p;
	}


    /// <summary>
    /// Static fields keep these delegates reachable for as long as native code may call them.
    /// </summary>
    static IceDll.SessionOnConnected __onConnectedCB = new IceDll.SessionOnConnected (_onConnected);
	static IceDll.SessionOnConnectFailed __onConnectFailedCB = new IceDll.SessionOnConnectFailed (_onConnectFailed);
	static IceDll.SessionOnDisconnected __onDisconnectedCB = new IceDll.SessionOnDisconnected (_onDisconnected);
	static IceDll.SessionOnRefreshFailed __onRefreshFailedCB = new IceDll.SessionOnRefreshFailed (_onRefreshFailed);

	[AOT.MonoPInvokeCallback(typeof(IceDll.SessionOnConnected))]
	public static void _onConnected(System.IntPtr s,long sessionTimeout, System.IntPtr handle){
		Debuger.Log("_onConnected !!");
		GCHandle gch = GCHandle.FromIntPtr(handle);
		SessionHelper obj = (SessionHelper)gch.Target;
		// A null delegate field means the event is dropped.
		if(obj != null && obj.OnConnected != null){
			obj.OnConnected.Invoke (s);
			obj.sessionTimeout = sessionTimeout;
		}
	}

	[AOT.MonoPInvokeCallback(typeof(IceDll.SessionOnConnectFailed))]
	public static void _onConnectFailed(System.IntPtr s,System.IntPtr handle){
		GCHandle gch = GCHandle.FromIntPtr(handle);
		SessionHelper obj = (SessionHelper)gch.Target;
		if(obj != null && obj.OnConnectFailed != null){
			obj.OnConnectFailed.Invoke (UnmanagedException.CSException(s));
		}
	}

	[AOT.MonoPInvokeCallback(typeof(IceDll.SessionOnDisconnected))]
	public static void _onDisconnected(System.IntPtr handle){
		Debuger.Log("_onDisconnected !!");
		GCHandle gch = GCHandle.FromIntPtr(handle);
		SessionHelper obj = (SessionHelper)gch.Target;
		if(obj != null && obj.OnDisconnected != null){
			obj.OnDisconnected.Invoke ();
		}
	}

	[AOT.MonoPInvokeCallback(typeof(IceDll.SessionOnRefreshFailed))]
	public static void _onRefreshFailed(System.IntPtr ex,int time ,System.IntPtr handle){
		GCHandle gch = GCHandle.FromIntPtr(handle);
		SessionHelper obj = (SessionHelper)gch.Target;
		if(obj != null && obj.OnRefreshFailed != null){
			obj.OnRefreshFailed.Invoke (UnmanagedException.CSException(ex),time);
		}
	}
    static IceDll.ProxyDispatcher __proxyDispatcherCB = new IceDll.ProxyDispatcher (_proxyDispatcher);
	[AOT.MonoPInvokeCallback(typeof(IceDll.ProxyDispatcher))]
	public static int _proxyDispatcher(string operation, System.IntPtr stream, System.IntPtr handle){
		GCHandle gch = GCHandle.FromIntPtr(handle);
		ServantCallback obj = (ServantCallback)gch.Target;
		
		Debuger.Log(operation);
		// Exceptions from a servant are logged and 1 is returned in their place, so they never
		// unwind into native code.
		try {
			return obj.dispatcher (operation, new BasicStream (stream));
		} catch (System.Exception ex) {
			Debuger.LogError (operation + " " + ex);
			return 1;
		}
	}

	public void setProperty(string key,string value){
		IceDll.Session_setProperty (_p, key, value);
	}

	public void loadProperty(string path){
		IceDll.Session_loadProperty (_p, path);
	}

	public void init(){
		// Handlers should be assigned before init, because events may arrive from this point on.
		GCHandle gch = GCHandle.Alloc(this);
		IceDll.Session_setCallbacks (_p, __onConnectedCB, __onConnectFailedCB, __onDisconnectedCB, __onRefreshFailedCB,GCHandle.ToIntPtr(gch));
		IceDll.Session_init (_p);
	}

	public void destroy(){
		disconnect (true);
	}

	public void connect(string account, string passwd){
		IceDll.Session_connect (_p, account,passwd);
	}

	public void disconnect(bool force){
		if (force) {
			// Callbacks are cleared before the disconnect call, so no events from it reach this
			// helper; destroy relies on this.
			IceDll.Session_setCallbacks (_p, null, null, null, null, IntPtr.Zero);
		}
		IceDll.Session_disconnect (_p, force);
	}

	public IntPtr addServant(ServantCallback cb,string name){
		servants.Add(cb);

		GCHandle gch = GCHandle.Alloc(cb);
		IntPtr p = IceDll.Session_addServant (_p, __proxyDispatcherCB, name, GCHandle.ToIntPtr(gch));
		return p;
	}

	public IntPtr addServantFacet(ServantCallback cb,IntPtr basePrx,string facet){
		servants.Add(cb);

		GCHandle gch = GCHandle.Alloc(cb);
		IntPtr p = IceDll.Session_addServantFacet (_p, __proxyDispatcherCB,basePrx,facet,GCHandle.ToIntPtr(gch));
		return p;
	}
}
