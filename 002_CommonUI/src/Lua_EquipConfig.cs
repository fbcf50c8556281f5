/*
 * Exposes the members of EquipConfig to Lua scripts through the SLua binding layer: a constructor,
 * a getter for each member, and a setter for every member except qualityColor. Every callback has
 * the same shape. checkSelf fetches the EquipConfig at stack slot 1. A getter pushes one value and
 * returns 1, and a setter reads slot 2 with the checkType overload for the member's C# type and
 * returns 0. Any exception becomes a Lua error that carries the exception text. reg binds these
 * callbacks to member names and must run for a Lua state before scripts in it can reach
 * EquipConfig through those names.
 */
using System;
using LuaInterface;
using SLua;
/// <summary>
/// Contains only static callbacks and the reg routine and keeps no fields of its own. It inherits
/// pushValue, pushEnum, checkSelf, checkType, getTypeTable, addMember and createTypeMetatable from
/// LuaObject. To add a member, write a get_ callback and, if it is writable, a set_ callback, then
/// add an addMember line in reg.
/// </summary>
public class Lua_EquipConfig : LuaObject {
	/// <summary>
	/// Runs when Lua calls the EquipConfig type table as a function. It reads no arguments, so any
	/// values the script passes are ignored. It returns 1 because exactly one result, the new
	/// wrapped object, is left on the stack. The MonoPInvokeCallback attribute, carried by every
	/// callback here, lets native Lua code call this static method under ahead-of-time compilation.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int constructor(IntPtr l) {
		try {
			EquipConfig obj=new EquipConfig();
			pushValue(l,obj);
			return 1;
		}
		catch(Exception e) {
			// luaL_error turns the failure into a Lua error whose message is the full exception
			// text, including the .NET stack trace. The script therefore sees the C# failure as an
			// ordinary Lua error. The return 0 that follows gives the method a value on every code
			// path.
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	/// <summary>
	/// Every get_ callback works this way. A read such as cfg.EquipType reaches it with the object
	/// at slot 1. The member's current value is pushed, and 1 tells Lua that one result is waiting.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int get_EquipType(IntPtr l) {
		try {
			// If slot 1 does not hold an EquipConfig, the cast throws. The catch block then
			// reports the InvalidCastException to the script as a Lua error.
			EquipConfig self=(EquipConfig)checkSelf(l);
			pushValue(l,self.EquipType);
			return 1;
		}
		catch(Exception e) {
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	/// <summary>
	/// Every set_ callback works this way. An assignment such as cfg.EquipType = value reaches it
	/// with the object at slot 1 and the new value at slot 2. The return of 0 means nothing is
	/// handed back to the assignment.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int set_EquipType(IntPtr l) {
		try {
			EquipConfig self=(EquipConfig)checkSelf(l);
			System.String v;
			// The String overload of checkType reads slot 2. If it throws, control jumps to the
			// catch before the assignment below runs, so EquipType keeps its previous value.
			checkType(l,2,out v);
			self.EquipType=v;
			return 0;
		}
		catch(Exception e) {
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	/// <summary>
	/// qualityColor has no setter: reg registers it with null in the setter position, so this
	/// getter is its only callback. The enum is cast to int before pushEnum, so what reaches Lua is
	/// built from the enum's underlying integer, not its name.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int get_qualityColor(IntPtr l) {
		try {
			EquipConfig self=(EquipConfig)checkSelf(l);
			pushEnum(l,(int)self.qualityColor);
			return 1;
		}
		catch(Exception e) {
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	/// <summary>
	/// EquipID crosses into Lua as an Int32, while ID crosses as a string. In Lua the number 1001
	/// and the string "1001" compare as unequal, so scripts cannot use the two interchangeably as
	/// keys or in tests.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int get_EquipID(IntPtr l) {
		try {
			EquipConfig self=(EquipConfig)checkSelf(l);
			pushValue(l,self.EquipID);
			return 1;
		}
		catch(Exception e) {
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int set_EquipID(IntPtr l) {
		try {
			EquipConfig self=(EquipConfig)checkSelf(l);
			System.Int32 v;
			// Slot 2 is read through the Int32 overload, which keeps EquipID's C# type. A value
			// that overload rejects throws before EquipID is touched.
			checkType(l,2,out v);
			self.EquipID=v;
			return 0;
		}
		catch(Exception e) {
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int get_ID(IntPtr l) {
		try {
			EquipConfig self=(EquipConfig)checkSelf(l);
			pushValue(l,self.ID);
			return 1;
		}
		catch(Exception e) {
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int set_ID(IntPtr l) {
		try {
			EquipConfig self=(EquipConfig)checkSelf(l);
			System.String v;
			checkType(l,2,out v);
			self.ID=v;
			return 0;
		}
		catch(Exception e) {
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	/// <summary>
	/// SetID is an Int32 member with its own getter and setter. Nothing in this binding links it to
	/// EquipID or ID.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int get_SetID(IntPtr l) {
		try {
			EquipConfig self=(EquipConfig)checkSelf(l);
			pushValue(l,self.SetID);
			return 1;
		}
		catch(Exception e) {
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int set_SetID(IntPtr l) {
		try {
			EquipConfig self=(EquipConfig)checkSelf(l);
			System.Int32 v;
			checkType(l,2,out v);
			self.SetID=v;
			return 0;
		}
		catch(Exception e) {
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	/// <summary>
	/// Name is passed through as a string in both directions. No trimming, length check or lookup
	/// happens here.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int get_Name(IntPtr l) {
		try {
			EquipConfig self=(EquipConfig)checkSelf(l);
			pushValue(l,self.Name);
			return 1;
		}
		catch(Exception e) {
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int set_Name(IntPtr l) {
		try {
			EquipConfig self=(EquipConfig)checkSelf(l);
			System.String v;
			checkType(l,2,out v);
			self.Name=v;
			return 0;
		}
		catch(Exception e) {
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	/// <summary>
	/// qColor is a string, while qColorId below is an Int32. set_qColor assigns only qColor and
	/// makes no call that writes qColorId or the read-only qualityColor. A script that changes one
	/// of them must update the others itself.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int get_qColor(IntPtr l) {
		try {
			EquipConfig self=(EquipConfig)checkSelf(l);
			pushValue(l,self.qColor);
			return 1;
		}
		catch(Exception e) {
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int set_qColor(IntPtr l) {
		try {
			EquipConfig self=(EquipConfig)checkSelf(l);
			System.String v;
			checkType(l,2,out v);
			self.qColor=v;
			return 0;
		}
		catch(Exception e) {
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int get_qColorId(IntPtr l) {
		try {
			EquipConfig self=(EquipConfig)checkSelf(l);
			pushValue(l,self.qColorId);
			return 1;
		}
		catch(Exception e) {
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int set_qColorId(IntPtr l) {
		try {
			EquipConfig self=(EquipConfig)checkSelf(l);
			System.Int32 v;
			checkType(l,2,out v);
			self.qColorId=v;
			return 0;
		}
		catch(Exception e) {
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	/// <summary>
	/// lv is an Int32. No range check happens on the way in, so a script can store zero or a
	/// negative level through set_lv.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int get_lv(IntPtr l) {
		try {
			EquipConfig self=(EquipConfig)checkSelf(l);
			pushValue(l,self.lv);
			return 1;
		}
		catch(Exception e) {
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int set_lv(IntPtr l) {
		try {
			EquipConfig self=(EquipConfig)checkSelf(l);
			System.Int32 v;
			checkType(l,2,out v);
			self.lv=v;
			return 0;
		}
		catch(Exception e) {
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	/// <summary>
	/// pieceCount is an Int32, while pieceCtNo further down is a string. The two are separate
	/// members, and writing one does not write the other.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int get_pieceCount(IntPtr l) {
		try {
			EquipConfig self=(EquipConfig)checkSelf(l);
			pushValue(l,self.pieceCount);
			return 1;
		}
		catch(Exception e) {
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int set_pieceCount(IntPtr l) {
		try {
			EquipConfig self=(EquipConfig)checkSelf(l);
			System.Int32 v;
			checkType(l,2,out v);
			self.pieceCount=v;
			return 0;
		}
		catch(Exception e) {
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	/// <summary>
	/// isGroup is exposed as an Int32, not a Boolean, so scripts read and write a number. In Lua, 0
	/// counts as true, so a test like "if cfg.isGroup then" passes for 0 as well. Scripts need an
	/// explicit comparison such as cfg.isGroup ~= 0. The same applies to IsAuction and isOpen.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int get_isGroup(IntPtr l) {
		try {
			EquipConfig self=(EquipConfig)checkSelf(l);
			pushValue(l,self.isGroup);
			return 1;
		}
		catch(Exception e) {
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int set_isGroup(IntPtr l) {
		try {
			EquipConfig self=(EquipConfig)checkSelf(l);
			System.Int32 v;
			// A Lua true or false goes through the Int32 overload here, and this code does not
			// convert it to 1 or 0.
			checkType(l,2,out v);
			self.isGroup=v;
			return 0;
		}
		catch(Exception e) {
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	/// <summary>
	/// Price and RMB below are both Int32 members with independent setters. Neither callback reads
	/// or changes the other.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int get_Price(IntPtr l) {
		try {
			EquipConfig self=(EquipConfig)checkSelf(l);
			pushValue(l,self.Price);
			return 1;
		}
		catch(Exception e) {
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int set_Price(IntPtr l) {
		try {
			EquipConfig self=(EquipConfig)checkSelf(l);
			System.Int32 v;
			checkType(l,2,out v);
			self.Price=v;
			return 0;
		}
		catch(Exception e) {
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int get_RMB(IntPtr l) {
		try {
			EquipConfig self=(EquipConfig)checkSelf(l);
			pushValue(l,self.RMB);
			return 1;
		}
		catch(Exception e) {
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int set_RMB(IntPtr l) {
		try {
			EquipConfig self=(EquipConfig)checkSelf(l);
			System.Int32 v;
			checkType(l,2,out v);
			self.RMB=v;
			return 0;
		}
		catch(Exception e) {
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	/// <summary>
	/// MainProp1 is a string, and its paired Value1 is an Int32. Lua reads the pair with two
	/// separate property accesses, and nothing here keeps the two consistent when only one is
	/// assigned.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int get_MainProp1(IntPtr l) {
		try {
			EquipConfig self=(EquipConfig)checkSelf(l);
			pushValue(l,self.MainProp1);
			return 1;
		}
		catch(Exception e) {
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int set_MainProp1(IntPtr l) {
		try {
			EquipConfig self=(EquipConfig)checkSelf(l);
			System.String v;
			checkType(l,2,out v);
			self.MainProp1=v;
			return 0;
		}
		catch(Exception e) {
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int get_Value1(IntPtr l) {
		try {
			EquipConfig self=(EquipConfig)checkSelf(l);
			pushValue(l,self.Value1);
			return 1;
		}
		catch(Exception e) {
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int set_Value1(IntPtr l) {
		try {
			EquipConfig self=(EquipConfig)checkSelf(l);
			System.Int32 v;
			checkType(l,2,out v);
			self.Value1=v;
			return 0;
		}
		catch(Exception e) {
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int get_MainProp2(IntPtr l) {
		try {
			EquipConfig self=(EquipConfig)checkSelf(l);
			pushValue(l,self.MainProp2);
			return 1;
		}
		catch(Exception e) {
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int set_MainProp2(IntPtr l) {
		try {
			EquipConfig self=(EquipConfig)checkSelf(l);
			System.String v;
			checkType(l,2,out v);
			self.MainProp2=v;
			return 0;
		}
		catch(Exception e) {
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int get_Value2(IntPtr l) {
		try {
			EquipConfig self=(EquipConfig)checkSelf(l);
			pushValue(l,self.Value2);
			return 1;
		}
		catch(Exception e) {
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int set_Value2(IntPtr l) {
		try {
			EquipConfig self=(EquipConfig)checkSelf(l);
			System.Int32 v;
			checkType(l,2,out v);
			self.Value2=v;
			return 0;
		}
		catch(Exception e) {
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	/// <summary>
	/// SecProp1/SecValue1 and SecProp2/SecValue2 follow the same string-plus-Int32 layout as the
	/// MainProp pairs, each with its own callbacks.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int get_SecProp1(IntPtr l) {
		try {
			EquipConfig self=(EquipConfig)checkSelf(l);
			pushValue(l,self.SecProp1);
			return 1;
		}
		catch(Exception e) {
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int set_SecProp1(IntPtr l) {
		try {
			EquipConfig self=(EquipConfig)checkSelf(l);
			System.String v;
			checkType(l,2,out v);
			self.SecProp1=v;
			return 0;
		}
		catch(Exception e) {
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int get_SecValue1(IntPtr l) {
		try {
			EquipConfig self=(EquipConfig)checkSelf(l);
			pushValue(l,self.SecValue1);
			return 1;
		}
		catch(Exception e) {
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int set_SecValue1(IntPtr l) {
		try {
			EquipConfig self=(EquipConfig)checkSelf(l);
			System.Int32 v;
			checkType(l,2,out v);
			self.SecValue1=v;
			return 0;
		}
		catch(Exception e) {
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int get_SecProp2(IntPtr l) {
		try {
			EquipConfig self=(EquipConfig)checkSelf(l);
			pushValue(l,self.SecProp2);
			return 1;
		}
		catch(Exception e) {
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int set_SecProp2(IntPtr l) {
		try {
			EquipConfig self=(EquipConfig)checkSelf(l);
			System.String v;
			checkType(l,2,out v);
			self.SecProp2=v;
			return 0;
		}
		catch(Exception e) {
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int get_SecValue2(IntPtr l) {
		try {
			EquipConfig self=(EquipConfig)checkSelf(l);
			pushValue(l,self.SecValue2);
			return 1;
		}
		catch(Exception e) {
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int set_SecValue2(IntPtr l) {
		try {
			EquipConfig self=(EquipConfig)checkSelf(l);
			System.Int32 v;
			checkType(l,2,out v);
			self.SecValue2=v;
			return 0;
		}
		catch(Exception e) {
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	/// <summary>
	/// The Growup members are Single, but Lua numbers are doubles. If a script writes 0.1, the
	/// nearest float is stored, and reading it back gives 0.10000000149011612 rather than 0.1.
	/// Compare these values with a tolerance, not with equality.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int get_Growup10(IntPtr l) {
		try {
			EquipConfig self=(EquipConfig)checkSelf(l);
			pushValue(l,self.Growup10);
			return 1;
		}
		catch(Exception e) {
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int set_Growup10(IntPtr l) {
		try {
			EquipConfig self=(EquipConfig)checkSelf(l);
			System.Single v;
			// The Single overload of checkType narrows the Lua number to float at this step. Any
			// precision lost here is gone before the assignment.
			checkType(l,2,out v);
			self.Growup10=v;
			return 0;
		}
		catch(Exception e) {
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int get_Growup11(IntPtr l) {
		try {
			EquipConfig self=(EquipConfig)checkSelf(l);
			pushValue(l,self.Growup11);
			return 1;
		}
		catch(Exception e) {
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int set_Growup11(IntPtr l) {
		try {
			EquipConfig self=(EquipConfig)checkSelf(l);
			System.Single v;
			checkType(l,2,out v);
			self.Growup11=v;
			return 0;
		}
		catch(Exception e) {
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int get_Growup12(IntPtr l) {
		try {
			EquipConfig self=(EquipConfig)checkSelf(l);
			pushValue(l,self.Growup12);
			return 1;
		}
		catch(Exception e) {
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int set_Growup12(IntPtr l) {
		try {
			EquipConfig self=(EquipConfig)checkSelf(l);
			System.Single v;
			checkType(l,2,out v);
			self.Growup12=v;
			return 0;
		}
		catch(Exception e) {
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int get_Growup13(IntPtr l) {
		try {
			EquipConfig self=(EquipConfig)checkSelf(l);
			pushValue(l,self.Growup13);
			return 1;
		}
		catch(Exception e) {
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int set_Growup13(IntPtr l) {
		try {
			EquipConfig self=(EquipConfig)checkSelf(l);
			System.Single v;
			checkType(l,2,out v);
			self.Growup13=v;
			return 0;
		}
		catch(Exception e) {
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int get_Growup14(IntPtr l) {
		try {
			EquipConfig self=(EquipConfig)checkSelf(l);
			pushValue(l,self.Growup14);
			return 1;
		}
		catch(Exception e) {
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int set_Growup14(IntPtr l) {
		try {
			EquipConfig self=(EquipConfig)checkSelf(l);
			System.Single v;
			checkType(l,2,out v);
			self.Growup14=v;
			return 0;
		}
		catch(Exception e) {
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int get_Growup15(IntPtr l) {
		try {
			EquipConfig self=(EquipConfig)checkSelf(l);
			pushValue(l,self.Growup15);
			return 1;
		}
		catch(Exception e) {
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int set_Growup15(IntPtr l) {
		try {
			EquipConfig self=(EquipConfig)checkSelf(l);
			System.Single v;
			checkType(l,2,out v);
			self.Growup15=v;
			return 0;
		}
		catch(Exception e) {
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	/// <summary>
	/// The Growup members are registered for 10 to 15 and 20 to 25 only. reg adds no names for 16
	/// to 19, so those have no callbacks in this binding.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int get_Growup20(IntPtr l) {
		try {
			EquipConfig self=(EquipConfig)checkSelf(l);
			pushValue(l,self.Growup20);
			return 1;
		}
		catch(Exception e) {
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int set_Growup20(IntPtr l) {
		try {
			EquipConfig self=(EquipConfig)checkSelf(l);
			System.Single v;
			checkType(l,2,out v);
			self.Growup20=v;
			return 0;
		}
		catch(Exception e) {
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int get_Growup21(IntPtr l) {
		try {
			EquipConfig self=(EquipConfig)checkSelf(l);
			pushValue(l,self.Growup21);
			return 1;
		}
		catch(Exception e) {
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int set_Growup21(IntPtr l) {
		try {
			EquipConfig self=(EquipConfig)checkSelf(l);
			System.Single v;
			checkType(l,2,out v);
			self.Growup21=v;
			return 0;
		}
		catch(Exception e) {
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int get_Growup22(IntPtr l) {
		try {
			EquipConfig self=(EquipConfig)checkSelf(l);
			pushValue(l,self.Growup22);
			return 1;
		}
		catch(Exception e) {
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int set_Growup22(IntPtr l) {
		try {
			EquipConfig self=(EquipConfig)checkSelf(l);
			System.Single v;
			checkType(l,2,out v);
			self.Growup22=v;
			return 0;
		}
		catch(Exception e) {
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int get_Growup23(IntPtr l) {
		try {
			EquipConfig self=(EquipConfig)checkSelf(l);
			pushValue(l,self.Growup23);
			return 1;
		}
		catch(Exception e) {
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int set_Growup23(IntPtr l) {
		try {
			EquipConfig self=(EquipConfig)checkSelf(l);
			System.Single v;
			checkType(l,2,out v);
			self.Growup23=v;
			return 0;
		}
		catch(Exception e) {
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int get_Growup24(IntPtr l) {
		try {
			EquipConfig self=(EquipConfig)checkSelf(l);
			pushValue(l,self.Growup24);
			return 1;
		}
		catch(Exception e) {
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int set_Growup24(IntPtr l) {
		try {
			EquipConfig self=(EquipConfig)checkSelf(l);
			System.Single v;
			checkType(l,2,out v);
			self.Growup24=v;
			return 0;
		}
		catch(Exception e) {
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int get_Growup25(IntPtr l) {
		try {
			EquipConfig self=(EquipConfig)checkSelf(l);
			pushValue(l,self.Growup25);
			return 1;
		}
		catch(Exception e) {
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int set_Growup25(IntPtr l) {
		try {
			EquipConfig self=(EquipConfig)checkSelf(l);
			System.Single v;
			checkType(l,2,out v);
			self.Growup25=v;
			return 0;
		}
		catch(Exception e) {
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	/// <summary>
	/// Desc, Icon and Produce below are all plain string members, passed through unchanged in both
	/// directions.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int get_Desc(IntPtr l) {
		try {
			EquipConfig self=(EquipConfig)checkSelf(l);
			pushValue(l,self.Desc);
			return 1;
		}
		catch(Exception e) {
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int set_Desc(IntPtr l) {
		try {
			EquipConfig self=(EquipConfig)checkSelf(l);
			System.String v;
			checkType(l,2,out v);
			self.Desc=v;
			return 0;
		}
		catch(Exception e) {
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int get_Icon(IntPtr l) {
		try {
			EquipConfig self=(EquipConfig)checkSelf(l);
			pushValue(l,self.Icon);
			return 1;
		}
		catch(Exception e) {
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int set_Icon(IntPtr l) {
		try {
			EquipConfig self=(EquipConfig)checkSelf(l);
			System.String v;
			checkType(l,2,out v);
			self.Icon=v;
			return 0;
		}
		catch(Exception e) {
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int get_Produce(IntPtr l) {
		try {
			EquipConfig self=(EquipConfig)checkSelf(l);
			pushValue(l,self.Produce);
			return 1;
		}
		catch(Exception e) {
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int set_Produce(IntPtr l) {
		try {
			EquipConfig self=(EquipConfig)checkSelf(l);
			System.String v;
			checkType(l,2,out v);
			self.Produce=v;
			return 0;
		}
		catch(Exception e) {
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	/// <summary>
	/// pieceCtNo is a string, unlike the Int32 pieceCount. A script that does arithmetic with it
	/// must convert it with tonumber first.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int get_pieceCtNo(IntPtr l) {
		try {
			EquipConfig self=(EquipConfig)checkSelf(l);
			pushValue(l,self.pieceCtNo);
			return 1;
		}
		catch(Exception e) {
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int set_pieceCtNo(IntPtr l) {
		try {
			EquipConfig self=(EquipConfig)checkSelf(l);
			System.String v;
			checkType(l,2,out v);
			self.pieceCtNo=v;
			return 0;
		}
		catch(Exception e) {
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	/// <summary>
	/// IsGot is the only Boolean member. Its setter uses the Boolean overload, so Lua true and
	/// false map onto it directly, unlike the Int32 flags isGroup, IsAuction and isOpen.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int get_IsGot(IntPtr l) {
		try {
			EquipConfig self=(EquipConfig)checkSelf(l);
			pushValue(l,self.IsGot);
			return 1;
		}
		catch(Exception e) {
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int set_IsGot(IntPtr l) {
		try {
			EquipConfig self=(EquipConfig)checkSelf(l);
			System.Boolean v;
			checkType(l,2,out v);
			self.IsGot=v;
			return 0;
		}
		catch(Exception e) {
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int get_IsAuction(IntPtr l) {
		try {
			EquipConfig self=(EquipConfig)checkSelf(l);
			pushValue(l,self.IsAuction);
			return 1;
		}
		catch(Exception e) {
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int set_IsAuction(IntPtr l) {
		try {
			EquipConfig self=(EquipConfig)checkSelf(l);
			System.Int32 v;
			checkType(l,2,out v);
			// IsAuction is stored as an Int32. As with isGroup, a value of 0 is still truthy in
			// Lua, so scripts must compare it explicitly.
			self.IsAuction=v;
			return 0;
		}
		catch(Exception e) {
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int get_isOpen(IntPtr l) {
		try {
			EquipConfig self=(EquipConfig)checkSelf(l);
			pushValue(l,self.isOpen);
			return 1;
		}
		catch(Exception e) {
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int set_isOpen(IntPtr l) {
		try {
			EquipConfig self=(EquipConfig)checkSelf(l);
			System.Int32 v;
			checkType(l,2,out v);
			// isOpen is stored as an Int32 flag and is subject to the same Lua truthiness rule as
			// isGroup and IsAuction.
			self.isOpen=v;
			return 0;
		}
		catch(Exception e) {
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	/// <summary>
	/// ReqExdItem is an Int32, while Item1 and Item2 below are strings. Each member has its own
	/// getter and setter.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int get_ReqExdItem(IntPtr l) {
		try {
			EquipConfig self=(EquipConfig)checkSelf(l);
			pushValue(l,self.ReqExdItem);
			return 1;
		}
		catch(Exception e) {
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int set_ReqExdItem(IntPtr l) {
		try {
			EquipConfig self=(EquipConfig)checkSelf(l);
			System.Int32 v;
			checkType(l,2,out v);
			self.ReqExdItem=v;
			return 0;
		}
		catch(Exception e) {
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int get_Item1(IntPtr l) {
		try {
			EquipConfig self=(EquipConfig)checkSelf(l);
			pushValue(l,self.Item1);
			return 1;
		}
		catch(Exception e) {
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int set_Item1(IntPtr l) {
		try {
			EquipConfig self=(EquipConfig)checkSelf(l);
			System.String v;
			checkType(l,2,out v);
			self.Item1=v;
			return 0;
		}
		catch(Exception e) {
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int get_Item2(IntPtr l) {
		try {
			EquipConfig self=(EquipConfig)checkSelf(l);
			pushValue(l,self.Item2);
			return 1;
		}
		catch(Exception e) {
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int set_Item2(IntPtr l) {
		try {
			EquipConfig self=(EquipConfig)checkSelf(l);
			System.String v;
			checkType(l,2,out v);
			self.Item2=v;
			return 0;
		}
		catch(Exception e) {
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	/// <summary>
	/// Builds the EquipConfig type for one Lua state. getTypeTable opens the table that the
	/// addMember calls fill, and createTypeMetatable finishes it. These calls must stay in this
	/// order, and new members belong between the first and last line.
	/// </summary>
	public static void reg(IntPtr l) {
		getTypeTable(l,"EquipConfig");
		// Each addMember line binds a Lua name to a getter and setter pair. The final true
		// registers it as an instance member, used on an EquipConfig object rather than on the
		// type table. Scripts must use the name string exactly as written, including case, so lv
		// and Name keep their differing styles.
		addMember(l,"EquipType",get_EquipType,set_EquipType,true);
		// Passing null as the setter makes qualityColor readable from Lua but not assignable.
		addMember(l,"qualityColor",get_qualityColor,null,true);
		addMember(l,"EquipID",get_EquipID,set_EquipID,true);
		addMember(l,"ID",get_ID,set_ID,true);
		addMember(l,"SetID",get_SetID,set_SetID,true);
		addMember(l,"Name",get_Name,set_Name,true);
		addMember(l,"qColor",get_qColor,set_qColor,true);
		addMember(l,"qColorId",get_qColorId,set_qColorId,true);
		addMember(l,"lv",get_lv,set_lv,true);
		addMember(l,"pieceCount",get_pieceCount,set_pieceCount,true);
		addMember(l,"isGroup",get_isGroup,set_isGroup,true);
		addMember(l,"Price",get_Price,set_Price,true);
		addMember(l,"RMB",get_RMB,set_RMB,true);
		addMember(l,"MainProp1",get_MainProp1,set_MainProp1,true);
		addMember(l,"Value1",get_Value1,set_Value1,true);
		addMember(l,"MainProp2",get_MainProp2,set_MainProp2,true);
		addMember(l,"Value2",get_Value2,set_Value2,true);
		addMember(l,"SecProp1",get_SecProp1,set_SecProp1,true);
		addMember(l,"SecValue1",get_SecValue1,set_SecValue1,true);
		addMember(l,"SecProp2",get_SecProp2,set_SecProp2,true);
		addMember(l,"SecValue2",get_SecValue2,set_SecValue2,true);
		// These twelve lines register the float Growup members: six for 10 to 15 and six for 20 to
		// 25.
		addMember(l,"Growup10",get_Growup10,set_Growup10,true);
		addMember(l,"Growup11",get_Growup11,set_Growup11,true);
		addMember(l,"Growup12",get_Growup12,set_Growup12,true);
		addMember(l,"Growup13",get_Growup13,set_Growup13,true);
		addMember(l,"Growup14",get_Growup14,set_Growup14,true);
		addMember(l,"Growup15",get_Growup15,set_Growup15,true);
		addMember(l,"Growup20",get_Growup20,set_Growup20,true);
		addMember(l,"Growup21",get_Growup21,set_Growup21,true);
		addMember(l,"Growup22",get_Growup22,set_Growup22,true);
		addMember(l,"Growup23",get_Growup23,set_Growup23,true);
		addMember(l,"Growup24",get_Growup24,set_Growup24,true);
		addMember(l,"Growup25",get_Growup25,set_Growup25,true);
		addMember(l,"Desc",get_Desc,set_Desc,true);
		addMember(l,"Icon",get_Icon,set_Icon,true);
		addMember(l,"Produce",get_Produce,set_Produce,true);
		addMember(l,"pieceCtNo",get_pieceCtNo,set_pieceCtNo,true);
		// IsGot is registered like the other members. Only its setter's checkType overload
		// differs, reading a Boolean.
		addMember(l,"IsGot",get_IsGot,set_IsGot,true);
		addMember(l,"IsAuction",get_IsAuction,set_IsAuction,true);
		addMember(l,"isOpen",get_isOpen,set_isOpen,true);
		addMember(l,"ReqExdItem",get_ReqExdItem,set_ReqExdItem,true);
		addMember(l,"Item1",get_Item1,set_Item1,true);
		addMember(l,"Item2",get_Item2,set_Item2,true);
		// Attaches constructor as the creation callback and records typeof(EquipConfig) as the
		// System.Type this Lua type wraps. This closes the table opened by getTypeTable.
		createTypeMetatable(l,constructor, typeof(EquipConfig));
	}
}
