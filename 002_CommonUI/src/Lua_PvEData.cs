/*
 * Exposes the PvEData class to Lua scripts through SLua. Each static method is a native callback
 * that reads its arguments from the stack of Lua state l, forwards them to a PvEData instance and
 * pushes any result back. Instance calls carry the object in stack slot 1, read by checkSelf, so
 * their own arguments start at slot 2. Each callback returns how many values it left on the stack,
 * and any exception is caught and raised as a Lua error. reg must run on a Lua state to build the
 * PvEData type table before scripts can construct or use the type.
 */
using System;
using LuaInterface;
using SLua;
using System.Collections.Generic;
using com.GardeVan.Protocol;
using Object = UnityEngine.Object;
/// <summary>
/// The class keeps no fields of its own; all its behaviour lives in the static callbacks and in
/// reg, which wires them into Lua.
/// </summary>
public class Lua_PvEData : LuaObject {

	/// <summary>
	/// Empty instance constructor; Lua-side construction goes through the static constructor
	/// callback below, not through this one.
	/// </summary>
	public Lua_PvEData() {
	}

	/// <summary>
	/// The attribute marks the method as a native callback, which ahead-of-time Mono platforms need
	/// when a static method is handed to native Lua as a function pointer.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	public static int constructor(IntPtr l) {
		try{
			PvEData o;
			o=new PvEData();
			pushValue(l,o);
			return 1;
		}
		catch(Exception e) {
			// Exceptions cannot pass into native Lua, so every callback turns them into a Lua
			// error whose message is the exception's ToString, which includes the type, message
			// and stack trace.
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	public static int GenerateTestData(IntPtr l) {
		try {
			// checkSelf reads stack slot 1, the object a script used with colon syntax; a value
			// that is not a PvEData makes the cast throw, and the catch below reports it as a Lua
			// error.
			PvEData self=(PvEData)checkSelf(l);
			self.GenerateTestData();
			// Nothing was pushed, so the call yields no values in Lua.
			return 0;
		}
		catch(Exception e) {
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	public static int LoadConfig(IntPtr l) {
		try {
			PvEData self=(PvEData)checkSelf(l);
			// Same shape as GenerateTestData: self only, no arguments, no results.
			self.LoadConfig();
			return 0;
		}
		catch(Exception e) {
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	public static int GetMaxDiffType(IntPtr l) {
		try {
			PvEData self=(PvEData)checkSelf(l);
			Constants.PvEDifficultyType ret=self.GetMaxDiffType();
			// The enum result crosses to Lua as its integer value, so scripts compare it against
			// numbers rather than names.
			pushEnum(l,(int)ret);
			return 1;
		}
		catch(Exception e) {
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	public static int GetTotalStar(IntPtr l) {
		try {
			// Counts every value on the stack, self included, to choose between the two C#
			// overloads of GetTotalStar.
			int argc = LuaDLL.lua_gettop(l);
			// One slot means only self was passed, so the parameterless overload runs.
			if(argc==1){
				PvEData self=(PvEData)checkSelf(l);
				int ret=self.GetTotalStar();
				pushValue(l,ret);
				return 1;
			}
			else if(argc==3){
				PvEData self=(PvEData)checkSelf(l);
				Constants.PvEDifficultyType a1;
				checkEnum(l,2,out a1);
				System.Int32 a2;
				checkType(l,3,out a2);
				int ret=self.GetTotalStar(a1,a2);
				pushValue(l,ret);
				return 1;
			}
			// Any other count, such as 2 when the integer is left out, matches neither overload
			// and raises this error instead of calling either one.
			LuaDLL.luaL_error(l, "No matched override function to call");
			return 0;
		}
		catch(Exception e) {
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	public static int IsChapterComplete(IntPtr l) {
		try {
			PvEData self=(PvEData)checkSelf(l);
			Constants.PvEDifficultyType a1;
			// checkEnum reads the number at slot 2 into the difficulty enum; arguments follow the
			// C# parameter order, starting right after self.
			checkEnum(l,2,out a1);
			PvEChapterConfig a2;
			// Slot 3 is read as the chapter config object passed from Lua.
			checkType(l,3,out a2);
			// The C# bool result is pushed as a Lua boolean.
			bool ret=self.IsChapterComplete(a1,a2);
			pushValue(l,ret);
			return 1;
		}
		catch(Exception e) {
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	public static int GetStar(IntPtr l) {
		try {
			PvEData self=(PvEData)checkSelf(l);
			Constants.PvEDifficultyType a1;
			checkEnum(l,2,out a1);
			System.Int32 a2;
			checkType(l,3,out a2);
			// Difficulty at slot 2 and integer at slot 3, with one integer result pushed back.
			int ret=self.GetStar(a1,a2);
			pushValue(l,ret);
			return 1;
		}
		catch(Exception e) {
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	public static int IsStageOpen(IntPtr l) {
		try {
			PvEData self=(PvEData)checkSelf(l);
			Constants.PvEDifficultyType a1;
			checkEnum(l,2,out a1);
			System.Int32 a2;
			checkType(l,3,out a2);
			// Same argument layout as GetStar, but the result is a boolean.
			bool ret=self.IsStageOpen(a1,a2);
			pushValue(l,ret);
			return 1;
		}
		catch(Exception e) {
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	public static int UpdateStar(IntPtr l) {
		try {
			// Three arguments after self, in slots 2 to 4, matching the order of the C#
			// parameters.
			PvEData self=(PvEData)checkSelf(l);
			CopyDetail a1;
			checkType(l,2,out a1);
			PvEStageConfig a2;
			checkType(l,3,out a2);
			System.Int32 a3;
			checkType(l,4,out a3);
			// No value is pushed back; any effect is on the PvEData object itself.
			self.UpdateStar(a1,a2,a3);
			return 0;
		}
		catch(Exception e) {
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	public static int GetLastFullStarStage(IntPtr l) {
		try {
			PvEData self=(PvEData)checkSelf(l);
			// Takes no arguments and pushes the stage config that PvEData returns.
			PvEStageConfig ret=self.GetLastFullStarStage();
			pushValue(l,ret);
			return 1;
		}
		catch(Exception e) {
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	public static int IsChapterLevelMatch(IntPtr l) {
		try {
			PvEData self=(PvEData)checkSelf(l);
			PvEChapterConfig a1;
			checkType(l,2,out a1);
			// Chapter config at slot 2 is the only argument; one boolean comes back.
			bool ret=self.IsChapterLevelMatch(a1);
			pushValue(l,ret);
			return 1;
		}
		catch(Exception e) {
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	public static int IsChapterThroughMatch(IntPtr l) {
		try {
			PvEData self=(PvEData)checkSelf(l);
			PvEChapterConfig a1;
			checkType(l,2,out a1);
			// Same layout as IsChapterLevelMatch: one chapter config in, one boolean out.
			bool ret=self.IsChapterThroughMatch(a1);
			pushValue(l,ret);
			return 1;
		}
		catch(Exception e) {
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	public static int GetResetMedNum(IntPtr l) {
		try {
			PvEData self=(PvEData)checkSelf(l);
			Constants.PvEDifficultyType a1;
			checkEnum(l,2,out a1);
			PvEChapterConfig a2;
			checkType(l,3,out a2);
			// This and the next three callbacks share one layout: a difficulty at slot 2, a
			// chapter config at slot 3 and one integer result.
			int ret=self.GetResetMedNum(a1,a2);
			pushValue(l,ret);
			return 1;
		}
		catch(Exception e) {
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	public static int GetResetRmbyNum(IntPtr l) {
		try {
			PvEData self=(PvEData)checkSelf(l);
			Constants.PvEDifficultyType a1;
			checkEnum(l,2,out a1);
			PvEChapterConfig a2;
			checkType(l,3,out a2);
			int ret=self.GetResetRmbyNum(a1,a2);
			pushValue(l,ret);
			return 1;
		}
		catch(Exception e) {
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	public static int GetClearStageNum(IntPtr l) {
		try {
			PvEData self=(PvEData)checkSelf(l);
			Constants.PvEDifficultyType a1;
			checkEnum(l,2,out a1);
			PvEChapterConfig a2;
			checkType(l,3,out a2);
			int ret=self.GetClearStageNum(a1,a2);
			pushValue(l,ret);
			return 1;
		}
		catch(Exception e) {
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	public static int GetResetStageNum(IntPtr l) {
		try {
			PvEData self=(PvEData)checkSelf(l);
			Constants.PvEDifficultyType a1;
			checkEnum(l,2,out a1);
			PvEChapterConfig a2;
			checkType(l,3,out a2);
			int ret=self.GetResetStageNum(a1,a2);
			pushValue(l,ret);
			return 1;
		}
		catch(Exception e) {
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	public static int GetMyFirstStarCount(IntPtr l) {
		try {
			PvEData self=(PvEData)checkSelf(l);
			// No arguments beyond self; one integer result.
			int ret=self.GetMyFirstStarCount();
			pushValue(l,ret);
			return 1;
		}
		catch(Exception e) {
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	public static int UpdateChapterResetTimes(IntPtr l) {
		try {
			PvEData self=(PvEData)checkSelf(l);
			Constants.PvEDifficultyType a1;
			checkEnum(l,2,out a1);
			Dictionary<System.Int32,System.Int32> a2;
			// The reset counts arrive as a Dictionary<int,int>, converted by checkType from the
			// Lua value at slot 3 before PvEData sees it.
			checkType(l,3,out a2);
			// No result is pushed; the counts are handed to PvEData.
			self.UpdateChapterResetTimes(a1,a2);
			return 0;
		}
		catch(Exception e) {
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	public static int GetStageView(IntPtr l) {
		try {
			PvEData self=(PvEData)checkSelf(l);
			Constants.PvEDifficultyType a1;
			checkEnum(l,2,out a1);
			System.Int32 a2;
			checkType(l,3,out a2);
			// Difficulty and integer in, the CopyDetail that PvEData returns pushed back.
			CopyDetail ret=self.GetStageView(a1,a2);
			pushValue(l,ret);
			return 1;
		}
		catch(Exception e) {
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	public static int ClearChpaterChallengeTimes(IntPtr l) {
		try {
			PvEData self=(PvEData)checkSelf(l);
			PvEChapterConfig a1;
			checkType(l,2,out a1);
			// The name Lua sees is the method name exactly as spelled here, so scripts must call
			// ClearChpaterChallengeTimes.
			self.ClearChpaterChallengeTimes(a1);
			return 0;
		}
		catch(Exception e) {
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	public static int GetCurrStage(IntPtr l) {
		try {
			PvEData self=(PvEData)checkSelf(l);
			Constants.PvEDifficultyType a1;
			checkEnum(l,2,out a1);
			// Only the difficulty at slot 2 is read; one stage config is pushed.
			PvEStageConfig ret=self.GetCurrStage(a1);
			pushValue(l,ret);
			return 1;
		}
		catch(Exception e) {
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	public static int ParseCurrStage(IntPtr l) {
		try {
			PvEData self=(PvEData)checkSelf(l);
			Constants.PvEDifficultyType a1;
			checkEnum(l,2,out a1);
			// Same argument and result layout as GetCurrStage.
			PvEStageConfig ret=self.ParseCurrStage(a1);
			pushValue(l,ret);
			return 1;
		}
		catch(Exception e) {
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	public static int GoToStage(IntPtr l) {
		try {
			PvEData self=(PvEData)checkSelf(l);
			System.Int32 a1;
			checkType(l,2,out a1);
			// One integer at slot 2; the boolean that GoToStage returns is pushed back.
			bool ret=self.GoToStage(a1);
			pushValue(l,ret);
			return 1;
		}
		catch(Exception e) {
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	public static int IsOverCurrStage(IntPtr l) {
		try {
			PvEData self=(PvEData)checkSelf(l);
			// Takes only self and pushes one boolean.
			bool ret=self.IsOverCurrStage();
			pushValue(l,ret);
			return 1;
		}
		catch(Exception e) {
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	public static int IsShowStageStory(IntPtr l) {
		try {
			PvEData self=(PvEData)checkSelf(l);
			PvEStageConfig a1;
			checkType(l,2,out a1);
			System.Int32 a2;
			checkType(l,3,out a2);
			// Stage config at slot 2 and an integer at slot 3; the three IsShowStage...Story
			// callbacks taking a config use this same layout.
			bool ret=self.IsShowStageStory(a1,a2);
			pushValue(l,ret);
			return 1;
		}
		catch(Exception e) {
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	public static int IsShowStageBeginStory(IntPtr l) {
		try {
			PvEData self=(PvEData)checkSelf(l);
			System.Int32 a1;
			checkType(l,2,out a1);
			// Unlike the other story checks, this one takes only an integer at slot 2.
			bool ret=self.IsShowStageBeginStory(a1);
			pushValue(l,ret);
			return 1;
		}
		catch(Exception e) {
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	public static int SetStageStoryPref(IntPtr l) {
		try {
			PvEData self=(PvEData)checkSelf(l);
			System.Int32 a1;
			checkType(l,2,out a1);
			System.Int32 a2;
			checkType(l,3,out a2);
			// Two integers in, nothing pushed back.
			self.SetStageStoryPref(a1,a2);
			return 0;
		}
		catch(Exception e) {
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	public static int IsShowStageSceneStory(IntPtr l) {
		try {
			PvEData self=(PvEData)checkSelf(l);
			PvEStageConfig a1;
			checkType(l,2,out a1);
			System.Int32 a2;
			checkType(l,3,out a2);
			bool ret=self.IsShowStageSceneStory(a1,a2);
			pushValue(l,ret);
			return 1;
		}
		catch(Exception e) {
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	public static int IsShowStageOverStory(IntPtr l) {
		try {
			PvEData self=(PvEData)checkSelf(l);
			PvEStageConfig a1;
			checkType(l,2,out a1);
			System.Int32 a2;
			checkType(l,3,out a2);
			bool ret=self.IsShowStageOverStory(a1,a2);
			pushValue(l,ret);
			return 1;
		}
		catch(Exception e) {
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	public static int IsBeginCurrStage(IntPtr l) {
		try {
			PvEData self=(PvEData)checkSelf(l);
			PvEStageConfig a1;
			checkType(l,2,out a1);
			// Stage config at slot 2 only, one boolean out; IsCurrStage below has the same layout.
			bool ret=self.IsBeginCurrStage(a1);
			pushValue(l,ret);
			return 1;
		}
		catch(Exception e) {
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	public static int IsCurrStage(IntPtr l) {
		try {
			PvEData self=(PvEData)checkSelf(l);
			PvEStageConfig a1;
			checkType(l,2,out a1);
			bool ret=self.IsCurrStage(a1);
			pushValue(l,ret);
			return 1;
		}
		catch(Exception e) {
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	public static int IsChapterFirstOpen(IntPtr l) {
		try {
			PvEData self=(PvEData)checkSelf(l);
			PvEChapterConfig a1;
			checkType(l,2,out a1);
			// Chapter config at slot 2, one boolean out; IsChapterOver follows the same layout.
			bool ret=self.IsChapterFirstOpen(a1);
			pushValue(l,ret);
			return 1;
		}
		catch(Exception e) {
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	public static int IsChapterOver(IntPtr l) {
		try {
			PvEData self=(PvEData)checkSelf(l);
			PvEChapterConfig a1;
			checkType(l,2,out a1);
			bool ret=self.IsChapterOver(a1);
			pushValue(l,ret);
			return 1;
		}
		catch(Exception e) {
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	public static int SetChapterFirstOpenFlag(IntPtr l) {
		try {
			PvEData self=(PvEData)checkSelf(l);
			System.Int32 a1;
			checkType(l,2,out a1);
			// One integer at slot 2, no results; SetChapterFirstOverFlag below has the same
			// layout.
			self.SetChapterFirstOpenFlag(a1);
			return 0;
		}
		catch(Exception e) {
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	public static int SetChapterFirstOverFlag(IntPtr l) {
		try {
			PvEData self=(PvEData)checkSelf(l);
			System.Int32 a1;
			checkType(l,2,out a1);
			self.SetChapterFirstOverFlag(a1);
			return 0;
		}
		catch(Exception e) {
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	public static int isForceGuide(IntPtr l) {
		try {
			PvEData self=(PvEData)checkSelf(l);
			System.Int32 a1;
			checkType(l,2,out a1);
			System.Int32 a2;
			checkType(l,3,out a2);
			// Two integers at slots 2 and 3; one boolean pushed back.
			bool ret=self.isForceGuide(a1,a2);
			pushValue(l,ret);
			return 1;
		}
		catch(Exception e) {
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	public static int Dispose(IntPtr l) {
		try {
			PvEData self=(PvEData)checkSelf(l);
			// Calls PvEData.Dispose; this callback does not drop the Lua reference, so a script
			// holding it still reaches the same C# object afterwards.
			self.Dispose();
			return 0;
		}
		catch(Exception e) {
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	public static int get_chapterInfo(IntPtr l) {
		try {
			PvEData self=(PvEData)checkSelf(l);
			// Property getters take only self and push the member's current value as their one
			// result.
			pushValue(l,self.chapterInfo);
			return 1;
		}
		catch(Exception e) {
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	public static int set_chapterInfo(IntPtr l) {
		try {
			PvEData self=(PvEData)checkSelf(l);
			BigCopyView v;
			// Setters read the new value from slot 2, because slot 1 is the object being assigned
			// to, and push nothing.
			checkType(l,2,out v);
			self.chapterInfo=v;
			return 0;
		}
		catch(Exception e) {
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	public static int get_IsGotoFullStar(IntPtr l) {
		try {
			PvEData self=(PvEData)checkSelf(l);
			// Boolean member pushed as a Lua boolean.
			pushValue(l,self.IsGotoFullStar);
			return 1;
		}
		catch(Exception e) {
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	public static int set_IsGotoFullStar(IntPtr l) {
		try {
			PvEData self=(PvEData)checkSelf(l);
			System.Boolean v;
			// The assigned value must convert to a C# bool.
			checkType(l,2,out v);
			self.IsGotoFullStar=v;
			return 0;
		}
		catch(Exception e) {
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	public static int get_IsShowWarmupWin(IntPtr l) {
		try {
			PvEData self=(PvEData)checkSelf(l);
			pushValue(l,self.IsShowWarmupWin);
			return 1;
		}
		catch(Exception e) {
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	public static int set_IsShowWarmupWin(IntPtr l) {
		try {
			PvEData self=(PvEData)checkSelf(l);
			System.Boolean v;
			checkType(l,2,out v);
			self.IsShowWarmupWin=v;
			return 0;
		}
		catch(Exception e) {
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	public static int get_lastWarmupData(IntPtr l) {
		try {
			PvEData self=(PvEData)checkSelf(l);
			// Pushes the current WarmupView held by the object.
			pushValue(l,self.lastWarmupData);
			return 1;
		}
		catch(Exception e) {
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	public static int set_lastWarmupData(IntPtr l) {
		try {
			PvEData self=(PvEData)checkSelf(l);
			WarmupView v;
			// The assigned value must convert to a WarmupView before it replaces the member.
			checkType(l,2,out v);
			self.lastWarmupData=v;
			return 0;
		}
		catch(Exception e) {
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	public static int get_stars(IntPtr l) {
		try {
			PvEData self=(PvEData)checkSelf(l);
			// Getter only: reg passes null as the setter for stars, so no callback here assigns it
			// from Lua.
			pushValue(l,self.stars);
			return 1;
		}
		catch(Exception e) {
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	public static int get_currStages(IntPtr l) {
		try {
			PvEData self=(PvEData)checkSelf(l);
			// Also read-only from Lua, registered with a null setter like stars.
			pushValue(l,self.currStages);
			return 1;
		}
		catch(Exception e) {
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	public static int get_resetable(IntPtr l) {
		try {
			PvEData self=(PvEData)checkSelf(l);
			pushValue(l,self.resetable);
			return 1;
		}
		catch(Exception e) {
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	public static int set_resetable(IntPtr l) {
		try {
			PvEData self=(PvEData)checkSelf(l);
			System.Boolean v;
			checkType(l,2,out v);
			// Overwrites the flag directly on the PvEData object.
			self.resetable=v;
			return 0;
		}
		catch(Exception e) {
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	public static int get_IsShowGuild(IntPtr l) {
		try {
			PvEData self=(PvEData)checkSelf(l);
			pushValue(l,self.IsShowGuild);
			return 1;
		}
		catch(Exception e) {
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	public static int set_IsShowGuild(IntPtr l) {
		try {
			PvEData self=(PvEData)checkSelf(l);
			System.Boolean v;
			checkType(l,2,out v);
			self.IsShowGuild=v;
			return 0;
		}
		catch(Exception e) {
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	public static int get_IsShowLast(IntPtr l) {
		try {
			PvEData self=(PvEData)checkSelf(l);
			pushValue(l,self.IsShowLast);
			return 1;
		}
		catch(Exception e) {
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	public static int set_IsShowLast(IntPtr l) {
		try {
			PvEData self=(PvEData)checkSelf(l);
			System.Boolean v;
			checkType(l,2,out v);
			self.IsShowLast=v;
			return 0;
		}
		catch(Exception e) {
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	public static int get_IsStageOver(IntPtr l) {
		try {
			PvEData self=(PvEData)checkSelf(l);
			pushValue(l,self.IsStageOver);
			return 1;
		}
		catch(Exception e) {
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	public static int set_IsStageOver(IntPtr l) {
		try {
			PvEData self=(PvEData)checkSelf(l);
			System.Boolean v;
			checkType(l,2,out v);
			// Stores the boolean on the object; no other member is touched.
			self.IsStageOver=v;
			return 0;
		}
		catch(Exception e) {
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	public static int get_LastCurrStageID(IntPtr l) {
		try {
			PvEData self=(PvEData)checkSelf(l);
			pushValue(l,self.LastCurrStageID);
			return 1;
		}
		catch(Exception e) {
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	public static int set_LastCurrStageID(IntPtr l) {
		try {
			PvEData self=(PvEData)checkSelf(l);
			System.Int32 v;
			checkType(l,2,out v);
			// Integer stage identifier read from slot 2.
			self.LastCurrStageID=v;
			return 0;
		}
		catch(Exception e) {
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	public static int get_LastDiffType(IntPtr l) {
		try {
			PvEData self=(PvEData)checkSelf(l);
			// LastDiffType travels as an integer through pushEnum and checkEnum, while
			// LastDiffTypeInt below is a separate int member with its own getter and setter.
			pushEnum(l,(int)self.LastDiffType);
			return 1;
		}
		catch(Exception e) {
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	public static int set_LastDiffType(IntPtr l) {
		try {
			PvEData self=(PvEData)checkSelf(l);
			Constants.PvEDifficultyType v;
			// The number at slot 2 is read into the difficulty enum before assignment.
			checkEnum(l,2,out v);
			self.LastDiffType=v;
			return 0;
		}
		catch(Exception e) {
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	public static int get_LastDiffTypeInt(IntPtr l) {
		try {
			PvEData self=(PvEData)checkSelf(l);
			pushValue(l,self.LastDiffTypeInt);
			return 1;
		}
		catch(Exception e) {
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	public static int set_LastDiffTypeInt(IntPtr l) {
		try {
			PvEData self=(PvEData)checkSelf(l);
			System.Int32 v;
			checkType(l,2,out v);
			// Assigns the plain integer member; this callback does not update LastDiffType.
			self.LastDiffTypeInt=v;
			return 0;
		}
		catch(Exception e) {
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	public static int get_LastStageID(IntPtr l) {
		try {
			PvEData self=(PvEData)checkSelf(l);
			pushValue(l,self.LastStageID);
			return 1;
		}
		catch(Exception e) {
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	public static int set_LastStageID(IntPtr l) {
		try {
			PvEData self=(PvEData)checkSelf(l);
			System.Int32 v;
			checkType(l,2,out v);
			self.LastStageID=v;
			return 0;
		}
		catch(Exception e) {
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	public static int get_LastChapterID(IntPtr l) {
		try {
			PvEData self=(PvEData)checkSelf(l);
			pushValue(l,self.LastChapterID);
			return 1;
		}
		catch(Exception e) {
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	public static int set_LastChapterID(IntPtr l) {
		try {
			PvEData self=(PvEData)checkSelf(l);
			System.Int32 v;
			checkType(l,2,out v);
			// Integer chapter identifier read from slot 2 and stored directly.
			self.LastChapterID=v;
			return 0;
		}
		catch(Exception e) {
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	public static int get_LastStage(IntPtr l) {
		try {
			PvEData self=(PvEData)checkSelf(l);
			pushValue(l,self.LastStage);
			return 1;
		}
		catch(Exception e) {
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	public static int set_LastStage(IntPtr l) {
		try {
			PvEData self=(PvEData)checkSelf(l);
			PvEStageData v;
			// The new value must convert to a PvEStageData, a different type from the
			// PvEStageConfig used by the method callbacks.
			checkType(l,2,out v);
			self.LastStage=v;
			return 0;
		}
		catch(Exception e) {
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}

	/// <summary>
	/// Builds the Lua type named PvEData. getTypeTable opens the table, each addMember adds one
	/// entry, and createTypeMetatable finishes it, so the calls must keep this order with
	/// createTypeMetatable last.
	/// </summary>
	static public void reg(IntPtr l) {
		getTypeTable(l,"PvEData");
		// Methods are registered under the names of the passed delegates, which become the names
		// scripts call.
		addMember(l, GenerateTestData);
		addMember(l, LoadConfig);
		addMember(l, GetMaxDiffType);
		addMember(l, GetTotalStar);
		addMember(l, IsChapterComplete);
		addMember(l, GetStar);
		addMember(l, IsStageOpen);
		addMember(l, UpdateStar);
		addMember(l, GetLastFullStarStage);
		addMember(l, IsChapterLevelMatch);
		addMember(l, IsChapterThroughMatch);
		addMember(l, GetResetMedNum);
		addMember(l, GetResetRmbyNum);
		addMember(l, GetClearStageNum);
		addMember(l, GetResetStageNum);
		addMember(l, GetMyFirstStarCount);
		addMember(l, UpdateChapterResetTimes);
		addMember(l, GetStageView);
		addMember(l, ClearChpaterChallengeTimes);
		addMember(l, GetCurrStage);
		addMember(l, ParseCurrStage);
		addMember(l, GoToStage);
		addMember(l, IsOverCurrStage);
		addMember(l, IsShowStageStory);
		addMember(l, IsShowStageBeginStory);
		addMember(l, SetStageStoryPref);
		addMember(l, IsShowStageSceneStory);
		addMember(l, IsShowStageOverStory);
		addMember(l, IsBeginCurrStage);
		addMember(l, IsCurrStage);
		addMember(l, IsChapterFirstOpen);
		addMember(l, IsChapterOver);
		addMember(l, SetChapterFirstOpenFlag);
		addMember(l, SetChapterFirstOverFlag);
		addMember(l, isForceGuide);
		addMember(l, Dispose);
		// Properties pass a Lua name, a getter, a setter and a flag; true registers each as an
		// instance member, read and written through an object rather than the type.
		addMember(l,"chapterInfo",get_chapterInfo,set_chapterInfo,true);
		addMember(l,"IsGotoFullStar",get_IsGotoFullStar,set_IsGotoFullStar,true);
		addMember(l,"IsShowWarmupWin",get_IsShowWarmupWin,set_IsShowWarmupWin,true);
		addMember(l,"lastWarmupData",get_lastWarmupData,set_lastWarmupData,true);
		// A null setter exposes stars for reading only.
		addMember(l,"stars",get_stars,null,true);
		addMember(l,"currStages",get_currStages,null,true);
		addMember(l,"resetable",get_resetable,set_resetable,true);
		addMember(l,"IsShowGuild",get_IsShowGuild,set_IsShowGuild,true);
		addMember(l,"IsShowLast",get_IsShowLast,set_IsShowLast,true);
		addMember(l,"IsStageOver",get_IsStageOver,set_IsStageOver,true);
		addMember(l,"LastCurrStageID",get_LastCurrStageID,set_LastCurrStageID,true);
		addMember(l,"LastDiffType",get_LastDiffType,set_LastDiffType,true);
		addMember(l,"LastDiffTypeInt",get_LastDiffTypeInt,set_LastDiffTypeInt,true);
		addMember(l,"LastStageID",get_LastStageID,set_LastStageID,true);
		addMember(l,"LastChapterID",get_LastChapterID,set_LastChapterID,true);
		addMember(l,"LastStage",get_LastStage,set_LastStage,true);
		// Finishes the type and attaches constructor as the function that runs when a script calls
		// PvEData, with typeof(PvEData) linking the table to the C# type.
		createTypeMetatable(l,constructor, typeof(PvEData));
	}
}
