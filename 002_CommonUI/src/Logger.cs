/*
 * Sends log text to Unity's console, handing calls from other threads to the main thread first.
 */
using UnityEngine;
using AOT;

public static class Logger {

	[AOT.MonoPInvokeCallback(typeof (IceDll.IceLogger))]
	public static void IceLog(string msg, int level){
			Debug.Log (msg);
	}

	public static void Log(string msg){
		if (AsyncDispatcher.InMainThread()) {
			Debug.Log (msg);
		} else {
			AsyncDispatcher.Dispatcher (()=>Debug.Log(msg));
		}
	}
}
