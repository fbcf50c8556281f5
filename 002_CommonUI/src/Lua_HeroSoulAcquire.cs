/*
 * Exposes the HeroSoulAcquire UI form to Lua scripts through SLua. The registration routine builds
 * a Lua type table that maps names to static callbacks, and links the table to the MFUIFormBase
 * binding as its base. Each callback reads its arguments from the Lua stack, converts them with
 * checkType or checkEnum, calls or assigns the C# member, and pushes any result back. Every
 * callback catches exceptions and re-raises them as Lua errors, so a bad argument surfaces in the
 * calling script rather than crashing the host. Most exposed fields are static, so a value set
 * from Lua is shared by every HeroSoulAcquire instance.
 */
using System;
using System.Collections.Generic;
using LuaInterface;
using SLua;
/// <summary>
/// Holds only stateless static callbacks. All state lives in HeroSoulAcquire itself, either in its
/// static fields or in the instance passed from Lua as the first stack slot.
/// </summary>
public class Lua_HeroSoulAcquire : LuaObject {
	/// <summary>
	/// Must run once while the Lua state is being set up, before any script touches
	/// HeroSoulAcquire. Members added between getTypeTable and createTypeMetatable land on the
	/// table that createTypeMetatable finishes.
	/// </summary>
	static public void reg(IntPtr l) {
		getTypeTable(l,"HeroSoulAcquire");
		// Methods are registered by delegate, so the Lua name is the callback's own name;
		// getDiffStr_s therefore keeps its _s suffix in Lua.
		addMember(l, Init);
		addMember(l, getDiffStr_s);
		// The final flag is true only for pvEStageConfigs, whose accessors read an instance
		// through checkSelf. All other properties use false, and their accessors touch static
		// fields without needing an object.
		addMember(l, "junlinItemName", get_junlinItemName, set_junlinItemName, false);
		addMember(l, "pvEStageConfigs", get_pvEStageConfigs, set_pvEStageConfigs, true);
		addMember(l, "uiFromHeroSoulAcquire", get_uiFromHeroSoulAcquire, set_uiFromHeroSoulAcquire, false);
		addMember(l, "uiFromPillage", get_uiFromPillage, set_uiFromPillage, false);
		addMember(l, "uiFromRelationEquip", get_uiFromRelationEquip, set_uiFromRelationEquip, false);
		addMember(l, "uiFromOrangeCompound", get_uiFromOrangeCompound, set_uiFromOrangeCompound, false);
		addMember(l, "uiFromGenghuanRelationEquip", get_uiFromGenghuanRelationEquip, set_uiFromGenghuanRelationEquip, false);
		addMember(l, "uiFromGenghuanOrangeCompound", get_uiFromGenghuanOrangeCompound, set_uiFromGenghuanOrangeCompound, false);
		addMember(l, "uiFromRelationActive", get_uiFromRelationActive, set_uiFromRelationActive, false);
		addMember(l, "uiFromRelationListActive", get_uiFromRelationListActive, set_uiFromRelationListActive, false);
		addMember(l, "herodata", get_herodata, set_herodata, false);
		addMember(l, "equip", get_equip, set_equip, false);
		addMember(l, "equipOrange", get_equipOrange, set_equipOrange, false);
		addMember(l, "originBuffConfig", get_originBuffConfig, set_originBuffConfig, false);
		addMember(l, "activeLevel", get_activeLevel, set_activeLevel, false);
		addMember(l, "needClose", get_needClose, set_needClose, false);
		// Passing MFUIFormBase as the parent type lets Lua code reach base-class members
		// registered by that type's own binding.
		createTypeMetatable(l, constructor, typeof(HeroSoulAcquire), typeof(MFUIFormBase));
	}

