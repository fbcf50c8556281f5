/*
 * Exposes FormationDetail to Lua scripts through SLua. Each static method here is a callback that
 * Lua calls with a raw state pointer: it reads its arguments off the Lua stack, calls the matching
 * FormationDetail member and pushes any result back. Until reg has run against a Lua state,
 * building the "FormationDetail" type table and its metatable, none of these callbacks can be
 * reached from Lua. Instance wrappers fetch the object with checkSelf from stack slot 1 and read
 * arguments from slot 2 onward. The _s static wrappers skip checkSelf and read from slot 1.
 */
using System;
using LuaInterface;
using SLua;
using System.Collections.Generic;
public class Lua_FormationDetail : LuaObject {
	/// <summary>
	/// The attribute marks this static method as a native callback of the LuaCSFunction delegate
	/// type, so it can be handed to the native Lua library, including on AOT platforms. Every
	/// wrapper below carries it for the same reason.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int constructor(IntPtr l) {
		try {
			FormationDetail o;
			o=new FormationDetail();
			// pushValue leaves the new instance on the Lua stack, and the returned 1 tells Lua how
			// many results the function produced.
			pushValue(l,o);
			return 1;
		}
		catch(Exception e) {
			// Any C# failure, including a failed argument check, is turned into a Lua error. Its
			// message is the exception's ToString, which holds the type, message and stack trace.
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int GetHeroDataByHeroId(IntPtr l) {
		try {
			// Slot 1 holds the object the Lua call was made on, as in obj:GetHeroDataByHeroId(id).
			// If that object is not a FormationDetail, the cast throws and the catch reports it as
			// a Lua error.
			FormationDetail self=(FormationDetail)checkSelf(l);
			System.String a1;
			// The hero id is read as a string here, while GetHeroData and GetSoloHeroByID read an
			// Int32 from the same slot. Lua callers must pass the matching type for each method.
			checkType(l,2,out a1);
			var ret=self.GetHeroDataByHeroId(a1);
			pushValue(l,ret);
			return 1;
		}
		catch(Exception e) {
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int GetHeroData(IntPtr l) {
		try {
			FormationDetail self=(FormationDetail)checkSelf(l);
			System.Int32 a1;
			checkType(l,2,out a1);
			// The Int32 is read from slot 2; a Lua number reaches here as a C# int through
			// checkType.
			var ret=self.GetHeroData(a1);
			pushValue(l,ret);
			return 1;
		}
		catch(Exception e) {
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int inSoloPos(IntPtr l) {
		try {
			FormationDetail self=(FormationDetail)checkSelf(l);
			System.String a1;
			checkType(l,2,out a1);
			// inSoloPos also takes a string id at slot 2 and pushes its result as the single
			// return value.
			var ret=self.inSoloPos(a1);
			pushValue(l,ret);
			return 1;
		}
		catch(Exception e) {
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int GetSoloHero(IntPtr l) {
		try {
			FormationDetail self=(FormationDetail)checkSelf(l);
			// Only self is read, so the Lua call takes no arguments, as in obj:GetSoloHero().
			var ret=self.GetSoloHero();
			pushValue(l,ret);
			return 1;
		}
		catch(Exception e) {
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int GetSoloHeroByID(IntPtr l) {
		try {
			FormationDetail self=(FormationDetail)checkSelf(l);
			System.Int32 a1;
			checkType(l,2,out a1);
			// Unlike GetHeroDataByHeroId, this lookup takes an Int32 id from slot 2.
			var ret=self.GetSoloHeroByID(a1);
			pushValue(l,ret);
			return 1;
		}
		catch(Exception e) {
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int GetSoloHeroIDs(IntPtr l) {
		try {
			FormationDetail self=(FormationDetail)checkSelf(l);
			// The return value is pushed as it comes back from GetSoloHeroIDs, as one Lua value.
			var ret=self.GetSoloHeroIDs();
			pushValue(l,ret);
			return 1;
		}
		catch(Exception e) {
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int GetOneSoloHeroUnit(IntPtr l) {
		try {
			FormationDetail self=(FormationDetail)checkSelf(l);
			System.Int32 a1;
			// The arguments are positional: slot 2 is the Int32 and slot 3 the HeroData. For
			// example, obj:GetOneSoloHeroUnit(3, hero) gives a1 = 3 and a2 = hero, and swapping
			// them fails the type checks.
			checkType(l,2,out a1);
			HeroData a2;
			checkType<HeroData>(l,3,out a2);
			var ret=self.GetOneSoloHeroUnit(a1,a2);
			pushValue(l,ret);
			return 1;
		}
		catch(Exception e) {
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int getSoloHeroProp(IntPtr l) {
		try {
			FormationDetail self=(FormationDetail)checkSelf(l);
			HeroData a1;
			// The generic checkType reads a HeroData object from slot 2; it is not a plain value
			// like the string and int readers.
			checkType<HeroData>(l,2,out a1);
			var ret=self.getSoloHeroProp(a1);
			pushValue(l,ret);
			return 1;
		}
		catch(Exception e) {
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int GenerateMyDetailInfo_s(IntPtr l) {
		try {
			Formation a1;
			checkType<Formation>(l,1,out a1);
			var ret=FormationDetail.GenerateMyDetailInfo(a1);
			pushValue(l,ret);
			return 1;
		}
		catch(Exception e) {
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int FromPvpOpponentFormationView_s(IntPtr l) {
		try {
			com.GardeVan.Protocol.PvpOpponentFormationView a1;
			// Seven positional arguments: the protocol view at slot 1, three strings at slots 2 to
			// 4, and three Int32 values at slots 5 to 7. The Lua call must keep this order,
			// because a number in a string slot or the reverse fails checkType.
			checkType<com.GardeVan.Protocol.PvpOpponentFormationView>(l,1,out a1);
			System.String a2;
			checkType(l,2,out a2);
			System.String a3;
			checkType(l,3,out a3);
			System.String a4;
			checkType(l,4,out a4);
			System.Int32 a5;
			checkType(l,5,out a5);
			System.Int32 a6;
			checkType(l,6,out a6);
			System.Int32 a7;
			checkType(l,7,out a7);
			// Argument order in the call follows the stack order above, a1 through a7.
			var ret=FormationDetail.FromPvpOpponentFormationView(a1,a2,a3,a4,a5,a6,a7);
			pushValue(l,ret);
			return 1;
		}
		catch(Exception e) {
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int get_roleID(IntPtr l) {
		try {
			FormationDetail self=(FormationDetail)checkSelf(l);
			// Getters all follow this shape: fetch self, push the field value and return 1 result.
			pushValue(l,self.roleID);
			return 1;
		}
		catch(Exception e) {
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int set_roleID(IntPtr l) {
		try {
			FormationDetail self=(FormationDetail)checkSelf(l);
			System.String v;
			// A Lua assignment such as obj.roleID = x reaches the setter with obj in slot 1 and x
			// in slot 2.
			checkType(l,2,out v);
			self.roleID=v;
			// Setters return 0 because an assignment yields no values to Lua.
			return 0;
		}
		catch(Exception e) {
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int get_roleName(IntPtr l) {
		try {
			FormationDetail self=(FormationDetail)checkSelf(l);
			pushValue(l,self.roleName);
			return 1;
		}
		catch(Exception e) {
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int set_roleName(IntPtr l) {
		try {
			FormationDetail self=(FormationDetail)checkSelf(l);
			System.String v;
			checkType(l,2,out v);
			self.roleName=v;
			return 0;
		}
		catch(Exception e) {
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int get_roleHead(IntPtr l) {
		try {
			FormationDetail self=(FormationDetail)checkSelf(l);
			pushValue(l,self.roleHead);
			return 1;
		}
		catch(Exception e) {
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int set_roleHead(IntPtr l) {
		try {
			FormationDetail self=(FormationDetail)checkSelf(l);
			System.String v;
			checkType(l,2,out v);
			self.roleHead=v;
			return 0;
		}
		catch(Exception e) {
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int get_roleHeadFrame(IntPtr l) {
		try {
			FormationDetail self=(FormationDetail)checkSelf(l);
			pushValue(l,self.roleHeadFrame);
			return 1;
		}
		catch(Exception e) {
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int set_roleHeadFrame(IntPtr l) {
		try {
			FormationDetail self=(FormationDetail)checkSelf(l);
			System.String v;
			checkType(l,2,out v);
			self.roleHeadFrame=v;
			return 0;
		}
		catch(Exception e) {
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int get_roleVip(IntPtr l) {
		try {
			FormationDetail self=(FormationDetail)checkSelf(l);
			pushValue(l,self.roleVip);
			return 1;
		}
		catch(Exception e) {
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int set_roleVip(IntPtr l) {
		try {
			FormationDetail self=(FormationDetail)checkSelf(l);
			System.Int32 v;
			checkType(l,2,out v);
			// roleVip is an Int32, so the Lua value at slot 2 must be a number.
			self.roleVip=v;
			return 0;
		}
		catch(Exception e) {
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int get_roleSex(IntPtr l) {
		try {
			FormationDetail self=(FormationDetail)checkSelf(l);
			pushValue(l,self.roleSex);
			return 1;
		}
		catch(Exception e) {
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int set_roleSex(IntPtr l) {
		try {
			FormationDetail self=(FormationDetail)checkSelf(l);
			System.Int32 v;
			checkType(l,2,out v);
			self.roleSex=v;
			return 0;
		}
		catch(Exception e) {
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int get_roleLevel(IntPtr l) {
		try {
			FormationDetail self=(FormationDetail)checkSelf(l);
			pushValue(l,self.roleLevel);
			return 1;
		}
		catch(Exception e) {
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int set_roleLevel(IntPtr l) {
		try {
			FormationDetail self=(FormationDetail)checkSelf(l);
			System.Int32 v;
			checkType(l,2,out v);
			self.roleLevel=v;
			return 0;
		}
		catch(Exception e) {
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int get_roleFightVal(IntPtr l) {
		try {
			FormationDetail self=(FormationDetail)checkSelf(l);
			pushValue(l,self.roleFightVal);
			return 1;
		}
		catch(Exception e) {
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int set_roleFightVal(IntPtr l) {
		try {
			FormationDetail self=(FormationDetail)checkSelf(l);
			System.Int32 v;
			checkType(l,2,out v);
			self.roleFightVal=v;
			return 0;
		}
		catch(Exception e) {
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int get_roleServerShowID(IntPtr l) {
		try {
			FormationDetail self=(FormationDetail)checkSelf(l);
			pushValue(l,self.roleServerShowID);
			return 1;
		}
		catch(Exception e) {
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int set_roleServerShowID(IntPtr l) {
		try {
			FormationDetail self=(FormationDetail)checkSelf(l);
			System.Int32 v;
			checkType(l,2,out v);
			self.roleServerShowID=v;
			return 0;
		}
		catch(Exception e) {
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int get_roleServerName(IntPtr l) {
		try {
			FormationDetail self=(FormationDetail)checkSelf(l);
			pushValue(l,self.roleServerName);
			return 1;
		}
		catch(Exception e) {
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int set_roleServerName(IntPtr l) {
		try {
			FormationDetail self=(FormationDetail)checkSelf(l);
			System.String v;
			checkType(l,2,out v);
			self.roleServerName=v;
			return 0;
		}
		catch(Exception e) {
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int get_roleGuildName(IntPtr l) {
		try {
			FormationDetail self=(FormationDetail)checkSelf(l);
			pushValue(l,self.roleGuildName);
			return 1;
		}
		catch(Exception e) {
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int set_roleGuildName(IntPtr l) {
		try {
			FormationDetail self=(FormationDetail)checkSelf(l);
			System.String v;
			checkType(l,2,out v);
			self.roleGuildName=v;
			return 0;
		}
		catch(Exception e) {
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int get_formation(IntPtr l) {
		try {
			FormationDetail self=(FormationDetail)checkSelf(l);
			pushValue(l,self.formation);
			return 1;
		}
		catch(Exception e) {
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int set_formation(IntPtr l) {
		try {
			FormationDetail self=(FormationDetail)checkSelf(l);
			Formation v;
			checkType<Formation>(l,2,out v);
			// The assignment replaces the whole formation reference held by the object.
			self.formation=v;
			return 0;
		}
		catch(Exception e) {
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int get_heros(IntPtr l) {
		try {
			FormationDetail self=(FormationDetail)checkSelf(l);
			pushValue(l,self.heros);
			return 1;
		}
		catch(Exception e) {
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int set_heros(IntPtr l) {
		try {
			FormationDetail self=(FormationDetail)checkSelf(l);
			Dictionary<System.String,HeroData> v;
			// The whole dictionary is read from slot 2 and replaces the heros field; existing
			// entries are not merged into it.
			checkType<Dictionary<System.String,HeroData>>(l,2,out v);
			self.heros=v;
			return 0;
		}
		catch(Exception e) {
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int get_heroList(IntPtr l) {
		try {
			FormationDetail self=(FormationDetail)checkSelf(l);
			// heroList has only this getter. No set_heroList exists, so reg registers it with a
			// null setter and Lua can read it but not assign it.
			pushValue(l,self.heroList);
			return 1;
		}
		catch(Exception e) {
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int get_formationHeroList(IntPtr l) {
		try {
			FormationDetail self=(FormationDetail)checkSelf(l);
			// formationHeroList likewise has only a getter and is read-only from Lua.
			pushValue(l,self.formationHeroList);
			return 1;
		}
		catch(Exception e) {
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	/// <summary>
	/// Builds the Lua-side type for FormationDetail: it opens the type table, adds the methods and
	/// properties, then finishes with the metatable. It must run before any Lua script uses
	/// FormationDetail.
	/// </summary>
	static public void reg(IntPtr l) {
		// Every addMember call below writes into the table opened here, so this call has to come
		// first.
		getTypeTable(l,"FormationDetail");
		// Method entries pass only the delegate. The instance wrappers are registered alongside
		// the two _s static ones below.
		addMember(l,GetHeroDataByHeroId);
		addMember(l,GetHeroData);
		addMember(l,inSoloPos);
		addMember(l,GetSoloHero);
		addMember(l,GetSoloHeroByID);
		addMember(l,GetSoloHeroIDs);
		addMember(l,GetOneSoloHeroUnit);
		addMember(l,getSoloHeroProp);
		addMember(l,GenerateMyDetailInfo_s);
		addMember(l,FromPvpOpponentFormationView_s);
		// Property entries give the name Lua sees, the getter, the setter and a true flag. Every
		// property in this list passes the same flag.
		addMember(l,"roleID",get_roleID,set_roleID,true);
		addMember(l,"roleName",get_roleName,set_roleName,true);
		addMember(l,"roleHead",get_roleHead,set_roleHead,true);
		addMember(l,"roleHeadFrame",get_roleHeadFrame,set_roleHeadFrame,true);
		addMember(l,"roleVip",get_roleVip,set_roleVip,true);
		addMember(l,"roleSex",get_roleSex,set_roleSex,true);
		addMember(l,"roleLevel",get_roleLevel,set_roleLevel,true);
		addMember(l,"roleFightVal",get_roleFightVal,set_roleFightVal,true);
		addMember(l,"roleServerShowID",get_roleServerShowID,set_roleServerShowID,true);
		addMember(l,"roleServerName",get_roleServerName,set_roleServerName,true);
		addMember(l,"roleGuildName",get_roleGuildName,set_roleGuildName,true);
		addMember(l,"formation",get_formation,set_formation,true);
		addMember(l,"heros",get_heros,set_heros,true);
		// A null setter leaves heroList readable but with no registered way to assign it from Lua;
		// formationHeroList on the next line is set up the same way.
		addMember(l,"heroList",get_heroList,null,true);
		addMember(l,"formationHeroList",get_formationHeroList,null,true);
		// Comes after every addMember call and completes the table begun by getTypeTable. It binds
		// constructor so that creating a FormationDetail from Lua runs the constructor wrapper
		// above, and ties the table to the C# FormationDetail type.
		createTypeMetatable(l,constructor, typeof(FormationDetail));
	}
}
