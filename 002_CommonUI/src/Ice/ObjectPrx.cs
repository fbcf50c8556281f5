/*
 * Wraps a native proxy handle and starts asynchronous invocations on it. beginInvoke pins the task
 * in a GCHandle and passes its pointer to the native side with three static callbacks. When native
 * code calls back, the handle is turned back into the task and the matching task method runs. The
 * response and exception callbacks free the handle, and the sent callback leaves it allocated so
 * that a later callback can still resolve it.
 */
using System;
using System.Runtime.InteropServices;
using SLua;
using System.Runtime.CompilerServices;

namespace Ice
{
    public class ObjectPrx
	{
		public IntPtr _p;
		public ObjectPrx(IntPtr p)
		{
			this._p = p;
		}
		/// <summary>
		/// Delegates are held in static fields so the garbage collector keeps them alive while
		/// native code holds their function pointers.
		/// </summary>
		static IceDll.InvokeResponseCallback __responseCB = new IceDll.InvokeResponseCallback(_onResponse);
		static IceDll.InvokeExceptionCallback __exceptionCB = new IceDll.InvokeExceptionCallback(_onException);
		static IceDll.InvokeSendCallback __sentCB = new IceDll.InvokeSendCallback(_onSend);

		[AOT.MonoPInvokeCallback(typeof(IceDll.InvokeResponseCallback))]
		public static void _onResponse(bool ok, IntPtr stream, IntPtr handle)
		{
			GCHandle gch = GCHandle.FromIntPtr(handle);
			AsyncTask task = (AsyncTask)gch.Target;
			task.onResponse(ok, stream);
			gch.Free();
		}

		[AOT.MonoPInvokeCallback(typeof(IceDll.InvokeExceptionCallback))]
		public static void _onException(IntPtr exp, IntPtr handle)
		{
			GCHandle gch = GCHandle.FromIntPtr(handle);
			AsyncTask task = (AsyncTask)gch.Target;
			task.onException(exp);
			gch.Free();
		}

		[AOT.MonoPInvokeCallback(typeof(IceDll.InvokeSendCallback))]
		public static void _onSend(bool sync, IntPtr handle)
		{
			// The handle is not freed here, unlike in the response and exception callbacks.
			GCHandle gch = GCHandle.FromIntPtr(handle);
			AsyncTask task = (AsyncTask)gch.Target;
			task.onSend(sync);
		}


		public IntPtr beginInvoke(string operation, OutputStream stream, AsyncTask task)
		{
			GCHandle gch = GCHandle.Alloc(task);
			return IceDll.Proxy_beginInvoke(_p, operation, stream._p, __responseCB, __exceptionCB, __sentCB, GCHandle.ToIntPtr(gch));
		}

		public ObjectPrx ice_facet(string facetname)
		{
			return new ObjectPrx(IceDll.Proxy_iceFacet(_p, facetname));
		}
	}
}
