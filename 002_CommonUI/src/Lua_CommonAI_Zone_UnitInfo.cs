/// <summary>
/// Exposes CommonAI.Zone.UnitInfo to Lua scripts through SLua. reg fills a type table named
/// "CommonAI.Zone.UnitInfo" with four methods and forty-nine properties, then creates the metatable
/// that also carries the constructor. Forty-seven properties get a getter and a setter; TemplateID
/// and UTypeAsInt get only a getter. Each wrapper follows the same steps. It reads the UnitInfo
/// from stack slot 1 and reads any argument or new value from slot 2. It then touches the object,
/// pushes any result and returns how many values it pushed. It keeps no state of its own beyond the
/// Lua state pointer it is handed, and reg must run before a script can see any of these members.
/// </summary>
public class Lua_CommonAI_Zone_UnitInfo : SLua.LuaObject {
	/// <summary>
	/// The callback attribute marks each wrapper as a static function that native Lua code calls
	/// through a LuaCSFunction delegate; ahead-of-time compiled platforms need this mark to build
	/// the native entry point. The constructor ignores any arguments Lua passes and always builds
	/// an empty UnitInfo with the parameterless constructor.
	/// </summary>
	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	public static int constructor(System.IntPtr l) {
		try {
			CommonAI.Zone.UnitInfo o;
			o=new CommonAI.Zone.UnitInfo();
			// The new object goes onto the Lua stack as a userdata, and the method returns 1 to
			// tell Lua that exactly one result was left on the stack.
			SLua.LuaObject.pushValue(l,o);
			return 1;
		}
		catch(System.Exception e) {
			// Every wrapper turns a .NET exception into a Lua error carrying e.ToString(), so the
			// script sees the exception type, message and stack trace. luaL_error raises the error
			// inside Lua. The return 0 after it is there because C# requires every path to return
			// a value.
			LuaInterface.LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}

	/// <summary>
	/// GetID is registered as a method, so scripts call it with colon syntax (unit:GetID()), which
	/// places the object in slot 1 and leaves slot 2 free for arguments.
	/// </summary>
	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	public static int GetID(System.IntPtr l) {
		try {
			// checkSelf reads slot 1 and the cast narrows it to UnitInfo. If a script calls the
			// method with a dot instead of a colon, or on a different type, the failure lands in
			// the catch below and surfaces as a Lua error.
			CommonAI.Zone.UnitInfo self=(CommonAI.Zone.UnitInfo)SLua.LuaObject.checkSelf(l);
			System.Int32 ret=self.GetID();
			// The Int32 result reaches Lua as a plain number, and the return of 1 is the result
			// count.
			SLua.LuaObject.pushValue(l,ret);
			return 1;
		}
		catch(System.Exception e) {
			LuaInterface.LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}

	/// <summary>
	/// WriteExternal takes one argument, an IOutputStream in slot 2, hands it to the object's own
	/// WriteExternal, and returns nothing to Lua.
	/// </summary>
	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	public static int WriteExternal(System.IntPtr l) {
		try {
			CommonAI.Zone.UnitInfo self=(CommonAI.Zone.UnitInfo)SLua.LuaObject.checkSelf(l);
			CommonLang.IO.IOutputStream a1;
			// The generic checkType reads slot 2 as an IOutputStream, so any object implementing
			// that interface is accepted. Any exception raised while converting it ends in the
			// catch.
			SLua.LuaObject.checkType<CommonLang.IO.IOutputStream>(l,2,out a1);
			self.WriteExternal(a1);
			// Returning 0 means the Lua call yields no values, even if WriteExternal changed the
			// stream.
			return 0;
		}
		catch(System.Exception e) {
			LuaInterface.LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}

	/// <summary>
	/// ReadExternal has the same layout as WriteExternal: the object is in slot 1 and an
	/// IInputStream in slot 2, and no values come back to Lua.
	/// </summary>
	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	public static int ReadExternal(System.IntPtr l) {
		try {
			CommonAI.Zone.UnitInfo self=(CommonAI.Zone.UnitInfo)SLua.LuaObject.checkSelf(l);
			CommonLang.IO.IInputStream a1;
			// Slot 2 must hold an object implementing CommonLang.IO.IInputStream. An output stream
			// passed here ends in the catch, not in a silent no-op.
			SLua.LuaObject.checkType<CommonLang.IO.IInputStream>(l,2,out a1);
			self.ReadExternal(a1);
			return 0;
		}
		catch(System.Exception e) {
			LuaInterface.LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}

	/// <summary>
	/// GetSkillByID reads an Int32 from slot 2 and returns whatever LaunchSkill the object's
	/// GetSkillByID gives for it, as one Lua value.
	/// </summary>
	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	public static int GetSkillByID(System.IntPtr l) {
		try {
			CommonAI.Zone.UnitInfo self=(CommonAI.Zone.UnitInfo)SLua.LuaObject.checkSelf(l);
			System.Int32 a1;
			// The non-generic checkType overload for Int32 converts the Lua number in slot 2. For
			// example, unit:GetSkillByID(1001) arrives here as a1 = 1001.
			SLua.LuaObject.checkType(l,2,out a1);
			CommonAI.Zone.LaunchSkill ret=self.GetSkillByID(a1);
			// One value is always pushed on success, so the Lua call yields exactly one result
			// whatever LaunchSkill came back.
			SLua.LuaObject.pushValue(l,ret);
			return 1;
		}
		catch(System.Exception e) {
			LuaInterface.LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}

	/// <summary>
	/// Property getters are called by SLua with the object in slot 1 and return one value.
	/// Assigning unit.UType in Lua goes to set_UType, and reading it comes here.
	/// </summary>
	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	public static int get_UType(System.IntPtr l) {
		try {
			CommonAI.Zone.UnitInfo self=(CommonAI.Zone.UnitInfo)SLua.LuaObject.checkSelf(l);
			// UType goes out through pushEnum after a cast to int, so Lua receives the numeric
			// value of the UnitType member, not its name. A member whose underlying value is 2
			// reaches the script as 2.
			SLua.LuaObject.pushEnum(l,(int)self.UType);
			return 1;
		}
		catch(System.Exception e) {
			LuaInterface.LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}

	/// <summary>
	/// Setters receive the object in slot 1 and the value being assigned in slot 2. That is why
	/// every setter below reads index 2 and returns 0.
	/// </summary>
	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	public static int set_UType(System.IntPtr l) {
		try {
			CommonAI.Zone.UnitInfo self=(CommonAI.Zone.UnitInfo)SLua.LuaObject.checkSelf(l);
			CommonAI.Zone.UnitInfo.UnitType v;
			// checkEnum turns the Lua value in slot 2 back into UnitInfo.UnitType, mirroring the
			// int conversion the getter uses. The two calls must stay matched or a value read and
			// written back would change.
			SLua.LuaObject.checkEnum<CommonAI.Zone.UnitInfo.UnitType>(l,2, out v);
			self.UType=v;
			// A setter pushes nothing, so it returns 0. The assignment in Lua has no result of its
			// own.
			return 0;
		}
		catch(System.Exception e) {
			LuaInterface.LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}

	/// <summary>
	/// get_ID reads the ID member directly, while the GetID method above goes through
	/// UnitInfo.GetID(). The two are registered separately and reach Lua by different names.
	/// </summary>
	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	public static int get_ID(System.IntPtr l) {
		try {
			CommonAI.Zone.UnitInfo self=(CommonAI.Zone.UnitInfo)SLua.LuaObject.checkSelf(l);
			SLua.LuaObject.pushValue(l,self.ID);
			return 1;
		}
		catch(System.Exception e) {
			LuaInterface.LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}

	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	public static int set_ID(System.IntPtr l) {
		try {
			CommonAI.Zone.UnitInfo self=(CommonAI.Zone.UnitInfo)SLua.LuaObject.checkSelf(l);
			System.Int32 v;
			// The Int32 overload of checkType reads the number in slot 2; the setter then stores
			// it straight into the object with no range check here.
			SLua.LuaObject.checkType(l,2,out v);
			self.ID=v;
			return 0;
		}
		catch(System.Exception e) {
			LuaInterface.LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}

	/// <summary>
	/// Name is pushed as a Lua string.
	/// </summary>
	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	public static int get_Name(System.IntPtr l) {
		try {
			CommonAI.Zone.UnitInfo self=(CommonAI.Zone.UnitInfo)SLua.LuaObject.checkSelf(l);
			SLua.LuaObject.pushValue(l,self.Name);
			return 1;
		}
		catch(System.Exception e) {
			LuaInterface.LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}

	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	public static int set_Name(System.IntPtr l) {
		try {
			CommonAI.Zone.UnitInfo self=(CommonAI.Zone.UnitInfo)SLua.LuaObject.checkSelf(l);
			System.String v;
			// set_Name reads slot 2 with the String overload of checkType and stores the result as
			// it is.
			SLua.LuaObject.checkType(l,2,out v);
			self.Name=v;
			return 0;
		}
		catch(System.Exception e) {
			LuaInterface.LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}

	/// <summary>
	/// IsElite reaches Lua as a boolean.
	/// </summary>
	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	public static int get_IsElite(System.IntPtr l) {
		try {
			CommonAI.Zone.UnitInfo self=(CommonAI.Zone.UnitInfo)SLua.LuaObject.checkSelf(l);
			SLua.LuaObject.pushValue(l,self.IsElite);
			return 1;
		}
		catch(System.Exception e) {
			LuaInterface.LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}

	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	public static int set_IsElite(System.IntPtr l) {
		try {
			CommonAI.Zone.UnitInfo self=(CommonAI.Zone.UnitInfo)SLua.LuaObject.checkSelf(l);
			System.Boolean v;
			// The Boolean overload of checkType converts slot 2, and the setter writes the result
			// without further checks.
			SLua.LuaObject.checkType(l,2,out v);
			self.IsElite=v;
			return 0;
		}
		catch(System.Exception e) {
			LuaInterface.LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}

	/// <summary>
	/// FileName follows the same string pattern as Name, with its own getter and setter pair.
	/// </summary>
	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	public static int get_FileName(System.IntPtr l) {
		try {
			CommonAI.Zone.UnitInfo self=(CommonAI.Zone.UnitInfo)SLua.LuaObject.checkSelf(l);
			SLua.LuaObject.pushValue(l,self.FileName);
			return 1;
		}
		catch(System.Exception e) {
			LuaInterface.LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}

	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	public static int set_FileName(System.IntPtr l) {
		try {
			CommonAI.Zone.UnitInfo self=(CommonAI.Zone.UnitInfo)SLua.LuaObject.checkSelf(l);
			System.String v;
			SLua.LuaObject.checkType(l,2,out v);
			self.FileName=v;
			return 0;
		}
		catch(System.Exception e) {
			LuaInterface.LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}

	/// <summary>
	/// SpawnEffect, DeadEffect, RemovedEffect, CrushEffect and DamageEffect all hold a
	/// CommonAI.Zone.LaunchEffect. Each getter pushes the stored object back as it is.
	/// </summary>
	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	public static int get_SpawnEffect(System.IntPtr l) {
		try {
			CommonAI.Zone.UnitInfo self=(CommonAI.Zone.UnitInfo)SLua.LuaObject.checkSelf(l);
			SLua.LuaObject.pushValue(l,self.SpawnEffect);
			return 1;
		}
		catch(System.Exception e) {
			LuaInterface.LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}

	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	public static int set_SpawnEffect(System.IntPtr l) {
		try {
			CommonAI.Zone.UnitInfo self=(CommonAI.Zone.UnitInfo)SLua.LuaObject.checkSelf(l);
			CommonAI.Zone.LaunchEffect v;
			// Assigning an effect from Lua requires a LaunchEffect in slot 2, read by the generic
			// checkType. A plain table or string in its place becomes a Lua error through the
			// catch.
			SLua.LuaObject.checkType<CommonAI.Zone.LaunchEffect>(l,2,out v);
			self.SpawnEffect=v;
			return 0;
		}
		catch(System.Exception e) {
			LuaInterface.LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}

	/// <summary>
	/// DeadEffect has the same shape as SpawnEffect, reading the DeadEffect member.
	/// </summary>
	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	public static int get_DeadEffect(System.IntPtr l) {
		try {
			CommonAI.Zone.UnitInfo self=(CommonAI.Zone.UnitInfo)SLua.LuaObject.checkSelf(l);
			SLua.LuaObject.pushValue(l,self.DeadEffect);
			return 1;
		}
		catch(System.Exception e) {
			LuaInterface.LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}

	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	public static int set_DeadEffect(System.IntPtr l) {
		try {
			CommonAI.Zone.UnitInfo self=(CommonAI.Zone.UnitInfo)SLua.LuaObject.checkSelf(l);
			CommonAI.Zone.LaunchEffect v;
			// The generic LaunchEffect overload reads slot 2 here as for SpawnEffect, and the
			// result is stored in DeadEffect.
			SLua.LuaObject.checkType<CommonAI.Zone.LaunchEffect>(l,2,out v);
			self.DeadEffect=v;
			return 0;
		}
		catch(System.Exception e) {
			LuaInterface.LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}

	/// <summary>
	/// RemovedEffect is another LaunchEffect slot with the same getter and setter layout.
	/// </summary>
	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	public static int get_RemovedEffect(System.IntPtr l) {
		try {
			CommonAI.Zone.UnitInfo self=(CommonAI.Zone.UnitInfo)SLua.LuaObject.checkSelf(l);
			SLua.LuaObject.pushValue(l,self.RemovedEffect);
			return 1;
		}
		catch(System.Exception e) {
			LuaInterface.LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}

	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	public static int set_RemovedEffect(System.IntPtr l) {
		try {
			CommonAI.Zone.UnitInfo self=(CommonAI.Zone.UnitInfo)SLua.LuaObject.checkSelf(l);
			CommonAI.Zone.LaunchEffect v;
			SLua.LuaObject.checkType<CommonAI.Zone.LaunchEffect>(l,2,out v);
			self.RemovedEffect=v;
			return 0;
		}
		catch(System.Exception e) {
			LuaInterface.LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}

	/// <summary>
	/// CrushEffect is exposed with the same LaunchEffect pattern.
	/// </summary>
	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	public static int get_CrushEffect(System.IntPtr l) {
		try {
			CommonAI.Zone.UnitInfo self=(CommonAI.Zone.UnitInfo)SLua.LuaObject.checkSelf(l);
			SLua.LuaObject.pushValue(l,self.CrushEffect);
			return 1;
		}
		catch(System.Exception e) {
			LuaInterface.LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}

	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	public static int set_CrushEffect(System.IntPtr l) {
		try {
			CommonAI.Zone.UnitInfo self=(CommonAI.Zone.UnitInfo)SLua.LuaObject.checkSelf(l);
			CommonAI.Zone.LaunchEffect v;
			SLua.LuaObject.checkType<CommonAI.Zone.LaunchEffect>(l,2,out v);
			self.CrushEffect=v;
			return 0;
		}
		catch(System.Exception e) {
			LuaInterface.LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}

	/// <summary>
	/// DamageEffect is the last of the five LaunchEffect properties.
	/// </summary>
	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	public static int get_DamageEffect(System.IntPtr l) {
		try {
			CommonAI.Zone.UnitInfo self=(CommonAI.Zone.UnitInfo)SLua.LuaObject.checkSelf(l);
			SLua.LuaObject.pushValue(l,self.DamageEffect);
			return 1;
		}
		catch(System.Exception e) {
			LuaInterface.LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}

	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	public static int set_DamageEffect(System.IntPtr l) {
		try {
			CommonAI.Zone.UnitInfo self=(CommonAI.Zone.UnitInfo)SLua.LuaObject.checkSelf(l);
			CommonAI.Zone.LaunchEffect v;
			SLua.LuaObject.checkType<CommonAI.Zone.LaunchEffect>(l,2,out v);
			self.DamageEffect=v;
			return 0;
		}
		catch(System.Exception e) {
			LuaInterface.LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}

	/// <summary>
	/// BodyScale, BodyHeight, BodySize and BodyHitSize are System.Single values, pushed to Lua as
	/// numbers.
	/// </summary>
	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	public static int get_BodyScale(System.IntPtr l) {
		try {
			CommonAI.Zone.UnitInfo self=(CommonAI.Zone.UnitInfo)SLua.LuaObject.checkSelf(l);
			SLua.LuaObject.pushValue(l,self.BodyScale);
			return 1;
		}
		catch(System.Exception e) {
			LuaInterface.LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}

	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	public static int set_BodyScale(System.IntPtr l) {
		try {
			CommonAI.Zone.UnitInfo self=(CommonAI.Zone.UnitInfo)SLua.LuaObject.checkSelf(l);
			System.Single v;
			// The out variable is a System.Single, so the Lua number is stored at float precision.
			// For example, 0.1 assigned from a script is held as the nearest float, not the exact
			// double.
			SLua.LuaObject.checkType(l,2,out v);
			self.BodyScale=v;
			return 0;
		}
		catch(System.Exception e) {
			LuaInterface.LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}

	/// <summary>
	/// BodyHeight uses the same float getter as BodyScale.
	/// </summary>
	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	public static int get_BodyHeight(System.IntPtr l) {
		try {
			CommonAI.Zone.UnitInfo self=(CommonAI.Zone.UnitInfo)SLua.LuaObject.checkSelf(l);
			SLua.LuaObject.pushValue(l,self.BodyHeight);
			return 1;
		}
		catch(System.Exception e) {
			LuaInterface.LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}

	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	public static int set_BodyHeight(System.IntPtr l) {
		try {
			CommonAI.Zone.UnitInfo self=(CommonAI.Zone.UnitInfo)SLua.LuaObject.checkSelf(l);
			System.Single v;
			// Like set_BodyScale, this stores a float, so values read back from Lua may differ
			// from the assigned number in the low digits.
			SLua.LuaObject.checkType(l,2,out v);
			self.BodyHeight=v;
			return 0;
		}
		catch(System.Exception e) {
			LuaInterface.LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}

	/// <summary>
	/// BodySize is another float property with a matching setter.
	/// </summary>
	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	public static int get_BodySize(System.IntPtr l) {
		try {
			CommonAI.Zone.UnitInfo self=(CommonAI.Zone.UnitInfo)SLua.LuaObject.checkSelf(l);
			SLua.LuaObject.pushValue(l,self.BodySize);
			return 1;
		}
		catch(System.Exception e) {
			LuaInterface.LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}

	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	public static int set_BodySize(System.IntPtr l) {
		try {
			CommonAI.Zone.UnitInfo self=(CommonAI.Zone.UnitInfo)SLua.LuaObject.checkSelf(l);
			System.Single v;
			SLua.LuaObject.checkType(l,2,out v);
			self.BodySize=v;
			return 0;
		}
		catch(System.Exception e) {
			LuaInterface.LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}

	/// <summary>
	/// BodyHitSize is a separate float from BodySize, with its own getter and setter.
	/// </summary>
	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	public static int get_BodyHitSize(System.IntPtr l) {
		try {
			CommonAI.Zone.UnitInfo self=(CommonAI.Zone.UnitInfo)SLua.LuaObject.checkSelf(l);
			SLua.LuaObject.pushValue(l,self.BodyHitSize);
			return 1;
		}
		catch(System.Exception e) {
			LuaInterface.LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}

	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	public static int set_BodyHitSize(System.IntPtr l) {
		try {
			CommonAI.Zone.UnitInfo self=(CommonAI.Zone.UnitInfo)SLua.LuaObject.checkSelf(l);
			System.Single v;
			SLua.LuaObject.checkType(l,2,out v);
			self.BodyHitSize=v;
			return 0;
		}
		catch(System.Exception e) {
			LuaInterface.LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}

	/// <summary>
	/// GuardRange, GuardRangeLimit and GuardRangeGroup are three independent float members. The
	/// wrappers do not compare them with each other or enforce any ordering between them.
	/// </summary>
	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	public static int get_GuardRange(System.IntPtr l) {
		try {
			CommonAI.Zone.UnitInfo self=(CommonAI.Zone.UnitInfo)SLua.LuaObject.checkSelf(l);
			SLua.LuaObject.pushValue(l,self.GuardRange);
			return 1;
		}
		catch(System.Exception e) {
			LuaInterface.LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}

	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	public static int set_GuardRange(System.IntPtr l) {
		try {
			CommonAI.Zone.UnitInfo self=(CommonAI.Zone.UnitInfo)SLua.LuaObject.checkSelf(l);
			System.Single v;
			// The value is converted to float and assigned directly. Negative or zero values pass
			// through unchanged here.
			SLua.LuaObject.checkType(l,2,out v);
			self.GuardRange=v;
			return 0;
		}
		catch(System.Exception e) {
			LuaInterface.LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}

	/// <summary>
	/// GuardRangeLimit is read and written as its own float.
	/// </summary>
	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	public static int get_GuardRangeLimit(System.IntPtr l) {
		try {
			CommonAI.Zone.UnitInfo self=(CommonAI.Zone.UnitInfo)SLua.LuaObject.checkSelf(l);
			SLua.LuaObject.pushValue(l,self.GuardRangeLimit);
			return 1;
		}
		catch(System.Exception e) {
			LuaInterface.LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}

	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	public static int set_GuardRangeLimit(System.IntPtr l) {
		try {
			CommonAI.Zone.UnitInfo self=(CommonAI.Zone.UnitInfo)SLua.LuaObject.checkSelf(l);
			System.Single v;
			SLua.LuaObject.checkType(l,2,out v);
			self.GuardRangeLimit=v;
			return 0;
		}
		catch(System.Exception e) {
			LuaInterface.LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}

	/// <summary>
	/// GuardRangeGroup completes the three guard-range floats.
	/// </summary>
	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	public static int get_GuardRangeGroup(System.IntPtr l) {
		try {
			CommonAI.Zone.UnitInfo self=(CommonAI.Zone.UnitInfo)SLua.LuaObject.checkSelf(l);
			SLua.LuaObject.pushValue(l,self.GuardRangeGroup);
			return 1;
		}
		catch(System.Exception e) {
			LuaInterface.LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}

	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	public static int set_GuardRangeGroup(System.IntPtr l) {
		try {
			CommonAI.Zone.UnitInfo self=(CommonAI.Zone.UnitInfo)SLua.LuaObject.checkSelf(l);
			System.Single v;
			SLua.LuaObject.checkType(l,2,out v);
			self.GuardRangeGroup=v;
			return 0;
		}
		catch(System.Exception e) {
			LuaInterface.LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}

	/// <summary>
	/// Weight is an Int32 property, unlike the float body sizes above it.
	/// </summary>
	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	public static int get_Weight(System.IntPtr l) {
		try {
			CommonAI.Zone.UnitInfo self=(CommonAI.Zone.UnitInfo)SLua.LuaObject.checkSelf(l);
			SLua.LuaObject.pushValue(l,self.Weight);
			return 1;
		}
		catch(System.Exception e) {
			LuaInterface.LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}

	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	public static int set_Weight(System.IntPtr l) {
		try {
			CommonAI.Zone.UnitInfo self=(CommonAI.Zone.UnitInfo)SLua.LuaObject.checkSelf(l);
			System.Int32 v;
			// The Int32 overload of checkType reads the Lua number in slot 2 before it is stored
			// in Weight.
			SLua.LuaObject.checkType(l,2,out v);
			self.Weight=v;
			return 0;
		}
		catch(System.Exception e) {
			LuaInterface.LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}

	/// <summary>
	/// IsMoveable and IsTurnable are separate booleans, each with its own getter and setter.
	/// </summary>
	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	public static int get_IsMoveable(System.IntPtr l) {
		try {
			CommonAI.Zone.UnitInfo self=(CommonAI.Zone.UnitInfo)SLua.LuaObject.checkSelf(l);
			SLua.LuaObject.pushValue(l,self.IsMoveable);
			return 1;
		}
		catch(System.Exception e) {
			LuaInterface.LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}

	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	public static int set_IsMoveable(System.IntPtr l) {
		try {
			CommonAI.Zone.UnitInfo self=(CommonAI.Zone.UnitInfo)SLua.LuaObject.checkSelf(l);
			System.Boolean v;
			SLua.LuaObject.checkType(l,2,out v);
			self.IsMoveable=v;
			return 0;
		}
		catch(System.Exception e) {
			LuaInterface.LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}

	/// <summary>
	/// IsTurnable is the second boolean of the pair.
	/// </summary>
	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	public static int get_IsTurnable(System.IntPtr l) {
		try {
			CommonAI.Zone.UnitInfo self=(CommonAI.Zone.UnitInfo)SLua.LuaObject.checkSelf(l);
			SLua.LuaObject.pushValue(l,self.IsTurnable);
			return 1;
		}
		catch(System.Exception e) {
			LuaInterface.LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}

	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	public static int set_IsTurnable(System.IntPtr l) {
		try {
			CommonAI.Zone.UnitInfo self=(CommonAI.Zone.UnitInfo)SLua.LuaObject.checkSelf(l);
			System.Boolean v;
			SLua.LuaObject.checkType(l,2,out v);
			self.IsTurnable=v;
			return 0;
		}
		catch(System.Exception e) {
			LuaInterface.LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}

	/// <summary>
	/// MoveSpeedSEC is a float property.
	/// </summary>
	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	public static int get_MoveSpeedSEC(System.IntPtr l) {
		try {
			CommonAI.Zone.UnitInfo self=(CommonAI.Zone.UnitInfo)SLua.LuaObject.checkSelf(l);
			SLua.LuaObject.pushValue(l,self.MoveSpeedSEC);
			return 1;
		}
		catch(System.Exception e) {
			LuaInterface.LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}

	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	public static int set_MoveSpeedSEC(System.IntPtr l) {
		try {
			CommonAI.Zone.UnitInfo self=(CommonAI.Zone.UnitInfo)SLua.LuaObject.checkSelf(l);
			System.Single v;
			SLua.LuaObject.checkType(l,2,out v);
			self.MoveSpeedSEC=v;
			return 0;
		}
		catch(System.Exception e) {
			LuaInterface.LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}

	/// <summary>
	/// DamageTimeMS is stored as an Int32, so scripts assign a whole number.
	/// </summary>
	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	public static int get_DamageTimeMS(System.IntPtr l) {
		try {
			CommonAI.Zone.UnitInfo self=(CommonAI.Zone.UnitInfo)SLua.LuaObject.checkSelf(l);
			SLua.LuaObject.pushValue(l,self.DamageTimeMS);
			return 1;
		}
		catch(System.Exception e) {
			LuaInterface.LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}

	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	public static int set_DamageTimeMS(System.IntPtr l) {
		try {
			CommonAI.Zone.UnitInfo self=(CommonAI.Zone.UnitInfo)SLua.LuaObject.checkSelf(l);
			System.Int32 v;
			SLua.LuaObject.checkType(l,2,out v);
			self.DamageTimeMS=v;
			return 0;
		}
		catch(System.Exception e) {
			LuaInterface.LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}

	/// <summary>
	/// BaseSkillID holds a CommonAI.Zone.LaunchSkill object, not a number, and the getter pushes
	/// that object.
	/// </summary>
	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	public static int get_BaseSkillID(System.IntPtr l) {
		try {
			CommonAI.Zone.UnitInfo self=(CommonAI.Zone.UnitInfo)SLua.LuaObject.checkSelf(l);
			SLua.LuaObject.pushValue(l,self.BaseSkillID);
			return 1;
		}
		catch(System.Exception e) {
			LuaInterface.LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}

	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	public static int set_BaseSkillID(System.IntPtr l) {
		try {
			CommonAI.Zone.UnitInfo self=(CommonAI.Zone.UnitInfo)SLua.LuaObject.checkSelf(l);
			CommonAI.Zone.LaunchSkill v;
			// Assigning BaseSkillID from Lua needs a LaunchSkill in slot 2. A bare skill number
			// goes through this generic checkType and any failure surfaces via the catch.
			SLua.LuaObject.checkType<CommonAI.Zone.LaunchSkill>(l,2,out v);
			self.BaseSkillID=v;
			return 0;
		}
		catch(System.Exception e) {
			LuaInterface.LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}

	/// <summary>
	/// Skills is pushed as the List&lt;LaunchSkill&gt; object held by the unit, not converted to a
	/// Lua table here.
	/// </summary>
	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	public static int get_Skills(System.IntPtr l) {
		try {
			CommonAI.Zone.UnitInfo self=(CommonAI.Zone.UnitInfo)SLua.LuaObject.checkSelf(l);
			SLua.LuaObject.pushValue(l,self.Skills);
			return 1;
		}
		catch(System.Exception e) {
			LuaInterface.LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}

	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	public static int set_Skills(System.IntPtr l) {
		try {
			CommonAI.Zone.UnitInfo self=(CommonAI.Zone.UnitInfo)SLua.LuaObject.checkSelf(l);
			System.Collections.Generic.List<CommonAI.Zone.LaunchSkill> v;
			// The setter replaces the whole Skills member with the List<LaunchSkill> read from
			// slot 2, so the unit then holds the list the script supplied.
			SLua.LuaObject.checkType<System.Collections.Generic.List<CommonAI.Zone.LaunchSkill>>(l,2,out v);
			self.Skills=v;
			return 0;
		}
		catch(System.Exception e) {
			LuaInterface.LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}

	/// <summary>
	/// Triggers works like Skills but with a List&lt;CommonAI.Zone.LaunchTrigger&gt;.
	/// </summary>
	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	public static int get_Triggers(System.IntPtr l) {
		try {
			CommonAI.Zone.UnitInfo self=(CommonAI.Zone.UnitInfo)SLua.LuaObject.checkSelf(l);
			SLua.LuaObject.pushValue(l,self.Triggers);
			return 1;
		}
		catch(System.Exception e) {
			LuaInterface.LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}

	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	public static int set_Triggers(System.IntPtr l) {
		try {
			CommonAI.Zone.UnitInfo self=(CommonAI.Zone.UnitInfo)SLua.LuaObject.checkSelf(l);
			System.Collections.Generic.List<CommonAI.Zone.LaunchTrigger> v;
			// As with Skills, the assignment swaps in the entire list given by the script.
			SLua.LuaObject.checkType<System.Collections.Generic.List<CommonAI.Zone.LaunchTrigger>>(l,2,out v);
			self.Triggers=v;
			return 0;
		}
		catch(System.Exception e) {
			LuaInterface.LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}

	/// <summary>
	/// LaunchSpellHeight and LaunchSpellRadius are floats.
	/// </summary>
	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	public static int get_LaunchSpellHeight(System.IntPtr l) {
		try {
			CommonAI.Zone.UnitInfo self=(CommonAI.Zone.UnitInfo)SLua.LuaObject.checkSelf(l);
			SLua.LuaObject.pushValue(l,self.LaunchSpellHeight);
			return 1;
		}
		catch(System.Exception e) {
			LuaInterface.LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}

	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	public static int set_LaunchSpellHeight(System.IntPtr l) {
		try {
			CommonAI.Zone.UnitInfo self=(CommonAI.Zone.UnitInfo)SLua.LuaObject.checkSelf(l);
			System.Single v;
			SLua.LuaObject.checkType(l,2,out v);
			self.LaunchSpellHeight=v;
			return 0;
		}
		catch(System.Exception e) {
			LuaInterface.LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}

	/// <summary>
	/// LaunchSpellRadius is the float partner of LaunchSpellHeight.
	/// </summary>
	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	public static int get_LaunchSpellRadius(System.IntPtr l) {
		try {
			CommonAI.Zone.UnitInfo self=(CommonAI.Zone.UnitInfo)SLua.LuaObject.checkSelf(l);
			SLua.LuaObject.pushValue(l,self.LaunchSpellRadius);
			return 1;
		}
		catch(System.Exception e) {
			LuaInterface.LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}

	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	public static int set_LaunchSpellRadius(System.IntPtr l) {
		try {
			CommonAI.Zone.UnitInfo self=(CommonAI.Zone.UnitInfo)SLua.LuaObject.checkSelf(l);
			System.Single v;
			SLua.LuaObject.checkType(l,2,out v);
			self.LaunchSpellRadius=v;
			return 0;
		}
		catch(System.Exception e) {
			LuaInterface.LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}

	/// <summary>
	/// DeadLaunchSpell holds a CommonAI.Zone.LaunchSpell object.
	/// </summary>
	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	public static int get_DeadLaunchSpell(System.IntPtr l) {
		try {
			CommonAI.Zone.UnitInfo self=(CommonAI.Zone.UnitInfo)SLua.LuaObject.checkSelf(l);
			SLua.LuaObject.pushValue(l,self.DeadLaunchSpell);
			return 1;
		}
		catch(System.Exception e) {
			LuaInterface.LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}

	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	public static int set_DeadLaunchSpell(System.IntPtr l) {
		try {
			CommonAI.Zone.UnitInfo self=(CommonAI.Zone.UnitInfo)SLua.LuaObject.checkSelf(l);
			CommonAI.Zone.LaunchSpell v;
			// The setter needs a LaunchSpell in slot 2. A LaunchSkill or LaunchEffect is a
			// different type in this signature.
			SLua.LuaObject.checkType<CommonAI.Zone.LaunchSpell>(l,2,out v);
			self.DeadLaunchSpell=v;
			return 0;
		}
		catch(System.Exception e) {
			LuaInterface.LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}

	/// <summary>
	/// HealthPoint, HealthRecoveryPoint, ManaPoint, ManaRecoveryPoint, RecoveryIntervalMS and
	/// StaminaPoint are all Int32 members. Each uses the same integer getter and setter pattern.
	/// </summary>
	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	public static int get_HealthPoint(System.IntPtr l) {
		try {
			CommonAI.Zone.UnitInfo self=(CommonAI.Zone.UnitInfo)SLua.LuaObject.checkSelf(l);
			SLua.LuaObject.pushValue(l,self.HealthPoint);
			return 1;
		}
		catch(System.Exception e) {
			LuaInterface.LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}

	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	public static int set_HealthPoint(System.IntPtr l) {
		try {
			CommonAI.Zone.UnitInfo self=(CommonAI.Zone.UnitInfo)SLua.LuaObject.checkSelf(l);
			System.Int32 v;
			// The number from slot 2 is stored as an Int32 with no bounds enforced here, so zero
			// or negative values reach the unit as given.
			SLua.LuaObject.checkType(l,2,out v);
			self.HealthPoint=v;
			return 0;
		}
		catch(System.Exception e) {
			LuaInterface.LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}

	/// <summary>
	/// HealthRecoveryPoint is read as its own Int32.
	/// </summary>
	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	public static int get_HealthRecoveryPoint(System.IntPtr l) {
		try {
			CommonAI.Zone.UnitInfo self=(CommonAI.Zone.UnitInfo)SLua.LuaObject.checkSelf(l);
			SLua.LuaObject.pushValue(l,self.HealthRecoveryPoint);
			return 1;
		}
		catch(System.Exception e) {
			LuaInterface.LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}

	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	public static int set_HealthRecoveryPoint(System.IntPtr l) {
		try {
			CommonAI.Zone.UnitInfo self=(CommonAI.Zone.UnitInfo)SLua.LuaObject.checkSelf(l);
			System.Int32 v;
			SLua.LuaObject.checkType(l,2,out v);
			self.HealthRecoveryPoint=v;
			return 0;
		}
		catch(System.Exception e) {
			LuaInterface.LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}

	/// <summary>
	/// ManaPoint is the mana counterpart of HealthPoint.
	/// </summary>
	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	public static int get_ManaPoint(System.IntPtr l) {
		try {
			CommonAI.Zone.UnitInfo self=(CommonAI.Zone.UnitInfo)SLua.LuaObject.checkSelf(l);
			SLua.LuaObject.pushValue(l,self.ManaPoint);
			return 1;
		}
		catch(System.Exception e) {
			LuaInterface.LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}

	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	public static int set_ManaPoint(System.IntPtr l) {
		try {
			CommonAI.Zone.UnitInfo self=(CommonAI.Zone.UnitInfo)SLua.LuaObject.checkSelf(l);
			System.Int32 v;
			SLua.LuaObject.checkType(l,2,out v);
			self.ManaPoint=v;
			return 0;
		}
		catch(System.Exception e) {
			LuaInterface.LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}

	/// <summary>
	/// ManaRecoveryPoint is an Int32, separate from HealthRecoveryPoint.
	/// </summary>
	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	public static int get_ManaRecoveryPoint(System.IntPtr l) {
		try {
			CommonAI.Zone.UnitInfo self=(CommonAI.Zone.UnitInfo)SLua.LuaObject.checkSelf(l);
			SLua.LuaObject.pushValue(l,self.ManaRecoveryPoint);
			return 1;
		}
		catch(System.Exception e) {
			LuaInterface.LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}

	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	public static int set_ManaRecoveryPoint(System.IntPtr l) {
		try {
			CommonAI.Zone.UnitInfo self=(CommonAI.Zone.UnitInfo)SLua.LuaObject.checkSelf(l);
			System.Int32 v;
			SLua.LuaObject.checkType(l,2,out v);
			self.ManaRecoveryPoint=v;
			return 0;
		}
		catch(System.Exception e) {
			LuaInterface.LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}

	/// <summary>
	/// RecoveryIntervalMS is an Int32.
	/// </summary>
	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	public static int get_RecoveryIntervalMS(System.IntPtr l) {
		try {
			CommonAI.Zone.UnitInfo self=(CommonAI.Zone.UnitInfo)SLua.LuaObject.checkSelf(l);
			SLua.LuaObject.pushValue(l,self.RecoveryIntervalMS);
			return 1;
		}
		catch(System.Exception e) {
			LuaInterface.LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}

	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	public static int set_RecoveryIntervalMS(System.IntPtr l) {
		try {
			CommonAI.Zone.UnitInfo self=(CommonAI.Zone.UnitInfo)SLua.LuaObject.checkSelf(l);
			System.Int32 v;
			SLua.LuaObject.checkType(l,2,out v);
			self.RecoveryIntervalMS=v;
			return 0;
		}
		catch(System.Exception e) {
			LuaInterface.LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}

	/// <summary>
	/// StaminaPoint is an Int32, the last of the point values.
	/// </summary>
	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	public static int get_StaminaPoint(System.IntPtr l) {
		try {
			CommonAI.Zone.UnitInfo self=(CommonAI.Zone.UnitInfo)SLua.LuaObject.checkSelf(l);
			SLua.LuaObject.pushValue(l,self.StaminaPoint);
			return 1;
		}
		catch(System.Exception e) {
			LuaInterface.LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}

	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	public static int set_StaminaPoint(System.IntPtr l) {
		try {
			CommonAI.Zone.UnitInfo self=(CommonAI.Zone.UnitInfo)SLua.LuaObject.checkSelf(l);
			System.Int32 v;
			SLua.LuaObject.checkType(l,2,out v);
			self.StaminaPoint=v;
			return 0;
		}
		catch(System.Exception e) {
			LuaInterface.LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}

	/// <summary>
	/// GenExp is an Int32 property.
	/// </summary>
	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	public static int get_GenExp(System.IntPtr l) {
		try {
			CommonAI.Zone.UnitInfo self=(CommonAI.Zone.UnitInfo)SLua.LuaObject.checkSelf(l);
			SLua.LuaObject.pushValue(l,self.GenExp);
			return 1;
		}
		catch(System.Exception e) {
			LuaInterface.LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}

	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	public static int set_GenExp(System.IntPtr l) {
		try {
			CommonAI.Zone.UnitInfo self=(CommonAI.Zone.UnitInfo)SLua.LuaObject.checkSelf(l);
			System.Int32 v;
			SLua.LuaObject.checkType(l,2,out v);
			self.GenExp=v;
			return 0;
		}
		catch(System.Exception e) {
			LuaInterface.LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}

	/// <summary>
	/// DropItemsSet is a List&lt;CommonAI.Zone.DropItemList&gt;, pushed as the list object.
	/// </summary>
	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	public static int get_DropItemsSet(System.IntPtr l) {
		try {
			CommonAI.Zone.UnitInfo self=(CommonAI.Zone.UnitInfo)SLua.LuaObject.checkSelf(l);
			SLua.LuaObject.pushValue(l,self.DropItemsSet);
			return 1;
		}
		catch(System.Exception e) {
			LuaInterface.LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}

	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	public static int set_DropItemsSet(System.IntPtr l) {
		try {
			CommonAI.Zone.UnitInfo self=(CommonAI.Zone.UnitInfo)SLua.LuaObject.checkSelf(l);
			System.Collections.Generic.List<CommonAI.Zone.DropItemList> v;
			// The setter takes a whole List<DropItemList> from slot 2 and replaces the member with
			// it.
			SLua.LuaObject.checkType<System.Collections.Generic.List<CommonAI.Zone.DropItemList>>(l,2,out v);
			self.DropItemsSet=v;
			return 0;
		}
		catch(System.Exception e) {
			LuaInterface.LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}

	/// <summary>
	/// DropMoney is an Int32.
	/// </summary>
	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	public static int get_DropMoney(System.IntPtr l) {
		try {
			CommonAI.Zone.UnitInfo self=(CommonAI.Zone.UnitInfo)SLua.LuaObject.checkSelf(l);
			SLua.LuaObject.pushValue(l,self.DropMoney);
			return 1;
		}
		catch(System.Exception e) {
			LuaInterface.LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}

	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	public static int set_DropMoney(System.IntPtr l) {
		try {
			CommonAI.Zone.UnitInfo self=(CommonAI.Zone.UnitInfo)SLua.LuaObject.checkSelf(l);
			System.Int32 v;
			SLua.LuaObject.checkType(l,2,out v);
			self.DropMoney=v;
			return 0;
		}
		catch(System.Exception e) {
			LuaInterface.LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}

	/// <summary>
	/// InventorySize is an Int32. The wrappers do not tie it to the length of InventoryList.
	/// </summary>
	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	public static int get_InventorySize(System.IntPtr l) {
		try {
			CommonAI.Zone.UnitInfo self=(CommonAI.Zone.UnitInfo)SLua.LuaObject.checkSelf(l);
			SLua.LuaObject.pushValue(l,self.InventorySize);
			return 1;
		}
		catch(System.Exception e) {
			LuaInterface.LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}

	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	public static int set_InventorySize(System.IntPtr l) {
		try {
			CommonAI.Zone.UnitInfo self=(CommonAI.Zone.UnitInfo)SLua.LuaObject.checkSelf(l);
			System.Int32 v;
			SLua.LuaObject.checkType(l,2,out v);
			self.InventorySize=v;
			return 0;
		}
		catch(System.Exception e) {
			LuaInterface.LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}

	/// <summary>
	/// InventoryList is a List&lt;CommonAI.Zone.InventoryItem&gt;.
	/// </summary>
	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	public static int get_InventoryList(System.IntPtr l) {
		try {
			CommonAI.Zone.UnitInfo self=(CommonAI.Zone.UnitInfo)SLua.LuaObject.checkSelf(l);
			SLua.LuaObject.pushValue(l,self.InventoryList);
			return 1;
		}
		catch(System.Exception e) {
			LuaInterface.LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}

	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	public static int set_InventoryList(System.IntPtr l) {
		try {
			CommonAI.Zone.UnitInfo self=(CommonAI.Zone.UnitInfo)SLua.LuaObject.checkSelf(l);
			System.Collections.Generic.List<CommonAI.Zone.InventoryItem> v;
			// Assigning InventoryList replaces the list. InventorySize is left as it was, because
			// this setter touches only InventoryList.
			SLua.LuaObject.checkType<System.Collections.Generic.List<CommonAI.Zone.InventoryItem>>(l,2,out v);
			self.InventoryList=v;
			return 0;
		}
		catch(System.Exception e) {
			LuaInterface.LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}

	/// <summary>
	/// LifeTimeMS, SpawnTimeMS, DeadTimeMS and RebirthTimeMS are four independent Int32 members,
	/// each read and written directly.
	/// </summary>
	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	public static int get_LifeTimeMS(System.IntPtr l) {
		try {
			CommonAI.Zone.UnitInfo self=(CommonAI.Zone.UnitInfo)SLua.LuaObject.checkSelf(l);
			SLua.LuaObject.pushValue(l,self.LifeTimeMS);
			return 1;
		}
		catch(System.Exception e) {
			LuaInterface.LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}

	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	public static int set_LifeTimeMS(System.IntPtr l) {
		try {
			CommonAI.Zone.UnitInfo self=(CommonAI.Zone.UnitInfo)SLua.LuaObject.checkSelf(l);
			System.Int32 v;
			SLua.LuaObject.checkType(l,2,out v);
			self.LifeTimeMS=v;
			return 0;
		}
		catch(System.Exception e) {
			LuaInterface.LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}

	/// <summary>
	/// SpawnTimeMS is an Int32.
	/// </summary>
	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	public static int get_SpawnTimeMS(System.IntPtr l) {
		try {
			CommonAI.Zone.UnitInfo self=(CommonAI.Zone.UnitInfo)SLua.LuaObject.checkSelf(l);
			SLua.LuaObject.pushValue(l,self.SpawnTimeMS);
			return 1;
		}
		catch(System.Exception e) {
			LuaInterface.LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}

	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	public static int set_SpawnTimeMS(System.IntPtr l) {
		try {
			CommonAI.Zone.UnitInfo self=(CommonAI.Zone.UnitInfo)SLua.LuaObject.checkSelf(l);
			System.Int32 v;
			SLua.LuaObject.checkType(l,2,out v);
			self.SpawnTimeMS=v;
			return 0;
		}
		catch(System.Exception e) {
			LuaInterface.LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}

	/// <summary>
	/// DeadTimeMS is an Int32.
	/// </summary>
	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	public static int get_DeadTimeMS(System.IntPtr l) {
		try {
			CommonAI.Zone.UnitInfo self=(CommonAI.Zone.UnitInfo)SLua.LuaObject.checkSelf(l);
			SLua.LuaObject.pushValue(l,self.DeadTimeMS);
			return 1;
		}
		catch(System.Exception e) {
			LuaInterface.LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}

	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	public static int set_DeadTimeMS(System.IntPtr l) {
		try {
			CommonAI.Zone.UnitInfo self=(CommonAI.Zone.UnitInfo)SLua.LuaObject.checkSelf(l);
			System.Int32 v;
			SLua.LuaObject.checkType(l,2,out v);
			self.DeadTimeMS=v;
			return 0;
		}
		catch(System.Exception e) {
			LuaInterface.LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}

	/// <summary>
	/// RebirthTimeMS is the last of the four Int32 members.
	/// </summary>
	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	public static int get_RebirthTimeMS(System.IntPtr l) {
		try {
			CommonAI.Zone.UnitInfo self=(CommonAI.Zone.UnitInfo)SLua.LuaObject.checkSelf(l);
			SLua.LuaObject.pushValue(l,self.RebirthTimeMS);
			return 1;
		}
		catch(System.Exception e) {
			LuaInterface.LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}

	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	public static int set_RebirthTimeMS(System.IntPtr l) {
		try {
			CommonAI.Zone.UnitInfo self=(CommonAI.Zone.UnitInfo)SLua.LuaObject.checkSelf(l);
			System.Int32 v;
			SLua.LuaObject.checkType(l,2,out v);
			self.RebirthTimeMS=v;
			return 0;
		}
		catch(System.Exception e) {
			LuaInterface.LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}

	/// <summary>
	/// UserTag is a string property with the same layout as Name and FileName.
	/// </summary>
	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	public static int get_UserTag(System.IntPtr l) {
		try {
			CommonAI.Zone.UnitInfo self=(CommonAI.Zone.UnitInfo)SLua.LuaObject.checkSelf(l);
			SLua.LuaObject.pushValue(l,self.UserTag);
			return 1;
		}
		catch(System.Exception e) {
			LuaInterface.LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}

	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	public static int set_UserTag(System.IntPtr l) {
		try {
			CommonAI.Zone.UnitInfo self=(CommonAI.Zone.UnitInfo)SLua.LuaObject.checkSelf(l);
			System.String v;
			SLua.LuaObject.checkType(l,2,out v);
			self.UserTag=v;
			return 0;
		}
		catch(System.Exception e) {
			LuaInterface.LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}

	/// <summary>
	/// IsDynamic is a boolean.
	/// </summary>
	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	public static int get_IsDynamic(System.IntPtr l) {
		try {
			CommonAI.Zone.UnitInfo self=(CommonAI.Zone.UnitInfo)SLua.LuaObject.checkSelf(l);
			SLua.LuaObject.pushValue(l,self.IsDynamic);
			return 1;
		}
		catch(System.Exception e) {
			LuaInterface.LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}

	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	public static int set_IsDynamic(System.IntPtr l) {
		try {
			CommonAI.Zone.UnitInfo self=(CommonAI.Zone.UnitInfo)SLua.LuaObject.checkSelf(l);
			System.Boolean v;
			SLua.LuaObject.checkType(l,2,out v);
			self.IsDynamic=v;
			return 0;
		}
		catch(System.Exception e) {
			LuaInterface.LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}

	/// <summary>
	/// Properties is typed as the CommonAI.Zone.IUnitProperties interface, and the getter pushes
	/// the stored object.
	/// </summary>
	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	public static int get_Properties(System.IntPtr l) {
		try {
			CommonAI.Zone.UnitInfo self=(CommonAI.Zone.UnitInfo)SLua.LuaObject.checkSelf(l);
			SLua.LuaObject.pushValue(l,self.Properties);
			return 1;
		}
		catch(System.Exception e) {
			LuaInterface.LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}

	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	public static int set_Properties(System.IntPtr l) {
		try {
			CommonAI.Zone.UnitInfo self=(CommonAI.Zone.UnitInfo)SLua.LuaObject.checkSelf(l);
			CommonAI.Zone.IUnitProperties v;
			// Any object implementing IUnitProperties is accepted from slot 2. An object that does
			// not implement the interface surfaces as a Lua error through the catch.
			SLua.LuaObject.checkType<CommonAI.Zone.IUnitProperties>(l,2,out v);
			self.Properties=v;
			return 0;
		}
		catch(System.Exception e) {
			LuaInterface.LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}

	/// <summary>
	/// Attributes is a string array, pushed to Lua as the array object.
	/// </summary>
	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	public static int get_Attributes(System.IntPtr l) {
		try {
			CommonAI.Zone.UnitInfo self=(CommonAI.Zone.UnitInfo)SLua.LuaObject.checkSelf(l);
			SLua.LuaObject.pushValue(l,self.Attributes);
			return 1;
		}
		catch(System.Exception e) {
			LuaInterface.LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}

	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	public static int set_Attributes(System.IntPtr l) {
		try {
			CommonAI.Zone.UnitInfo self=(CommonAI.Zone.UnitInfo)SLua.LuaObject.checkSelf(l);
			System.String[] v;
			// The non-generic checkType overload reads slot 2 as a String[], and the assignment
			// replaces the whole array.
			SLua.LuaObject.checkType(l,2,out v);
			self.Attributes=v;
			return 0;
		}
		catch(System.Exception e) {
			LuaInterface.LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}

	/// <summary>
	/// TemplateID has only a getter. reg registers it with a null setter, so scripts can read it
	/// but no setter function exists for them to write it.
	/// </summary>
	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	public static int get_TemplateID(System.IntPtr l) {
		try {
			CommonAI.Zone.UnitInfo self=(CommonAI.Zone.UnitInfo)SLua.LuaObject.checkSelf(l);
			SLua.LuaObject.pushValue(l,self.TemplateID);
			return 1;
		}
		catch(System.Exception e) {
			LuaInterface.LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}

	/// <summary>
	/// UTypeAsInt is also read-only. Unlike get_UType it uses pushValue rather than pushEnum,
	/// pushing whatever UnitInfo returns for that member.
	/// </summary>
	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	public static int get_UTypeAsInt(System.IntPtr l) {
		try {
			CommonAI.Zone.UnitInfo self=(CommonAI.Zone.UnitInfo)SLua.LuaObject.checkSelf(l);
			SLua.LuaObject.pushValue(l,self.UTypeAsInt);
			return 1;
		}
		catch(System.Exception e) {
			LuaInterface.LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}

	/// <summary>
	/// reg is the entry point SLua calls to bind UnitInfo into a Lua state. It must run before a
	/// script creates or touches a UnitInfo.
	/// </summary>
	public static void reg(System.IntPtr l) {
		// getTypeTable opens the table that the addMember calls below fill, so it has to come
		// first.
		SLua.LuaObject.getTypeTable(l,"CommonAI.Zone.UnitInfo");
		// The four methods are added by delegate alone, so each is exposed in Lua under its C#
		// method name and called with colon syntax.
		SLua.LuaObject.addMember(l,GetID);
		SLua.LuaObject.addMember(l,WriteExternal);
		SLua.LuaObject.addMember(l,ReadExternal);
		SLua.LuaObject.addMember(l,GetSkillByID);
		// Each property is added with its Lua name, its getter and its setter. The final true
		// marks it as an instance property read from the object in slot 1.
		SLua.LuaObject.addMember(l,"UType",get_UType,set_UType,true);
		SLua.LuaObject.addMember(l,"ID",get_ID,set_ID,true);
		SLua.LuaObject.addMember(l,"Name",get_Name,set_Name,true);
		SLua.LuaObject.addMember(l,"IsElite",get_IsElite,set_IsElite,true);
		SLua.LuaObject.addMember(l,"FileName",get_FileName,set_FileName,true);
		SLua.LuaObject.addMember(l,"SpawnEffect",get_SpawnEffect,set_SpawnEffect,true);
		SLua.LuaObject.addMember(l,"DeadEffect",get_DeadEffect,set_DeadEffect,true);
		SLua.LuaObject.addMember(l,"RemovedEffect",get_RemovedEffect,set_RemovedEffect,true);
		SLua.LuaObject.addMember(l,"CrushEffect",get_CrushEffect,set_CrushEffect,true);
		SLua.LuaObject.addMember(l,"DamageEffect",get_DamageEffect,set_DamageEffect,true);
		SLua.LuaObject.addMember(l,"BodyScale",get_BodyScale,set_BodyScale,true);
		SLua.LuaObject.addMember(l,"BodyHeight",get_BodyHeight,set_BodyHeight,true);
		SLua.LuaObject.addMember(l,"BodySize",get_BodySize,set_BodySize,true);
		SLua.LuaObject.addMember(l,"BodyHitSize",get_BodyHitSize,set_BodyHitSize,true);
		SLua.LuaObject.addMember(l,"GuardRange",get_GuardRange,set_GuardRange,true);
		SLua.LuaObject.addMember(l,"GuardRangeLimit",get_GuardRangeLimit,set_GuardRangeLimit,true);
		SLua.LuaObject.addMember(l,"GuardRangeGroup",get_GuardRangeGroup,set_GuardRangeGroup,true);
		SLua.LuaObject.addMember(l,"Weight",get_Weight,set_Weight,true);
		SLua.LuaObject.addMember(l,"IsMoveable",get_IsMoveable,set_IsMoveable,true);
		SLua.LuaObject.addMember(l,"IsTurnable",get_IsTurnable,set_IsTurnable,true);
		SLua.LuaObject.addMember(l,"MoveSpeedSEC",get_MoveSpeedSEC,set_MoveSpeedSEC,true);
		SLua.LuaObject.addMember(l,"DamageTimeMS",get_DamageTimeMS,set_DamageTimeMS,true);
		SLua.LuaObject.addMember(l,"BaseSkillID",get_BaseSkillID,set_BaseSkillID,true);
		SLua.LuaObject.addMember(l,"Skills",get_Skills,set_Skills,true);
		SLua.LuaObject.addMember(l,"Triggers",get_Triggers,set_Triggers,true);
		SLua.LuaObject.addMember(l,"LaunchSpellHeight",get_LaunchSpellHeight,set_LaunchSpellHeight,true);
		SLua.LuaObject.addMember(l,"LaunchSpellRadius",get_LaunchSpellRadius,set_LaunchSpellRadius,true);
		SLua.LuaObject.addMember(l,"DeadLaunchSpell",get_DeadLaunchSpell,set_DeadLaunchSpell,true);
		SLua.LuaObject.addMember(l,"HealthPoint",get_HealthPoint,set_HealthPoint,true);
		SLua.LuaObject.addMember(l,"HealthRecoveryPoint",get_HealthRecoveryPoint,set_HealthRecoveryPoint,true);
		SLua.LuaObject.addMember(l,"ManaPoint",get_ManaPoint,set_ManaPoint,true);
		SLua.LuaObject.addMember(l,"ManaRecoveryPoint",get_ManaRecoveryPoint,set_ManaRecoveryPoint,true);
		SLua.LuaObject.addMember(l,"RecoveryIntervalMS",get_RecoveryIntervalMS,set_RecoveryIntervalMS,true);
		SLua.LuaObject.addMember(l,"StaminaPoint",get_StaminaPoint,set_StaminaPoint,true);
		SLua.LuaObject.addMember(l,"GenExp",get_GenExp,set_GenExp,true);
		SLua.LuaObject.addMember(l,"DropItemsSet",get_DropItemsSet,set_DropItemsSet,true);
		SLua.LuaObject.addMember(l,"DropMoney",get_DropMoney,set_DropMoney,true);
		SLua.LuaObject.addMember(l,"InventorySize",get_InventorySize,set_InventorySize,true);
		SLua.LuaObject.addMember(l,"InventoryList",get_InventoryList,set_InventoryList,true);
		SLua.LuaObject.addMember(l,"LifeTimeMS",get_LifeTimeMS,set_LifeTimeMS,true);
		SLua.LuaObject.addMember(l,"SpawnTimeMS",get_SpawnTimeMS,set_SpawnTimeMS,true);
		SLua.LuaObject.addMember(l,"DeadTimeMS",get_DeadTimeMS,set_DeadTimeMS,true);
		SLua.LuaObject.addMember(l,"RebirthTimeMS",get_RebirthTimeMS,set_RebirthTimeMS,true);
		SLua.LuaObject.addMember(l,"UserTag",get_UserTag,set_UserTag,true);
		SLua.LuaObject.addMember(l,"IsDynamic",get_IsDynamic,set_IsDynamic,true);
		SLua.LuaObject.addMember(l,"Properties",get_Properties,set_Properties,true);
		SLua.LuaObject.addMember(l,"Attributes",get_Attributes,set_Attributes,true);
		// TemplateID and UTypeAsInt are added with a null setter, making them the two read-only
		// properties of the forty-nine.
		SLua.LuaObject.addMember(l,"TemplateID",get_TemplateID,null,true);
		SLua.LuaObject.addMember(l,"UTypeAsInt",get_UTypeAsInt,null,true);
		// createTypeMetatable closes the table opened by getTypeTable, ties it to
		// typeof(CommonAI.Zone.UnitInfo) and sets constructor as the function run when Lua creates
		// a new instance. It must come after every addMember call.
		SLua.LuaObject.createTypeMetatable(l,constructor, typeof(CommonAI.Zone.UnitInfo));
	}
}
