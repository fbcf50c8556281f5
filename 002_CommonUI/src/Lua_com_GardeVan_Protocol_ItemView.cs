/*
 * Lets Lua scripts create ItemView protocol objects, read and change their five fields, and move
 * them through Ice streams. reg builds the type table, adds __read and __write as methods and each
 * field as an instance property with a getter and setter pair, then creates the metatable whose
 * call runs constructor. Every accessor and stream method takes self from stack slot 1 with
 * checkSelf and any argument from slot 2. Each returns the count of values it pushed for Lua.
 * Exceptions are caught and raised as Lua errors, so a wrong argument type surfaces in the script.
 */
using System;
using SLua;
using LuaInterface;
public class Lua_com_GardeVan_Protocol_ItemView : LuaObject {
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int constructor(IntPtr l) {
		try {
			com.GardeVan.Protocol.ItemView o;
			o=new com.GardeVan.Protocol.ItemView();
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
			com.GardeVan.Protocol.ItemView self=(com.GardeVan.Protocol.ItemView)checkSelf(l);
			Ice.BasicStream a1;
			// If slot 2 does not convert to an Ice.BasicStream, checkType throws and the catch
			// turns that into a Lua error before __read runs.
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
	static public int __write(IntPtr l) {
		try {
			com.GardeVan.Protocol.ItemView self=(com.GardeVan.Protocol.ItemView)checkSelf(l);
			Ice.OutputStream a1;
			// Unlike __read, this expects an Ice.OutputStream in slot 2.
			checkType(l,2,out a1);
			self.__write(a1);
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
			com.GardeVan.Protocol.ItemView self=(com.GardeVan.Protocol.ItemView)checkSelf(l);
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
			com.GardeVan.Protocol.ItemView self=(com.GardeVan.Protocol.ItemView)checkSelf(l);
			string v;
			checkType(l,2,out v);
			self.id=v;
			// Setters push nothing back, so they return 0; the value is only stored on the object.
			return 0;
		}
		catch(Exception e) {
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int get_iType(IntPtr l) {
		try {
			com.GardeVan.Protocol.ItemView self=(com.GardeVan.Protocol.ItemView)checkSelf(l);
			// The enum crosses into Lua as its integer value; for example, EquipItemType arrives
			// as 2, matching the constants the ItemType binding registers.
			pushEnum(l,(int)self.iType);
			return 1;
		}
		catch(Exception e) {
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int set_iType(IntPtr l) {
		try {
			com.GardeVan.Protocol.ItemView self=(com.GardeVan.Protocol.ItemView)checkSelf(l);
			com.GardeVan.Protocol.ItemType v;
			// checkEnum reads slot 2 as the enum, so scripts can pass the numbers from the
			// ItemType table, such as 1 for FormationBuffItemType.
			checkEnum(l,2,out v);
			self.iType=v;
			return 0;
		}
		catch(Exception e) {
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int get_templateId(IntPtr l) {
		try {
			com.GardeVan.Protocol.ItemView self=(com.GardeVan.Protocol.ItemView)checkSelf(l);
			pushValue(l,self.templateId);
			return 1;
		}
		catch(Exception e) {
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int set_templateId(IntPtr l) {
		try {
			com.GardeVan.Protocol.ItemView self=(com.GardeVan.Protocol.ItemView)checkSelf(l);
			string v;
			checkType(l,2,out v);
			self.templateId=v;
			return 0;
		}
		catch(Exception e) {
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int get_num(IntPtr l) {
		try {
			com.GardeVan.Protocol.ItemView self=(com.GardeVan.Protocol.ItemView)checkSelf(l);
			pushValue(l,self.num);
			return 1;
		}
		catch(Exception e) {
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int set_num(IntPtr l) {
		try {
			com.GardeVan.Protocol.ItemView self=(com.GardeVan.Protocol.ItemView)checkSelf(l);
			int v;
			checkType(l,2,out v);
			self.num=v;
			return 0;
		}
		catch(Exception e) {
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int get_extendsProperty(IntPtr l) {
		try {
			com.GardeVan.Protocol.ItemView self=(com.GardeVan.Protocol.ItemView)checkSelf(l);
			pushValue(l,self.extendsProperty);
			return 1;
		}
		catch(Exception e) {
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int set_extendsProperty(IntPtr l) {
		try {
			com.GardeVan.Protocol.ItemView self=(com.GardeVan.Protocol.ItemView)checkSelf(l);
			string v;
			checkType(l,2,out v);
			self.extendsProperty=v;
			return 0;
		}
		catch(Exception e) {
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	static public void reg(IntPtr l) {
		getTypeTable(l,"com.GardeVan.Protocol.ItemView");
		addMember(l,__read);
		addMember(l,__write);
		// The trailing true registers the field as an instance property, so reading item.id in Lua
		// calls get_id and assigning it calls set_id.
		addMember(l,"id",get_id,set_id,true);
		addMember(l,"iType",get_iType,set_iType,true);
		addMember(l,"templateId",get_templateId,set_templateId,true);
		addMember(l,"num",get_num,set_num,true);
		addMember(l,"extendsProperty",get_extendsProperty,set_extendsProperty,true);
		// Ties the filled table to the CLR type; calling the type from Lua then runs constructor.
		createTypeMetatable(l,constructor, typeof(com.GardeVan.Protocol.ItemView));
	}
}