	/// <summary>
	/// Picks a HeroSoulAcquire overload by counting stack slots only, not by checking types. The
	/// first slot holds the value the constructor was invoked on, so real arguments start at index
	/// 2. For example, 8 slots give 7 constructor arguments and 9 slots give 8.
	/// </summary>
	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static public int constructor(IntPtr l) {
		try {
            // lua_gettop returns how many values are on the stack for this call, including that
            // leading slot.
            int argc = LuaDLL.lua_gettop(l);
            HeroSoulAcquire o;
            // Seven arguments: a parent form, two strings, two ints and two more strings, read
            // from slots 2 to 8 in that order.
            if(argc == 8){
				MFUIFormBase arg0;
				checkType(l,2,out arg0);
				System.String arg1;
				checkType(l,3,out arg1);
				System.String arg2;
				checkType(l,4,out arg2);
				System.Int32 arg3;
				checkType(l,5,out arg3);
				System.Int32 arg4;
				checkType(l,6,out arg4);
				System.String arg5;
				checkType(l,7,out arg5);
				System.String arg6;
				checkType(l,8,out arg6);
				o=new HeroSoulAcquire(arg0,arg1,arg2,arg3,arg4,arg5,arg6);
				pushValue(l,o);
				return 1;
			}
			else if(argc == 9){
				// Eight arguments. The second is a UERoot instead of a string, and a HeroData and
				// a List<PvEStageConfig> follow. If a value in any slot has the wrong type,
				// checkType throws, and the catch below reports it.
				MFUIFormBase arg0;
				checkType(l,2,out arg0);
				CommonUI.Editor.UI.UERoot arg1;
				checkType(l,3,out arg1);
				System.Int32 arg2;
				checkType(l,4,out arg2);
				HeroData arg3;
				checkType(l,5,out arg3);
				System.Int32 arg4;
				checkType(l,6,out arg4);
				System.Int32 arg5;
				checkType(l,7,out arg5);
				System.Collections.Generic.List<PvEStageConfig> arg6;
				checkType(l,8,out arg6);
				System.String arg7;
				checkType(l,9,out arg7);
				o=new HeroSoulAcquire(arg0,arg1,arg2,arg3,arg4,arg5,arg6,arg7);
				pushValue(l,o);
				return 1;
			}
			// Any other argument count matches neither overload and fails with this fixed message.
			LuaDLL.luaL_error(l, "New object failed.");
		}
		catch(Exception e) {
			// The exception text, including the stack trace from ToString, becomes the Lua error
			// message.
			LuaDLL.luaL_error(l, e.ToString());
		}
		return 0;
	}

	/// <summary>
	/// checkSelf takes the receiver from slot 1, so Lua must call this with colon syntax. Init
	/// returns nothing, so no values are pushed.
	/// </summary>
	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static public int Init(IntPtr l) {
		try {
			HeroSoulAcquire self=(HeroSoulAcquire)checkSelf(l);
			self.Init();
			return 0;
		}
		catch(Exception e) {
			LuaDLL.luaL_error(l, e.ToString());
		}
		return 0;
	}

	/// <summary>
	/// This is a static method: there is no self slot, and the difficulty argument is in slot 1. It
	/// is called with dot syntax on the type table.
	/// </summary>
	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static public int getDiffStr_s(IntPtr l) {
		try {
			Constants.PvEDifficultyType a1;
			// checkEnum converts the Lua value in slot 1 to a PvEDifficultyType before getDiffStr
			// maps it to the value that is pushed.
			checkEnum(l,1,out a1);
			var ret=HeroSoulAcquire.getDiffStr(a1);
			pushValue(l,ret);
			return 1;
		}
		catch(Exception e) {
			LuaDLL.luaL_error(l, e.ToString());
		}
		return 0;
	}

	/// <summary>
	/// Reads a static field, so no instance is checked. Returning 1 tells Lua that one value was
	/// pushed.
	/// </summary>
	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static public int get_junlinItemName(IntPtr l) {
		try {
			pushValue(l,HeroSoulAcquire.junlinItemName);
			return 1;
		}
		catch(Exception e) {
			LuaDLL.luaL_error(l, e.ToString());
		}
		return 0;
	}

