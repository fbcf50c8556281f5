/*
 * Exposes Formation3DManager to Lua through SLua bindings. Each static function is a Lua C
 * callback: it takes the instance from stack slot 1 and any argument from slot 2, calls the
 * matching member, pushes the result and returns how many values it pushed. Any exception becomes
 * a Lua error carrying the exception text, so a failing C# call surfaces in the calling script
 * rather than escaping into native code. reg builds the Lua type table once, wiring every callback
 * in as a method or as a property accessor, and links the type to MonoBehaviour.
 */
using System;
using UnityEngine;
using LuaInterface;
using SLua;
using CommonUI.Gemo;
using Object = UnityEngine.Object;
/// <summary>
/// Only holds static callbacks and reg, so it is never instantiated. LuaObject supplies the stack
/// helpers used throughout, such as checkSelf, checkType, checkEnum, pushValue and pushEnum.
/// </summary>
public class Lua_Formation3DManager : LuaObject
{
	/// <summary>
	/// The attribute marks the static method as callable from native code through the LuaCSFunction
	/// delegate type, which ahead-of-time compiled platforms need for reverse P/Invoke. Every
	/// callback below carries it for the same reason.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int ShowFormation(IntPtr l)
	{
		try
		{
			// Slot 1 holds the receiver of a colon call such as obj:ShowFormation(). If that value
			// is not a Formation3DManager, checkSelf or the cast throws, and the catch turns the
			// failure into a Lua error.
			Formation3DManager self=(Formation3DManager)checkSelf(l);
			self.ShowFormation();
			// The return value is the count of results left on the Lua stack, so 0 means the Lua
			// call yields nothing.
			return 0;
		}
		catch(Exception e)
		{
			// Passes the full exception text, including the stack trace from ToString, to Lua as
			// the error message. The return 0 after it only gives every code path a value.
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int DisposeFormation(IntPtr l)
	{
		try
		{
			Formation3DManager self=(Formation3DManager)checkSelf(l);
			self.DisposeFormation();
			return 0;
		}
		catch(Exception e)
		{
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int RefreshFormation(IntPtr l)
	{
		try
		{
			Formation3DManager self=(Formation3DManager)checkSelf(l);
			// RefreshFormation returns a bool, so exactly one value is pushed and the callback
			// returns 1.
			System.Boolean ret=self.RefreshFormation();
			LuaObject.pushValue(l,ret);
			return 1;
		}
		catch(Exception e)
		{
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int HideFormation(IntPtr l)
	{
		try
		{
			Formation3DManager self=(Formation3DManager)checkSelf(l);
			self.HideFormation();
			return 0;
		}
		catch(Exception e)
		{
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int ArrageHero(IntPtr l)
	{
		try
		{
			Formation3DManager self=(Formation3DManager)checkSelf(l);
			HeroData a1;
			// The hero argument is read from slot 2, directly after self. A value of another type
			// makes checkType throw, which reaches Lua as an error.
			checkType<HeroData>(l,2,out a1);
			System.Boolean ret=self.ArrageHero(a1);
			LuaObject.pushValue(l,ret);
			return 1;
		}
		catch(Exception e)
		{
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int UpdateCurrCoverPos(IntPtr l)
	{
		try
		{
			Formation3DManager self=(Formation3DManager)checkSelf(l);
			self.UpdateCurrCoverPos();
			return 0;
		}
		catch(Exception e)
		{
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int GetHeroMFUIPos(IntPtr l)
	{
		try
		{
			// Counts the values on the stack, self included, so that matchType can inspect slot 2
			// when choosing an overload.
			int argc = LuaDLL.lua_gettop(l);
			// Overloads are tried in order: int first, then HeroData. For example,
			// obj:GetHeroMFUIPos(3) takes this branch, while a HeroData object falls through to
			// the next test.
			if(matchType(l,argc,2,typeof(int)))
			{
				Formation3DManager self=(Formation3DManager)checkSelf(l);
				System.Int32 a1;
				checkType(l,2,out a1);
				Point2D ret=self.GetHeroMFUIPos(a1);
				pushValue(l,ret);
				return 1;
			}
			else if(matchType(l,argc,2,typeof(HeroData)))
			{
				Formation3DManager self=(Formation3DManager)checkSelf(l);
				HeroData a1;
				checkType<HeroData>(l,2,out a1);
				Point2D ret=self.GetHeroMFUIPos(a1);
				pushValue(l,ret);
				return 1;
			}
			// Reached when slot 2 is neither an int nor a HeroData. The call then fails with this
			// message instead of calling either overload.
			LuaDLL.luaL_error(l, "No matched override function to call");
			return 0;
		}
		catch(Exception e)
		{
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int GetOneHeroInTeam(IntPtr l)
	{
		try
		{
			Formation3DManager self=(Formation3DManager)checkSelf(l);
			// Takes no argument beyond self and pushes the returned Point2D as the single result.
			Point2D ret=self.GetOneHeroInTeam();
			pushValue(l,ret);
			return 1;
		}
		catch(Exception e)
		{
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int GetHeroUnityScreenPos(IntPtr l)
	{
		try
		{
			Formation3DManager self=(Formation3DManager)checkSelf(l);
			HeroData a1;
			checkType<HeroData>(l,2,out a1);
			Point2D ret=self.GetHeroUnityScreenPos(a1);
			pushValue(l,ret);
			return 1;
		}
		catch(Exception e)
		{
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int GetValidMFUIPos(IntPtr l)
	{
		try
		{
			Formation3DManager self=(Formation3DManager)checkSelf(l);
			Constants.HeroPositionType a1;
			// checkEnum converts the value in slot 2 to a HeroPositionType, so Lua scripts pass
			// the position as the enum's numeric value.
			checkEnum<Constants.HeroPositionType>(l,2,out a1);
			Point2D ret=self.GetValidMFUIPos(a1);
			pushValue(l,ret);
			return 1;
		}
		catch(Exception e)
		{
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int GetMFUIPos(IntPtr l)
	{
		try
		{
			Formation3DManager self=(Formation3DManager)checkSelf(l);
			Constants.HeroPositionType a1;
			checkEnum<Constants.HeroPositionType>(l,2,out a1);
			Point2D ret=self.GetMFUIPos(a1);
			pushValue(l,ret);
			return 1;
		}
		catch(Exception e)
		{
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int GetValidPos(IntPtr l)
	{
		try
		{
			Formation3DManager self=(Formation3DManager)checkSelf(l);
			System.Boolean a1;
			// The bool from slot 2 is the only input GetValidPos receives from Lua.
			checkType(l,2,out a1);
			Constants.HeroPositionType ret=self.GetValidPos(a1);
			// The enum result is pushed as its integer value, so Lua compares it against numbers
			// and not enum names. ScenePos2HeroPos returns its result the same way.
			pushEnum(l,(int)ret);
			return 1;
		}
		catch(Exception e)
		{
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int IsHeroExists(IntPtr l)
	{
		try
		{
			Formation3DManager self=(Formation3DManager)checkSelf(l);
			System.Int32 a1;
			checkType(l,2,out a1);
			System.Boolean ret=self.IsHeroExists(a1);
			LuaObject.pushValue(l,ret);
			return 1;
		}
		catch(Exception e)
		{
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int DisposeUnusedHeros(IntPtr l)
	{
		try
		{
			Formation3DManager self=(Formation3DManager)checkSelf(l);
			self.DisposeUnusedHeros();
			return 0;
		}
		catch(Exception e)
		{
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int Mouse2FormationPos(IntPtr l)
	{
		try
		{
			Formation3DManager self=(Formation3DManager)checkSelf(l);
			// Mouse2FormationPos takes no argument from Lua. Its int result is pushed as one
			// number.
			System.Int32 ret=self.Mouse2FormationPos();
			LuaObject.pushValue(l,ret);
			return 1;
		}
		catch(Exception e)
		{
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int OnFormationPosMouseDown(IntPtr l)
	{
		try
		{
			Formation3DManager self=(Formation3DManager)checkSelf(l);
			System.Int32 a1;
			checkType(l,2,out a1);
			// The int from slot 2 is forwarded unchanged. The drag and up handlers below follow
			// the same pattern, so the meaning of the number is defined entirely by
			// Formation3DManager.
			self.OnFormationPosMouseDown(a1);
			return 0;
		}
		catch(Exception e)
		{
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int OnFormationPosMouseDrag(IntPtr l)
	{
		try
		{
			Formation3DManager self=(Formation3DManager)checkSelf(l);
			System.Int32 a1;
			checkType(l,2,out a1);
			self.OnFormationPosMouseDrag(a1);
			return 0;
		}
		catch(Exception e)
		{
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int OnFormationPosMouseUp(IntPtr l)
	{
		try
		{
			Formation3DManager self=(Formation3DManager)checkSelf(l);
			System.Int32 a1;
			checkType(l,2,out a1);
			self.OnFormationPosMouseUp(a1);
			return 0;
		}
		catch(Exception e)
		{
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int ScenePos2HeroPos(IntPtr l)
	{
		try
		{
			Formation3DManager self=(Formation3DManager)checkSelf(l);
			System.Int32 a1;
			checkType(l,2,out a1);
			Constants.HeroPositionType ret=self.ScenePos2HeroPos(a1);
			pushEnum(l,(int)ret);
			return 1;
		}
		catch(Exception e)
		{
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int HeroPos2ScenePos(IntPtr l)
	{
		try
		{
			Formation3DManager self=(Formation3DManager)checkSelf(l);
			Constants.HeroPositionType a1;
			checkEnum<Constants.HeroPositionType>(l,2,out a1);
			// The inverse direction of ScenePos2HeroPos: it reads an enum and pushes the int
			// result as a plain number.
			System.Int32 ret=self.HeroPos2ScenePos(a1);
			LuaObject.pushValue(l,ret);
			return 1;
		}
		catch(Exception e)
		{
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int IsPosOpened(IntPtr l)
	{
		try
		{
			Formation3DManager self=(Formation3DManager)checkSelf(l);
			Constants.HeroPositionType a1;
			checkEnum<Constants.HeroPositionType>(l,2,out a1);
			System.Boolean ret=self.IsPosOpened(a1);
			LuaObject.pushValue(l,ret);
			return 1;
		}
		catch(Exception e)
		{
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int get_IsNeedDispose(IntPtr l)
	{
		try
		{
			// IsNeedDispose is static, so no instance is read from the stack. Lua reads it from
			// the type table itself.
			LuaObject.pushValue(l,Formation3DManager.IsNeedDispose);
			return 1;
		}
		catch(Exception e)
		{
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int set_IsNeedDispose(IntPtr l)
	{
		try
		{
			bool v;
			checkType(l,2,out v);
			// Writes the static flag. Every Formation3DManager instance sees the new value.
			Formation3DManager.IsNeedDispose=v;
			return 0;
		}
		catch(Exception e)
		{
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int set_OnFormationArraged(IntPtr l)
	{
		try
		{
			Formation3DManager self=(Formation3DManager)checkSelf(l);
			Formation3DManager.FormationArragedHandler v;
			// checkDelegate converts the Lua value in slot 2 to a handler and reports an operation
			// code. Code 0 replaces the whole delegate, 1 adds the handler and 2 removes it. Any
			// other code leaves the delegate untouched. The other three event setters follow the
			// same scheme.
			int op=LuaDelegation.checkDelegate(l,2,out v);
			if(op==0) self.OnFormationArraged=v;
			else if(op==1) self.OnFormationArraged+=v;
			else if(op==2) self.OnFormationArraged-=v;
			return 0;
		}
		catch(Exception e)
		{
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int set_OnFormationClicked(IntPtr l)
	{
		try
		{
			Formation3DManager self=(Formation3DManager)checkSelf(l);
			Formation3DManager.FormationClickHandler v;
			int op=LuaDelegation.checkDelegate(l,2,out v);
			if(op==0) self.OnFormationClicked=v;
			else if(op==1) self.OnFormationClicked+=v;
			else if(op==2) self.OnFormationClicked-=v;
			return 0;
		}
		catch(Exception e)
		{
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int set_OnFormationRemoved(IntPtr l)
	{
		try
		{
			Formation3DManager self=(Formation3DManager)checkSelf(l);
			Formation3DManager.FormationRemovedHandler v;
			int op=LuaDelegation.checkDelegate(l,2,out v);
			if(op==0) self.OnFormationRemoved=v;
			else if(op==1) self.OnFormationRemoved+=v;
			else if(op==2) self.OnFormationRemoved-=v;
			return 0;
		}
		catch(Exception e)
		{
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int set_OnFormationChanged(IntPtr l)
	{
		try
		{
			Formation3DManager self=(Formation3DManager)checkSelf(l);
			Formation3DManager.FormationChangeHandler v;
			int op=LuaDelegation.checkDelegate(l,2,out v);
			if(op==0) self.OnFormationChanged=v;
			else if(op==1) self.OnFormationChanged+=v;
			else if(op==2) self.OnFormationChanged-=v;
			return 0;
		}
		catch(Exception e)
		{
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int get_Instance(IntPtr l)
	{
		try
		{
			// Static getter, so it needs no self. It pushes whatever Formation3DManager.Instance
			// holds at the moment of the call.
			LuaObject.pushValue(l,Formation3DManager.Instance);
			return 1;
		}
		catch(Exception e)
		{
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int get_NeedRefresh(IntPtr l)
	{
		try
		{
			Formation3DManager self=(Formation3DManager)checkSelf(l);
			// NeedRefresh and the other instance properties below are read from the object passed
			// in slot 1, so they need an instance and cannot be read from the type table.
			LuaObject.pushValue(l,self.NeedRefresh);
			return 1;
		}
		catch(Exception e)
		{
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int set_NeedRefresh(IntPtr l)
	{
		try
		{
			Formation3DManager self=(Formation3DManager)checkSelf(l);
			System.Boolean v;
			checkType(l,2,out v);
			self.NeedRefresh=v;
			return 0;
		}
		catch(Exception e)
		{
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int get_IsInited(IntPtr l)
	{
		try
		{
			Formation3DManager self=(Formation3DManager)checkSelf(l);
			LuaObject.pushValue(l,self.IsInited);
			return 1;
		}
		catch(Exception e)
		{
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int get_IsChangge(IntPtr l)
	{
		try
		{
			Formation3DManager self=(Formation3DManager)checkSelf(l);
			// IsChangge is read and written under that exact name from Lua.
			LuaObject.pushValue(l,self.IsChangge);
			return 1;
		}
		catch(Exception e)
		{
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int set_IsChangge(IntPtr l)
	{
		try
		{
			Formation3DManager self=(Formation3DManager)checkSelf(l);
			System.Boolean v;
			checkType(l,2,out v);
			self.IsChangge=v;
			return 0;
		}
		catch(Exception e)
		{
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int get_FormationHeroCount(IntPtr l)
	{
		try
		{
			Formation3DManager self=(Formation3DManager)checkSelf(l);
			// FormationHeroCount is registered without a setter, so Lua can only read it.
			LuaObject.pushValue(l,self.FormationHeroCount);
			return 1;
		}
		catch(Exception e)
		{
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int get_Heros(IntPtr l)
	{
		try
		{
			Formation3DManager self=(Formation3DManager)checkSelf(l);
			// Pushes the Heros value as a single result. Lua gets no setter for it.
			LuaObject.pushValue(l,self.Heros);
			return 1;
		}
		catch(Exception e)
		{
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int get_Clickable(IntPtr l)
	{
		try
		{
			Formation3DManager self=(Formation3DManager)checkSelf(l);
			LuaObject.pushValue(l,self.Clickable);
			return 1;
		}
		catch(Exception e)
		{
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int set_Clickable(IntPtr l)
	{
		try
		{
			Formation3DManager self=(Formation3DManager)checkSelf(l);
			System.Boolean v;
			checkType(l,2,out v);
			self.Clickable=v;
			return 0;
		}
		catch(Exception e)
		{
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int get_MFMoving(IntPtr l)
	{
		try
		{
			Formation3DManager self=(Formation3DManager)checkSelf(l);
			LuaObject.pushValue(l,self.MFMoving);
			return 1;
		}
		catch(Exception e)
		{
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int set_MFMoving(IntPtr l)
	{
		try
		{
			Formation3DManager self=(Formation3DManager)checkSelf(l);
			System.Boolean v;
			checkType(l,2,out v);
			self.MFMoving=v;
			return 0;
		}
		catch(Exception e)
		{
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	/// <summary>
	/// Must run once per Lua state before scripts use Formation3DManager. Each name passed here
	/// becomes the key Lua scripts use.
	/// </summary>
	static public void reg(IntPtr l)
	{
		// Opens the type table that the following addMember calls fill. That is why every
		// registration sits between this call and createTypeMetatable.
		getTypeTable(l,"Formation3DManager");
		addMember(l,ShowFormation);
		addMember(l,DisposeFormation);
		addMember(l,RefreshFormation);
		addMember(l,HideFormation);
		addMember(l,ArrageHero);
		addMember(l,UpdateCurrCoverPos);
		addMember(l,GetHeroMFUIPos);
		addMember(l,GetOneHeroInTeam);
		addMember(l,GetHeroUnityScreenPos);
		addMember(l,GetValidMFUIPos);
		addMember(l,GetMFUIPos);
		addMember(l,GetValidPos);
		addMember(l,IsHeroExists);
		addMember(l,DisposeUnusedHeros);
		addMember(l,Mouse2FormationPos);
		addMember(l,OnFormationPosMouseDown);
		addMember(l,OnFormationPosMouseDrag);
		addMember(l,OnFormationPosMouseUp);
		addMember(l,ScenePos2HeroPos);
		addMember(l,HeroPos2ScenePos);
		addMember(l,IsPosOpened);
		// For properties the arguments are name, getter, setter and a flag. The flag is false for
		// IsNeedDispose and Instance, whose accessors use static members, and true for the
		// accessors that read self from slot 1.
		addMember(l,"IsNeedDispose",get_IsNeedDispose,set_IsNeedDispose,false);
		// Each event gets a null getter, so Lua can assign, add or remove handlers but cannot read
		// the current delegate.
		addMember(l,"OnFormationArraged",null,set_OnFormationArraged,true);
		addMember(l,"OnFormationClicked",null,set_OnFormationClicked,true);
		addMember(l,"OnFormationRemoved",null,set_OnFormationRemoved,true);
		addMember(l,"OnFormationChanged",null,set_OnFormationChanged,true);
		// With a null setter, Instance is read-only from Lua.
		addMember(l,"Instance",get_Instance,null,false);
		addMember(l,"NeedRefresh",get_NeedRefresh,set_NeedRefresh,true);
		addMember(l,"IsInited",get_IsInited,null,true);
		addMember(l,"IsChangge",get_IsChangge,set_IsChangge,true);
		addMember(l,"FormationHeroCount",get_FormationHeroCount,null,true);
		addMember(l,"Heros",get_Heros,null,true);
		addMember(l,"Clickable",get_Clickable,set_Clickable,true);
		addMember(l,"MFMoving",get_MFMoving,set_MFMoving,true);
		// Closes registration by building the metatable for Formation3DManager with MonoBehaviour
		// as its parent type, so members not registered here are looked up through MonoBehaviour's
		// binding.
		createTypeMetatable(l,null, typeof(Formation3DManager),typeof(MonoBehaviour));
	}
}
