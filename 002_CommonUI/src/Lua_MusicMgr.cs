/*
 * Gives Lua scripts access to MusicMgr, reachable through the static Instance property or
 * GetInstance_s, though a constructor is also registered. The instance wrappers fetch self from
 * slot 1, read arguments from slot 2 onward and forward them. Only PlayMusicLua and PlayMusic push
 * a result, a boolean. Callbacks arrive in two shapes: PlayMusicLua keeps raw LuaFunction
 * references, while PlayMusic converts the Lua functions into C# Action delegates.
 * PlayUIEffectMusic picks between two overloads by argument count.
 */
using System;
using LuaInterface;
using SLua;
public class Lua_MusicMgr : LuaObject {

	/// <summary>
	/// Creates a new MusicMgr with its parameterless constructor rather than returning Instance.
	/// </summary>
	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static public int constructor(IntPtr l) {
		try {
			MusicMgr self=new MusicMgr();
			pushValue(l,self);
			return 1;
		}
		catch(Exception e) {
			LuaDLL.luaL_error(l, e.ToString());
		}
		return 0;
	}
	
	/// <summary>
	/// SetBgMusicOnOff and SetEffectMusicOnOff each take a single boolean at slot 2.
	/// </summary>
	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static public int SetBgMusicOnOff(IntPtr l) {
		try {
			MusicMgr self=(MusicMgr)checkSelf(l);
			System.Boolean v;
			checkType(l,2,out v);
			self.SetBgMusicOnOff(v);
			return 0;
		}
		catch(Exception e) {
			LuaDLL.luaL_error(l, e.ToString());
		}
		return 0;
	}
	
	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static public int SetEffectMusicOnOff(IntPtr l) {
		try {
			MusicMgr self=(MusicMgr)checkSelf(l);
			System.Boolean v;
			checkType(l,2,out v);
			self.SetEffectMusicOnOff(v);
			return 0;
		}
		catch(Exception e) {
			LuaDLL.luaL_error(l, e.ToString());
		}
		return 0;
	}
	
	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static public int PauseBg(IntPtr l) {
		try {
			MusicMgr self=(MusicMgr)checkSelf(l);
			System.Boolean a1;
			checkType(l,2,out a1);
			self.PauseBg(a1);
			return 0;
		}
		catch(Exception e) {
			LuaDLL.luaL_error(l, e.ToString());
		}
		return 0;
	}
	
	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static public int SetBgMusicVolumn(IntPtr l) {
		try {
			MusicMgr self=(MusicMgr)checkSelf(l);
			System.Single a1;
			checkType(l,2,out a1);
			self.SetBgMusicVolumn(a1);
			return 0;
		}
		catch(Exception e) {
			LuaDLL.luaL_error(l, e.ToString());
		}
		return 0;
	}
	
	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static public int PlayBackgroundMusic(IntPtr l) {
		try {
			MusicMgr self=(MusicMgr)checkSelf(l);
			System.String a1;
			checkType(l,2,out a1);
			self.PlayBackgroundMusic(a1);
			return 0;
		}
		catch(Exception e) {
			LuaDLL.luaL_error(l, e.ToString());
		}
		return 0;
	}
	
	/// <summary>
	/// The name string sits at slot 2, and slot 3 must hold a value that checkEnum accepts as
	/// ObjectPoolType.
	/// </summary>
	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static public int PlayEffectMusic(IntPtr l) {
		try {
			MusicMgr self=(MusicMgr)checkSelf(l);
			System.String a1;
			checkType(l,2,out a1);
			ObjectPoolType a2;
			checkEnum(l,3,out a2);
			self.PlayEffectMusic(a1,a2);
			return 0;
		}
		catch(Exception e) {
			LuaDLL.luaL_error(l, e.ToString());
		}
		return 0;
	}
	
	/// <summary>
	/// Expects a UnityEngine.AudioSource at slot 2, so Lua must already hold a reference to the
	/// source it wants paused.
	/// </summary>
	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static public int PauseMusic(IntPtr l) {
		try {
			MusicMgr self=(MusicMgr)checkSelf(l);
			UnityEngine.AudioSource a1;
			checkType(l,2,out a1);
			self.PauseMusic(a1);
			return 0;
		}
		catch(Exception e) {
			LuaDLL.luaL_error(l, e.ToString());
		}
		return 0;
	}
	
	/// <summary>
	/// Slots 2 and 3 hold two strings and slots 4 and 5 two Lua functions, kept as LuaFunction
	/// references. The boolean result of PlayMusicLua is pushed and 1 returned.
	/// </summary>
	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static public int PlayMusicLua(IntPtr l) {
		try {
			MusicMgr self=(MusicMgr)checkSelf(l);
			System.String a1;
			checkType(l,2,out a1);
			System.String a2;
			checkType(l,3,out a2);
			LuaFunction a3;
			checkType(l,4,out a3);
			LuaFunction a4;
			checkType(l,5,out a4);
			System.Boolean v;
			v=self.PlayMusicLua(a1,a2,a3,a4);
			pushValue(l,v);
			return 1;
		}
		catch(Exception e) {
			LuaDLL.luaL_error(l, e.ToString());
		}
		return 0;
	}
	
