/*
 * Exposes the Formation class to Lua scripts through SLua. Each static callback receives the Lua
 * state pointer, takes the receiver with checkSelf and any arguments from stack slot 2 onward,
 * calls the matching Formation member, and pushes the result back. The int each callback returns
 * is the number of values left for the Lua caller: 1 for getters, constants and value-returning
 * methods, and 0 for setters and void methods. Every callback wraps its work in try/catch and
 * turns a C# exception into a Lua error carrying the exception text. reg builds the Formation type
 * table, registers each callback, and finishes the metatable with the constructor.
 */
using System;
using SLua;
using LuaInterface;
using System.Collections.Generic;
/// <summary>
/// Keeps no state of its own: every member is static and works only on the Lua stack passed in as
/// l, using stack helpers inherited from LuaObject.
/// </summary>
public class Lua_Formation : LuaObject {
    
    /// <summary>
    /// Backs Formation() in Lua. It reads no arguments, builds a new Formation with its
    /// parameterless constructor and pushes it as the one result. reg wires it in through
    /// createTypeMetatable at the end, not through addMember.
    /// </summary>
    [MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int constructor(IntPtr l) {
		try {
			Formation o;
			o=new Formation();
			pushValue(l,o);
			return 1;
		}
		catch(Exception e) {
			// luaL_error raises a Lua error with the full exception text, so the failure surfaces
			// in the calling script. The return 0 only gives this path a value for the compiler.
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
    
    [MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int GetBreakLevel(IntPtr l) {
		try {
			// checkSelf reads the receiver from slot 1, so the call must pass the object first, as
			// colon syntax does. For f:GetBreakLevel(3), slot 1 holds f and slot 2 holds 3.
			Formation self=(Formation)checkSelf(l);
			System.Int32 a1;
			checkType(l,2,out a1);
			var ret=self.GetBreakLevel(a1);
			// Returning 1 tells Lua that one value was pushed, so local lv = f:GetBreakLevel(3)
			// receives ret.
			pushValue(l,ret);
			return 1;
		}
		catch(Exception e) {
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
    
    [MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int IsFullHeros(IntPtr l) {
		// Query with no arguments: only the receiver in slot 1 is read, and the answer is pushed
		// as the single result. The callbacks that follow use the same shape and differ only in
		// the Formation member they call.
		try {
			Formation self=(Formation)checkSelf(l);
			var ret=self.IsFullHeros();
			pushValue(l,ret);
			return 1;
		}
		catch(Exception e) {
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
    
    [MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int IsPosValid(IntPtr l) {
		try {
			Formation self=(Formation)checkSelf(l);
			var ret=self.IsPosValid();
			pushValue(l,ret);
			return 1;
		}
		catch(Exception e) {
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
    
    [MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int IsNoneHeros(IntPtr l) {
		try {
			Formation self=(Formation)checkSelf(l);
			var ret=self.IsNoneHeros();
			pushValue(l,ret);
			return 1;
		}
		catch(Exception e) {
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
    
    [MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int GetHeroPosNum(IntPtr l) {
		try {
			Formation self=(Formation)checkSelf(l);
			var ret=self.GetHeroPosNum();
			pushValue(l,ret);
			return 1;
		}
		catch(Exception e) {
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
    
    [MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int IsSoloFormation(IntPtr l) {
		try {
			Formation self=(Formation)checkSelf(l);
			var ret=self.IsSoloFormation();
			pushValue(l,ret);
			return 1;
		}
		catch(Exception e) {
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
    
    [MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int IsSoloHero(IntPtr l) {
		try {
			Formation self=(Formation)checkSelf(l);
			var ret=self.IsSoloHero();
			pushValue(l,ret);
			return 1;
		}
		catch(Exception e) {
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
    
    [MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int GetLastFightHero(IntPtr l) {
		try {
			Formation self=(Formation)checkSelf(l);
			var ret=self.GetLastFightHero();
			pushValue(l,ret);
			return 1;
		}
		catch(Exception e) {
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
    
    [MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int GetRandomHeroPos(IntPtr l) {
		try {
			Formation self=(Formation)checkSelf(l);
			var ret=self.GetRandomHeroPos();
			pushValue(l,ret);
			return 1;
		}
		catch(Exception e) {
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
    
    [MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int GetHelpHeros(IntPtr l) {
		try {
			Formation self=(Formation)checkSelf(l);
			var ret=self.GetHelpHeros();
			pushValue(l,ret);
			return 1;
		}
		catch(Exception e) {
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
    
    [MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int UpdateMasterSkill(IntPtr l) {
		// Void method: the MasterSkillConfig read from slot 2 is passed on, nothing is pushed, and
		// return 0 makes the Lua call yield no values.
		try {
			Formation self=(Formation)checkSelf(l);
			MasterSkillConfig a1;
			checkType(l,2,out a1);
			self.UpdateMasterSkill(a1);
			return 0;
		}
		catch(Exception e) {
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
    
    [MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int IsPosChange(IntPtr l) {
		try {
			Formation self=(Formation)checkSelf(l);
			// The argument is read from slot 2 as the protocol FormationView type and compared by
			// Formation; the bool or other result is pushed back as the single return value.
			com.GardeVan.Protocol.FormationView a1;
			checkType(l,2,out a1);
			var ret=self.IsPosChange(a1);
			pushValue(l,ret);
			return 1;
		}
		catch(Exception e) {
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
    
    [MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int GetMasterSkillByPos(IntPtr l) {
		try {
			Formation self=(Formation)checkSelf(l);
			// The MASTER_SKILL_POS_1 to MASTER_SKILL_POS_4 members registered in reg push 0 to 3.
			// A script can pass Formation.MASTER_SKILL_POS_2 here, and a1 then receives 1.
			System.Int32 a1;
			checkType(l,2,out a1);
			var ret=self.GetMasterSkillByPos(a1);
			pushValue(l,ret);
			return 1;
		}
		catch(Exception e) {
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
    
    [MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int GetFormationPosList(IntPtr l) {
		try {
			Formation self=(Formation)checkSelf(l);
			var ret=self.GetFormationPosList();
			pushValue(l,ret);
			return 1;
		}
		catch(Exception e) {
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
    
    [MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int GetFormationHeroList(IntPtr l) {
		try {
			Formation self=(Formation)checkSelf(l);
			var ret=self.GetFormationHeroList();
			pushValue(l,ret);
			return 1;
		}
		catch(Exception e) {
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
    
    [MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int GetFormationPosByHeroID(IntPtr l) {
		try {
			Formation self=(Formation)checkSelf(l);
			System.String a1;
			// The hero ID arrives as a Lua string in slot 2 and is read into a System.String.
			checkType(l,2,out a1);
			var ret=self.GetFormationPosByHeroID(a1);
			pushValue(l,ret);
			return 1;
		}
		catch(Exception e) {
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
    
    [MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int GetFormationPos(IntPtr l) {
		try {
			Formation self=(Formation)checkSelf(l);
			Constants.HeroPositionType a1;
			// checkEnum reads slot 2 into HeroPositionType rather than a plain Int32, so the
			// Formation method receives the enum type its signature expects.
			checkEnum(l,2,out a1);
			var ret=self.GetFormationPos(a1);
			pushValue(l,ret);
			return 1;
		}
		catch(Exception e) {
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
    
    [MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int RemoveFormationPos(IntPtr l) {
		try {
			Formation self=(Formation)checkSelf(l);
			Constants.HeroPositionType a1;
			checkEnum(l,2,out a1);
			// Changes the formation and pushes nothing, so the callback returns 0.
			self.RemoveFormationPos(a1);
			return 0;
		}
		catch(Exception e) {
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
    
    [MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int RecordHeroInfo(IntPtr l) {
		try {
			Formation self=(Formation)checkSelf(l);
			// Takes no arguments beyond the receiver and returns no values. Any effect shows only
			// through the Formation members read afterwards.
			self.RecordHeroInfo();
			return 0;
		}
		catch(Exception e) {
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}

    [MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int get_ARMY_TYPE_1(IntPtr l) {
		try {
			// Pushes the literal 0 rather than reading a Formation field and never calls
			// checkSelf, so no instance is needed. reg registers it with a null setter and false.
			// Because the value is written here as a literal, it does not follow any change made
			// to numbering on the C# side.
			pushValue(l,0);
			return 1;
		}
		catch(Exception e) {
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
    
    [MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int get_ARMY_TYPE_2(IntPtr l) {
		try {
			// Same pattern as ARMY_TYPE_1 with literal 1; the three army-type getters push 0, 1
			// and 2 in order.
			pushValue(l,1);
			return 1;
		}
		catch(Exception e) {
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
    
    [MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int get_ARMY_TYPE_3(IntPtr l) {
		try {
			pushValue(l,2);
			return 1;
		}
		catch(Exception e) {
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
    
    [MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int get_MASTER_SKILL_POS_1(IntPtr l) {
		try {
			// The four master-skill positions map one below their suffix: POS_1 pushes 0 and POS_4
			// pushes 3.
			pushValue(l,0);
			return 1;
		}
		catch(Exception e) {
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
    
    [MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int get_MASTER_SKILL_POS_2(IntPtr l) {
		try {
			pushValue(l,1);
			return 1;
		}
		catch(Exception e) {
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
    
    [MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int get_MASTER_SKILL_POS_3(IntPtr l) {
		try {
			pushValue(l,2);
			return 1;
		}
		catch(Exception e) {
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
    
    [MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int get_MASTER_SKILL_POS_4(IntPtr l) {
		try {
			pushValue(l,3);
			return 1;
		}
		catch(Exception e) {
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
    
    [MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int get_formationBreak(IntPtr l) {
		try {
			Formation self=(Formation)checkSelf(l);
			// Instance getter: reads the field from the receiver in slot 1 and pushes it as the
			// single result.
			pushValue(l,self.formationBreak);
			return 1;
		}
		catch(Exception e) {
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
    
    [MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int set_formationBreak(IntPtr l) {
		try {
			// For f.formationBreak = cfg, slot 1 holds f and slot 2 holds cfg. The value is
			// assigned directly with no checks, and return 0 because an assignment yields nothing.
			Formation self=(Formation)checkSelf(l);
			FormationBreakConfig v;
			checkType(l,2,out v);
			self.formationBreak=v;
			return 0;
		}
		catch(Exception e) {
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
    
    [MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int get_BreakLevels(IntPtr l) {
		try {
			Formation self=(Formation)checkSelf(l);
			pushValue(l,self.BreakLevels);
			return 1;
		}
		catch(Exception e) {
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
    
    [MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int set_BreakLevels(IntPtr l) {
		try {
			Formation self=(Formation)checkSelf(l);
			Dictionary<System.Int32,System.Int32> v;
			// checkType turns the Lua value in slot 2 into a Dictionary<Int32,Int32>. Assigning it
			// replaces the whole BreakLevels map; it does not merge into the old one.
			checkType(l,2,out v);
			self.BreakLevels=v;
			return 0;
		}
		catch(Exception e) {
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
    
    [MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int get_currBreakType(IntPtr l) {
		try {
			Formation self=(Formation)checkSelf(l);
			pushValue(l,self.currBreakType);
			return 1;
		}
		catch(Exception e) {
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
    
    [MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int set_currBreakType(IntPtr l) {
		try {
			Formation self=(Formation)checkSelf(l);
			System.Int32 v;
			checkType(l,2,out v);
			// Plain Int32 store; the shown code neither validates nor clamps the value.
			self.currBreakType=v;
			return 0;
		}
		catch(Exception e) {
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
    
    [MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int get_CompositeCombat(IntPtr l) {
		try {
			Formation self=(Formation)checkSelf(l);
			pushValue(l,self.CompositeCombat);
			return 1;
		}
		catch(Exception e) {
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
    
    [MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int set_CompositeCombat(IntPtr l) {
		try {
			Formation self=(Formation)checkSelf(l);
			System.Int32 v;
			checkType(l,2,out v);
			self.CompositeCombat=v;
			return 0;
		}
		catch(Exception e) {
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
    
    [MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int get_id(IntPtr l) {
		try {
			Formation self=(Formation)checkSelf(l);
			pushValue(l,self.id);
			return 1;
		}
		catch(Exception e) {
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
    
    [MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int set_id(IntPtr l) {
		try {
			Formation self=(Formation)checkSelf(l);
			System.String v;
			checkType(l,2,out v);
			// Replaces the formation's id string with whatever string Lua passes.
			self.id=v;
			return 0;
		}
		catch(Exception e) {
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
    
    [MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int get_index(IntPtr l) {
		try {
			Formation self=(Formation)checkSelf(l);
			pushValue(l,self.index);
			return 1;
		}
		catch(Exception e) {
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
    
    [MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int set_index(IntPtr l) {
		try {
			Formation self=(Formation)checkSelf(l);
			System.Int32 v;
			checkType(l,2,out v);
			// Stores the Int32 from slot 2 with no range check.
			self.index=v;
			return 0;
		}
		catch(Exception e) {
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
    
    [MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int get_PosInfo(IntPtr l) {
		try {
			Formation self=(Formation)checkSelf(l);
			// Read-only from Lua: reg passes null as the setter for PosInfo, so this binding
			// defines no way to assign it.
			pushValue(l,self.PosInfo);
			return 1;
		}
		catch(Exception e) {
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
    
    [MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int get_ValidPosNum(IntPtr l) {
		try {
			Formation self=(Formation)checkSelf(l);
			// ValidPosNum, and TotalHeroNum below, also have no setter in reg and can only be read
			// from scripts.
			pushValue(l,self.ValidPosNum);
			return 1;
		}
		catch(Exception e) {
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
    
    [MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int get_TotalHeroNum(IntPtr l) {
		try {
			Formation self=(Formation)checkSelf(l);
			pushValue(l,self.TotalHeroNum);
			return 1;
		}
		catch(Exception e) {
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
    
    [MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int get_CurrMaxHeroNum(IntPtr l) {
		try {
			Formation self=(Formation)checkSelf(l);
			pushValue(l,self.CurrMaxHeroNum);
			return 1;
		}
		catch(Exception e) {
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
    
    [MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int set_CurrMaxHeroNum(IntPtr l) {
		try {
			Formation self=(Formation)checkSelf(l);
			System.Int32 v;
			checkType(l,2,out v);
			// Unlike TotalHeroNum, CurrMaxHeroNum is writable from Lua. The Int32 is stored
			// without any comparison to other counts.
			self.CurrMaxHeroNum=v;
			return 0;
		}
		catch(Exception e) {
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
    
    [MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int get_MasterSkillConfigs(IntPtr l) {
		try {
			Formation self=(Formation)checkSelf(l);
			pushValue(l,self.MasterSkillConfigs);
			return 1;
		}
		catch(Exception e) {
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
    
    [MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int set_MasterSkillConfigs(IntPtr l) {
		try {
			Formation self=(Formation)checkSelf(l);
			Dictionary<System.Int32,MasterSkillConfig> v;
			checkType(l,2,out v);
			// Replaces the whole MasterSkillConfigs map. UpdateMasterSkill, registered above,
			// takes a single MasterSkillConfig instead.
			self.MasterSkillConfigs=v;
			return 0;
		}
		catch(Exception e) {
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
    
    [MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int get_MasterSkillList(IntPtr l) {
		try {
			Formation self=(Formation)checkSelf(l);
			// MasterSkillList, FormateMasterSkillIDs and MasterSkillTemplateIDList get only
			// getters in reg and are read-only from scripts.
			pushValue(l,self.MasterSkillList);
			return 1;
		}
		catch(Exception e) {
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
    
    [MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int get_FormateMasterSkillIDs(IntPtr l) {
		try {
			Formation self=(Formation)checkSelf(l);
			pushValue(l,self.FormateMasterSkillIDs);
			return 1;
		}
		catch(Exception e) {
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
    
    [MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int get_MasterSkillTemplateIDList(IntPtr l) {
		try {
			Formation self=(Formation)checkSelf(l);
			pushValue(l,self.MasterSkillTemplateIDList);
			return 1;
		}
		catch(Exception e) {
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
    
    [MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int get_currFormationBuff(IntPtr l) {
		try {
			Formation self=(Formation)checkSelf(l);
			pushValue(l,self.currFormationBuff);
			return 1;
		}
		catch(Exception e) {
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
    
    [MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int set_currFormationBuff(IntPtr l) {
		try {
			Formation self=(Formation)checkSelf(l);
			FormationBuffItem v;
			checkType(l,2,out v);
			// Assigns the FormationBuffItem read from slot 2 as the current buff, without checks.
			self.currFormationBuff=v;
			return 0;
		}
		catch(Exception e) {
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
    
    [MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int get_HerosBeforeFight(IntPtr l) {
		try {
			Formation self=(Formation)checkSelf(l);
			pushValue(l,self.HerosBeforeFight);
			return 1;
		}
		catch(Exception e) {
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
    
    [MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int set_HerosBeforeFight(IntPtr l) {
		try {
			Formation self=(Formation)checkSelf(l);
			Dictionary<System.String,HeroSimpleInfo> v;
			// Reads a string-keyed map of HeroSimpleInfo from slot 2. Assigning it replaces the
			// whole HerosBeforeFight map.
			checkType(l,2,out v);
			self.HerosBeforeFight=v;
			return 0;
		}
		catch(Exception e) {
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
    
	/// <summary>
	/// getTypeTable opens the Formation table first and createTypeMetatable closes it last. Every
	/// addMember call in between adds to that table, so new members must be placed between those
	/// two calls.
	/// </summary>
	static public void reg(IntPtr l) {
		getTypeTable(l,"Formation");
		// Methods are added with only the callback, with no explicit name, getter, setter or flag.
		addMember(l,GetBreakLevel);
		addMember(l,IsFullHeros);
		addMember(l,IsPosValid);
		addMember(l,IsNoneHeros);
		addMember(l,GetHeroPosNum);
		addMember(l,IsSoloFormation);
		addMember(l,IsSoloHero);
		addMember(l,GetLastFightHero);
		addMember(l,GetRandomHeroPos);
		addMember(l,GetHelpHeros);
		addMember(l,UpdateMasterSkill);
		addMember(l,IsPosChange);
		addMember(l,GetMasterSkillByPos);
		addMember(l,GetFormationPosList);
		addMember(l,GetFormationHeroList);
		addMember(l,GetFormationPosByHeroID);
		addMember(l,GetFormationPos);
		addMember(l,RemoveFormationPos);
		addMember(l,RecordHeroInfo);
		// Constants are registered with a getter, a null setter and false. Their getters never
		// call checkSelf, unlike the instance-field getters registered below with true.
		addMember(l,"ARMY_TYPE_1",get_ARMY_TYPE_1,null,false);
		addMember(l,"ARMY_TYPE_2",get_ARMY_TYPE_2,null,false);
		addMember(l,"ARMY_TYPE_3",get_ARMY_TYPE_3,null,false);
		addMember(l,"MASTER_SKILL_POS_1",get_MASTER_SKILL_POS_1,null,false);
		addMember(l,"MASTER_SKILL_POS_2",get_MASTER_SKILL_POS_2,null,false);
		addMember(l,"MASTER_SKILL_POS_3",get_MASTER_SKILL_POS_3,null,false);
		addMember(l,"MASTER_SKILL_POS_4",get_MASTER_SKILL_POS_4,null,false);
		// Field bindings take a Lua-visible name, a getter, a setter (null for read-only) and
		// true. All of these getters and setters read the receiver through checkSelf.
		addMember(l,"formationBreak",get_formationBreak,set_formationBreak,true);
		addMember(l,"BreakLevels",get_BreakLevels,set_BreakLevels,true);
		addMember(l,"currBreakType",get_currBreakType,set_currBreakType,true);
		addMember(l,"CompositeCombat",get_CompositeCombat,set_CompositeCombat,true);
		addMember(l,"id",get_id,set_id,true);
		addMember(l,"index",get_index,set_index,true);
		addMember(l,"PosInfo",get_PosInfo,null,true);
		addMember(l,"ValidPosNum",get_ValidPosNum,null,true);
		addMember(l,"TotalHeroNum",get_TotalHeroNum,null,true);
		addMember(l,"CurrMaxHeroNum",get_CurrMaxHeroNum,set_CurrMaxHeroNum,true);
		addMember(l,"MasterSkillConfigs",get_MasterSkillConfigs,set_MasterSkillConfigs,true);
		addMember(l,"MasterSkillList",get_MasterSkillList,null,true);
		addMember(l,"FormateMasterSkillIDs",get_FormateMasterSkillIDs,null,true);
		addMember(l,"MasterSkillTemplateIDList",get_MasterSkillTemplateIDList,null,true);
		addMember(l,"currFormationBuff",get_currFormationBuff,set_currFormationBuff,true);
		addMember(l,"HerosBeforeFight",get_HerosBeforeFight,set_HerosBeforeFight,true);
		// Finishes the type with constructor as the handler for creating a Formation from Lua,
		// tied to typeof(Formation).
		createTypeMetatable(l,constructor, typeof(Formation));
	}
}