	/// <summary>
	/// Slot 1 holds whatever the property was accessed through, so the new value is read from slot
	/// 2. This is the same layout every setter below uses.
	/// </summary>
	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static public int set_junlinItemName(IntPtr l) {
		try {
			System.String v;
			checkType(l,2,out v);
			HeroSoulAcquire.junlinItemName=v;
			return 0;
		}
		catch(Exception e) {
			LuaDLL.luaL_error(l, e.ToString());
		}
		return 0;
	}

	/// <summary>
	/// Unlike the other getters, this one needs a real instance in slot 1. It pushes the list held
	/// by that object.
	/// </summary>
	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static public int get_pvEStageConfigs(IntPtr l) {
		try {
			HeroSoulAcquire self=(HeroSoulAcquire)checkSelf(l);
			pushValue(l,self.pvEStageConfigs);
			return 1;
		}
		catch(Exception e) {
			LuaDLL.luaL_error(l, e.ToString());
		}
		return 0;
	}

	/// <summary>
	/// Replaces the list reference with whatever checkType converts from slot 2. Other instances
	/// are not touched.
	/// </summary>
	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static public int set_pvEStageConfigs(IntPtr l) {
		try {
			HeroSoulAcquire self=(HeroSoulAcquire)checkSelf(l);
			System.Collections.Generic.List<PvEStageConfig> v;
			checkType(l,2,out v);
			// Assigns the converted list as a whole. The object's previous list is no longer held
			// by this field.
			self.pvEStageConfigs=v;
			return 0;
		}
		catch(Exception e) {
			LuaDLL.luaL_error(l, e.ToString());
		}
		return 0;
	}

	/// <summary>
	/// This flag and the other uiFrom flags below are static booleans. Setting one from Lua changes
	/// it for every HeroSoulAcquire until something resets it.
	/// </summary>
	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static public int get_uiFromHeroSoulAcquire(IntPtr l) {
		try {
			pushValue(l,HeroSoulAcquire.uiFromHeroSoulAcquire);
			return 1;
		}
		catch(Exception e) {
			LuaDLL.luaL_error(l, e.ToString());
		}
		return 0;
	}

