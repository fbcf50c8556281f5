/*
 * Lets Lua scripts create MonthBattleMovieView protocol objects, decode them from an Ice stream,
 * and read or change their eleven fields. reg builds the type table and adds __read as the only
 * method. It registers every field as an instance property backed by a get_ and set_ callback
 * pair, then builds the metatable whose call runs constructor. Unlike the ItemView binding, no
 * __write is registered, so Lua can fill this type from a stream but cannot encode it through this
 * binding. Each callback takes self from stack slot 1, reads any new value from slot 2, and
 * returns how many values it pushed.
 */
using System;
using SLua;
using LuaInterface;
public class Lua_com_GardeVan_Protocol_MonthBattleMovieView : LuaObject {
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int constructor(IntPtr l) {
		try {
			com.GardeVan.Protocol.MonthBattleMovieView o;
			o=new com.GardeVan.Protocol.MonthBattleMovieView();
			pushValue(l,o);
			return 1;
		}
		catch(Exception e) {
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int __read(IntPtr l) {
		try {
			com.GardeVan.Protocol.MonthBattleMovieView self=(com.GardeVan.Protocol.MonthBattleMovieView)checkSelf(l);
			Ice.BasicStream a1;
			// If slot 2 is not an Ice.BasicStream, checkType throws and __read is never called, so
			// the object keeps its previous field values.
			checkType(l,2,out a1);
			self.__read(a1);
			return 0;
		}
		catch(Exception e) {
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int get_winRoleId(IntPtr l) {
		try {
			com.GardeVan.Protocol.MonthBattleMovieView self=(com.GardeVan.Protocol.MonthBattleMovieView)checkSelf(l);
			pushValue(l,self.winRoleId);
			return 1;
		}
		catch(Exception e) {
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int set_winRoleId(IntPtr l) {
		try {
			com.GardeVan.Protocol.MonthBattleMovieView self=(com.GardeVan.Protocol.MonthBattleMovieView)checkSelf(l);
			string v;
			// Slot 2 must convert to a string; on a mismatch the error is raised before the
			// assignment, leaving winRoleId unchanged.
			checkType(l,2,out v);
			self.winRoleId=v;
			return 0;
		}
		catch(Exception e) {
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int get_soloMovie(IntPtr l) {
		try {
			com.GardeVan.Protocol.MonthBattleMovieView self=(com.GardeVan.Protocol.MonthBattleMovieView)checkSelf(l);
			// soloMovie is an array of SceneDuelView, and pushValue hands it to Lua as one value
			// rather than spreading its elements, so the getter still returns 1.
			pushValue(l,self.soloMovie);
			return 1;
		}
		catch(Exception e) {
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int set_soloMovie(IntPtr l) {
		try {
			com.GardeVan.Protocol.MonthBattleMovieView self=(com.GardeVan.Protocol.MonthBattleMovieView)checkSelf(l);
			com.GardeVan.Protocol.SceneDuelView[] v;
			// Slot 2 must convert to a SceneDuelView array; any other value makes checkType throw,
			// and soloMovie keeps its old array.
			checkType(l,2,out v);
			self.soloMovie=v;
			return 0;
		}
		catch(Exception e) {
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int get_fightMovie(IntPtr l) {
		try {
			com.GardeVan.Protocol.MonthBattleMovieView self=(com.GardeVan.Protocol.MonthBattleMovieView)checkSelf(l);
			// fightMovie holds raw bytes and reaches Lua as one value.
			pushValue(l,self.fightMovie);
			return 1;
		}
		catch(Exception e) {
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int set_fightMovie(IntPtr l) {
		try {
			com.GardeVan.Protocol.MonthBattleMovieView self=(com.GardeVan.Protocol.MonthBattleMovieView)checkSelf(l);
			byte[] v;
			// checkType decides how a Lua value maps to byte[]; a mismatch becomes a Lua error
			// before the field is replaced.
			checkType(l,2,out v);
			self.fightMovie=v;
			return 0;
		}
		catch(Exception e) {
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int get_fightStar(IntPtr l) {
		try {
			com.GardeVan.Protocol.MonthBattleMovieView self=(com.GardeVan.Protocol.MonthBattleMovieView)checkSelf(l);
			pushValue(l,self.fightStar);
			return 1;
		}
		catch(Exception e) {
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int set_fightStar(IntPtr l) {
		try {
			com.GardeVan.Protocol.MonthBattleMovieView self=(com.GardeVan.Protocol.MonthBattleMovieView)checkSelf(l);
			int v;
			// Reading into an int means a Lua value that does not convert raises an error, and the
			// star count stays as it was.
			checkType(l,2,out v);
			self.fightStar=v;
			return 0;
		}
		catch(Exception e) {
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int get_ladderChangerLevel(IntPtr l) {
		try {
			com.GardeVan.Protocol.MonthBattleMovieView self=(com.GardeVan.Protocol.MonthBattleMovieView)checkSelf(l);
			pushValue(l,self.ladderChangerLevel);
			return 1;
		}
		catch(Exception e) {
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int set_ladderChangerLevel(IntPtr l) {
		try {
			com.GardeVan.Protocol.MonthBattleMovieView self=(com.GardeVan.Protocol.MonthBattleMovieView)checkSelf(l);
			int v;
			// Same int rule as fightStar: the level is only written after slot 2 converts.
			checkType(l,2,out v);
			self.ladderChangerLevel=v;
			return 0;
		}
		catch(Exception e) {
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int get_ladderChangerStar(IntPtr l) {
		try {
			com.GardeVan.Protocol.MonthBattleMovieView self=(com.GardeVan.Protocol.MonthBattleMovieView)checkSelf(l);
			pushValue(l,self.ladderChangerStar);
			return 1;
		}
		catch(Exception e) {
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int set_ladderChangerStar(IntPtr l) {
		try {
			com.GardeVan.Protocol.MonthBattleMovieView self=(com.GardeVan.Protocol.MonthBattleMovieView)checkSelf(l);
			int v;
			checkType(l,2,out v);
			self.ladderChangerStar=v;
			return 0;
		}
		catch(Exception e) {
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int get_ladderScore(IntPtr l) {
		try {
			com.GardeVan.Protocol.MonthBattleMovieView self=(com.GardeVan.Protocol.MonthBattleMovieView)checkSelf(l);
			pushValue(l,self.ladderScore);
			return 1;
		}
		catch(Exception e) {
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int set_ladderScore(IntPtr l) {
		try {
			com.GardeVan.Protocol.MonthBattleMovieView self=(com.GardeVan.Protocol.MonthBattleMovieView)checkSelf(l);
			int v;
			checkType(l,2,out v);
			// The score is stored as given; no range is checked here, so negative or zero values
			// pass straight through.
			self.ladderScore=v;
			return 0;
		}
		catch(Exception e) {
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int get_movieId(IntPtr l) {
		try {
			com.GardeVan.Protocol.MonthBattleMovieView self=(com.GardeVan.Protocol.MonthBattleMovieView)checkSelf(l);
			pushValue(l,self.movieId);
			return 1;
		}
		catch(Exception e) {
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int set_movieId(IntPtr l) {
		try {
			com.GardeVan.Protocol.MonthBattleMovieView self=(com.GardeVan.Protocol.MonthBattleMovieView)checkSelf(l);
			string v;
			checkType(l,2,out v);
			// movieId is stored as a string, with the same slot 2 check as the other string
			// fields.
			self.movieId=v;
			return 0;
		}
		catch(Exception e) {
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int get_enemyroleName(IntPtr l) {
		try {
			com.GardeVan.Protocol.MonthBattleMovieView self=(com.GardeVan.Protocol.MonthBattleMovieView)checkSelf(l);
			pushValue(l,self.enemyroleName);
			return 1;
		}
		catch(Exception e) {
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int set_enemyroleName(IntPtr l) {
		try {
			com.GardeVan.Protocol.MonthBattleMovieView self=(com.GardeVan.Protocol.MonthBattleMovieView)checkSelf(l);
			string v;
			checkType(l,2,out v);
			self.enemyroleName=v;
			return 0;
		}
		catch(Exception e) {
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int get_enemyroleVip(IntPtr l) {
		try {
			com.GardeVan.Protocol.MonthBattleMovieView self=(com.GardeVan.Protocol.MonthBattleMovieView)checkSelf(l);
			pushValue(l,self.enemyroleVip);
			return 1;
		}
		catch(Exception e) {
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int set_enemyroleVip(IntPtr l) {
		try {
			com.GardeVan.Protocol.MonthBattleMovieView self=(com.GardeVan.Protocol.MonthBattleMovieView)checkSelf(l);
			int v;
			checkType(l,2,out v);
			// The VIP value is a plain int set with the same convert-then-assign order as the
			// other numeric setters.
			self.enemyroleVip=v;
			return 0;
		}
		catch(Exception e) {
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int get_winType(IntPtr l) {
		try {
			com.GardeVan.Protocol.MonthBattleMovieView self=(com.GardeVan.Protocol.MonthBattleMovieView)checkSelf(l);
			// winType is a plain int rather than an enum, so unlike ItemView.iType it uses
			// pushValue and checkType instead of pushEnum and checkEnum.
			pushValue(l,self.winType);
			return 1;
		}
		catch(Exception e) {
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int set_winType(IntPtr l) {
		try {
			com.GardeVan.Protocol.MonthBattleMovieView self=(com.GardeVan.Protocol.MonthBattleMovieView)checkSelf(l);
			int v;
			checkType(l,2,out v);
			self.winType=v;
			return 0;
		}
		catch(Exception e) {
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	static public void reg(IntPtr l) {
		getTypeTable(l,"com.GardeVan.Protocol.MonthBattleMovieView");
		addMember(l,__read);
		// Each name string is the key Lua uses for the property, and the true flag marks it as an
		// instance member read through self.
		addMember(l,"winRoleId",get_winRoleId,set_winRoleId,true);
		addMember(l,"soloMovie",get_soloMovie,set_soloMovie,true);
		addMember(l,"fightMovie",get_fightMovie,set_fightMovie,true);
		addMember(l,"fightStar",get_fightStar,set_fightStar,true);
		addMember(l,"ladderChangerLevel",get_ladderChangerLevel,set_ladderChangerLevel,true);
		addMember(l,"ladderChangerStar",get_ladderChangerStar,set_ladderChangerStar,true);
		addMember(l,"ladderScore",get_ladderScore,set_ladderScore,true);
		addMember(l,"movieId",get_movieId,set_movieId,true);
		addMember(l,"enemyroleName",get_enemyroleName,set_enemyroleName,true);
		addMember(l,"enemyroleVip",get_enemyroleVip,set_enemyroleVip,true);
		addMember(l,"winType",get_winType,set_winType,true);
		// Comes after the addMember calls, which fill the table that getTypeTable left on the
		// stack; it then ties that table to the CLR type, so calling it from Lua runs constructor.
		createTypeMetatable(l,constructor, typeof(com.GardeVan.Protocol.MonthBattleMovieView));
	}
}