	/// <summary>
	/// Same four-argument layout as PlayMusicLua, but LuaDelegation.checkDelegate wraps the
	/// function at slot 4 as an Action taking a float and an AudioSource. The function at slot 5
	/// becomes a parameterless Action.
	/// </summary>
	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static public int PlayMusic(IntPtr l) {
		try {
			MusicMgr self=(MusicMgr)checkSelf(l);
			System.String a1;
			checkType(l,2,out a1);
			System.String a2;
			checkType(l,3,out a2);
			System.Action<System.Single,UnityEngine.AudioSource> a3;
			LuaDelegation.checkDelegate(l,4,out a3);
			System.Action a4;
			LuaDelegation.checkDelegate(l,5,out a4);
			System.Boolean v;
			v=self.PlayMusic(a1,a2,a3,a4);
			pushValue(l,v);
			return 1;
		}
		catch(Exception e) {
			LuaDLL.luaL_error(l, e.ToString());
		}
		return 0;
	}
	
	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static public int PlayUIEffectMusic(IntPtr l) {
		try {
			// lua_gettop counts self too. So mgr:PlayUIEffectMusic("click") gives argc 2 and picks
			// the one-argument overload, while adding a pool type at slot 3 gives argc 3 and the
			// two-argument one.
			int argc = LuaDLL.lua_gettop(l);
			if(argc==3){
				MusicMgr self=(MusicMgr)checkSelf(l);
				System.String a1;
				checkType(l,2,out a1);
				ObjectPoolType a2;
				checkEnum(l,3,out a2);
				self.PlayUIEffectMusic(a1,a2);
				return 0;
			}
			else if(argc==2){
				MusicMgr self=(MusicMgr)checkSelf(l);
				System.String a1;
				checkType(l,2,out a1);
				self.PlayUIEffectMusic(a1);
				return 0;
			}
			// Any other count, such as a call with only self (argc 1) or with extra arguments,
			// raises this error instead of calling either overload.
			LuaDLL.luaL_error(l, "No matched override function to call");
			return 0;
		}
		catch(Exception e) {
			LuaDLL.luaL_error(l, e.ToString());
		}
		return 0;
	}
	
	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static public int PlayFightEffectMusic(IntPtr l) {
		try {
			MusicMgr self=(MusicMgr)checkSelf(l);
			System.String a1;
			checkType(l,2,out a1);
			self.PlayFightEffectMusic(a1);
			return 0;
		}
		catch(Exception e) {
			LuaDLL.luaL_error(l, e.ToString());
		}
		return 0;
	}
	
	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static public int PlayHeroVoiceMusic(IntPtr l) {
		try {
			MusicMgr self=(MusicMgr)checkSelf(l);
			System.String a1;
			checkType(l,2,out a1);
			self.PlayHeroVoiceMusic(a1);
			return 0;
		}
		catch(Exception e) {
			LuaDLL.luaL_error(l, e.ToString());
		}
		return 0;
	}
	
	/// <summary>
	/// Static, so nothing is read from the stack; it pushes whatever GetInstance returns and
	/// reports one result.
	/// </summary>
	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static public int GetInstance_s(IntPtr l) {
		try {
			MusicMgr o;
			o=MusicMgr.GetInstance();
			pushValue(l,o);
			return 1;
		}
		catch(Exception e) {
			LuaDLL.luaL_error(l, e.ToString());
		}
		return 0;
	}
	
	/// <summary>
	/// Registered in reg with false and no setter, so Lua sees Instance as a static, read-only
	/// member.
	/// </summary>
	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static public int get_Instance(IntPtr l) {
		try {
			pushValue(l,MusicMgr.Instance);
			return 1;
		}
		catch(Exception e) {
			LuaDLL.luaL_error(l, e.ToString());
		}
		return 0;
	}
	
	/// <summary>
	/// IsPlayBg and IsPlayEffect have getters only, so Lua can read them but cannot assign them.
	/// </summary>
	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static public int get_IsPlayBg(IntPtr l) {
		try {
			MusicMgr self=(MusicMgr)checkSelf(l);
			pushValue(l,self.IsPlayBg);
			return 1;
		}
		catch(Exception e) {
			LuaDLL.luaL_error(l, e.ToString());
		}
		return 0;
	}
	
	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static public int get_IsPlayEffect(IntPtr l) {
		try {
			MusicMgr self=(MusicMgr)checkSelf(l);
			pushValue(l,self.IsPlayEffect);
			return 1;
		}
		catch(Exception e) {
			LuaDLL.luaL_error(l, e.ToString());
		}
		return 0;
	}
	static public void reg(IntPtr l) {
		getTypeTable(l,"MusicMgr");
		addMember(l,SetBgMusicOnOff);
		addMember(l,SetEffectMusicOnOff);
		addMember(l,PauseBg);
		addMember(l,SetBgMusicVolumn);
		addMember(l,PlayBackgroundMusic);
		addMember(l,PlayEffectMusic);
		addMember(l,PauseMusic);
		addMember(l,PlayMusicLua);
		addMember(l,PlayMusic);
		addMember(l,PlayUIEffectMusic);
		addMember(l,PlayFightEffectMusic);
		addMember(l,PlayHeroVoiceMusic);
		addMember(l,GetInstance_s);
		addMember(l,"Instance",get_Instance,null,false);
		addMember(l,"IsPlayBg",get_IsPlayBg,null,true);
		addMember(l,"IsPlayEffect",get_IsPlayEffect,null,true);
		// Only the constructor and the type are passed, so unlike the other bindings MusicMgr gets
		// no parent type in Lua.
		createTypeMetatable(l,constructor, typeof(MusicMgr));
	}
}