	/// <summary>
	/// checkType throws if slot 2 cannot be converted to a Boolean, and the catch turns that into a
	/// Lua error.
	/// </summary>
	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static public int set_uiFromHeroSoulAcquire(IntPtr l) {
		try {
			System.Boolean v;
			checkType(l,2,out v);
			HeroSoulAcquire.uiFromHeroSoulAcquire=v;
			return 0;
		}
		catch(Exception e) {
			LuaDLL.luaL_error(l, e.ToString());
		}
		return 0;
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static public int get_uiFromPillage(IntPtr l) {
		try {
			pushValue(l,HeroSoulAcquire.uiFromPillage);
			return 1;
		}
		catch(Exception e) {
			LuaDLL.luaL_error(l, e.ToString());
		}
		return 0;
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static public int set_uiFromPillage(IntPtr l) {
		try {
			System.Boolean v;
			checkType(l,2,out v);
			HeroSoulAcquire.uiFromPillage=v;
			return 0;
		}
		catch(Exception e) {
			LuaDLL.luaL_error(l, e.ToString());
		}
		return 0;
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static public int get_uiFromRelationEquip(IntPtr l) {
		try {
			pushValue(l,HeroSoulAcquire.uiFromRelationEquip);
			return 1;
		}
		catch(Exception e) {
			LuaDLL.luaL_error(l, e.ToString());
		}
		return 0;
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static public int set_uiFromRelationEquip(IntPtr l) {
		try {
			System.Boolean v;
			checkType(l,2,out v);
			HeroSoulAcquire.uiFromRelationEquip=v;
			return 0;
		}
		catch(Exception e) {
			LuaDLL.luaL_error(l, e.ToString());
		}
		return 0;
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static public int get_uiFromOrangeCompound(IntPtr l) {
		try {
			pushValue(l,HeroSoulAcquire.uiFromOrangeCompound);
			return 1;
		}
		catch(Exception e) {
			LuaDLL.luaL_error(l, e.ToString());
		}
		return 0;
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static public int set_uiFromOrangeCompound(IntPtr l) {
		try {
			System.Boolean v;
			checkType(l,2,out v);
			HeroSoulAcquire.uiFromOrangeCompound=v;
			return 0;
		}
		catch(Exception e) {
			LuaDLL.luaL_error(l, e.ToString());
		}
		return 0;
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static public int get_uiFromGenghuanRelationEquip(IntPtr l) {
		try {
			pushValue(l,HeroSoulAcquire.uiFromGenghuanRelationEquip);
			return 1;
		}
		catch(Exception e) {
			LuaDLL.luaL_error(l, e.ToString());
		}
		return 0;
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static public int set_uiFromGenghuanRelationEquip(IntPtr l) {
		try {
			System.Boolean v;
			checkType(l,2,out v);
			HeroSoulAcquire.uiFromGenghuanRelationEquip=v;
			return 0;
		}
		catch(Exception e) {
			LuaDLL.luaL_error(l, e.ToString());
		}
		return 0;
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static public int get_uiFromGenghuanOrangeCompound(IntPtr l) {
		try {
			pushValue(l,HeroSoulAcquire.uiFromGenghuanOrangeCompound);
			return 1;
		}
		catch(Exception e) {
			LuaDLL.luaL_error(l, e.ToString());
		}
		return 0;
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static public int set_uiFromGenghuanOrangeCompound(IntPtr l) {
		try {
			System.Boolean v;
			checkType(l,2,out v);
			HeroSoulAcquire.uiFromGenghuanOrangeCompound=v;
			return 0;
		}
		catch(Exception e) {
			LuaDLL.luaL_error(l, e.ToString());
		}
		return 0;
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static public int get_uiFromRelationActive(IntPtr l) {
		try {
			pushValue(l,HeroSoulAcquire.uiFromRelationActive);
			return 1;
		}
		catch(Exception e) {
			LuaDLL.luaL_error(l, e.ToString());
		}
		return 0;
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static public int set_uiFromRelationActive(IntPtr l) {
		try {
			System.Boolean v;
			checkType(l,2,out v);
			HeroSoulAcquire.uiFromRelationActive=v;
			return 0;
		}
		catch(Exception e) {
			LuaDLL.luaL_error(l, e.ToString());
		}
		return 0;
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static public int get_uiFromRelationListActive(IntPtr l) {
		try {
			pushValue(l,HeroSoulAcquire.uiFromRelationListActive);
			return 1;
		}
		catch(Exception e) {
			LuaDLL.luaL_error(l, e.ToString());
		}
		return 0;
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static public int set_uiFromRelationListActive(IntPtr l) {
		try {
			System.Boolean v;
			checkType(l,2,out v);
			HeroSoulAcquire.uiFromRelationListActive=v;
			return 0;
		}
		catch(Exception e) {
			LuaDLL.luaL_error(l, e.ToString());
		}
		return 0;
	}

	/// <summary>
	/// Pushes the static HeroData shared by all instances. It is separate from the HeroData that
	/// the 8-argument constructor receives.
	/// </summary>
	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static public int get_herodata(IntPtr l) {
		try {
			pushValue(l,HeroSoulAcquire.herodata);
			return 1;
		}
		catch(Exception e) {
			LuaDLL.luaL_error(l, e.ToString());
		}
		return 0;
	}

	/// <summary>
	/// Overwrites the shared HeroData. Any form that reads herodata afterwards sees this value.
	/// </summary>
	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static public int set_herodata(IntPtr l) {
		try {
			HeroData v;
			checkType(l,2,out v);
			HeroSoulAcquire.herodata=v;
			return 0;
		}
		catch(Exception e) {
			LuaDLL.luaL_error(l, e.ToString());
		}
		return 0;
	}

	/// <summary>
	/// equip and equipOrange are two separate static EquipsItemData slots with identical accessors.
	/// </summary>
	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static public int get_equip(IntPtr l) {
		try {
			pushValue(l,HeroSoulAcquire.equip);
			return 1;
		}
		catch(Exception e) {
			LuaDLL.luaL_error(l, e.ToString());
		}
		return 0;
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static public int set_equip(IntPtr l) {
		try {
			EquipsItemData v;
			checkType(l,2,out v);
			HeroSoulAcquire.equip=v;
			return 0;
		}
		catch(Exception e) {
			LuaDLL.luaL_error(l, e.ToString());
		}
		return 0;
	}

	/// <summary>
	/// Pushes the second EquipsItemData slot. It is read and written independently of equip.
	/// </summary>
	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static public int get_equipOrange(IntPtr l) {
		try {
			pushValue(l,HeroSoulAcquire.equipOrange);
			return 1;
		}
		catch(Exception e) {
			LuaDLL.luaL_error(l, e.ToString());
		}
		return 0;
	}

	/// <summary>
	/// Assigning equipOrange leaves equip unchanged, and assigning equip leaves equipOrange
	/// unchanged.
	/// </summary>
	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static public int set_equipOrange(IntPtr l) {
		try {
			EquipsItemData v;
			checkType(l,2,out v);
			HeroSoulAcquire.equipOrange=v;
			return 0;
		}
		catch(Exception e) {
			LuaDLL.luaL_error(l, e.ToString());
		}
		return 0;
	}

	/// <summary>
	/// Pushes the static YuanfenBuffConfig as a Lua object.
	/// </summary>
	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static public int get_originBuffConfig(IntPtr l) {
		try {
			pushValue(l,HeroSoulAcquire.originBuffConfig);
			return 1;
		}
		catch(Exception e) {
			LuaDLL.luaL_error(l, e.ToString());
		}
		return 0;
	}

	/// <summary>
	/// Stores a YuanfenBuffConfig converted from slot 2 into the static field.
	/// </summary>
	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static public int set_originBuffConfig(IntPtr l) {
		try {
			YuanfenBuffConfig v;
			checkType(l,2,out v);
			HeroSoulAcquire.originBuffConfig=v;
			return 0;
		}
		catch(Exception e) {
			LuaDLL.luaL_error(l, e.ToString());
		}
		return 0;
	}

	/// <summary>
	/// Pushes the shared static integer.
	/// </summary>
	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static public int get_activeLevel(IntPtr l) {
		try {
			pushValue(l,HeroSoulAcquire.activeLevel);
			return 1;
		}
		catch(Exception e) {
			LuaDLL.luaL_error(l, e.ToString());
		}
		return 0;
	}

	/// <summary>
	/// The value from slot 2 is converted to Int32 by checkType before it is stored in the static
	/// field.
	/// </summary>
	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static public int set_activeLevel(IntPtr l) {
		try {
			System.Int32 v;
			checkType(l,2,out v);
			HeroSoulAcquire.activeLevel=v;
			return 0;
		}
		catch(Exception e) {
			LuaDLL.luaL_error(l, e.ToString());
		}
		return 0;
	}

	/// <summary>
	/// Reads the static needClose flag. As with the other static fields, no instance is needed.
	/// </summary>
	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static public int get_needClose(IntPtr l) {
		try {
			pushValue(l,HeroSoulAcquire.needClose);
			return 1;
		}
		catch(Exception e) {
			LuaDLL.luaL_error(l, e.ToString());
		}
		return 0;
	}

	/// <summary>
	/// Like the uiFrom flags, this boolean is static, so a write here applies to every instance.
	/// </summary>
	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static public int set_needClose(IntPtr l) {
		try {
			System.Boolean v;
			checkType(l,2,out v);
			// Setters return 0 because assigning a value produces no result for Lua.
			HeroSoulAcquire.needClose=v;
			return 0;
		}
		catch(Exception e) {
			LuaDLL.luaL_error(l, e.ToString());
		}
		return 0;
	}
}
