/// <summary>
/// Binds GardeVanVirtualUnit into Lua. Every function here is a raw LuaCSFunction: it reads its
/// arguments from the Lua stack, calls the managed member, pushes the results and returns how many
/// values it pushed. That count must match the number of pushValue calls, or the script receives
/// the wrong values.
/// </summary>
public class Lua_GardeVanCommon_Plugin_GardeVanVirtualUnit : SLua.LuaObject {
	
	/// <summary>
	/// MonoPInvokeCallbackAttribute marks this static method as a native callback with the
	/// LuaCSFunction signature. Ahead-of-time compiled platforms need this mark to call it from the
	/// Lua runtime. Every binding below carries the same attribute for the same reason. Removing it
	/// from any one of them can break that binding only on those platforms.
	/// </summary>
	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static public int constructor(System.IntPtr l) {
		// The constructor is not registered through addMember like the other functions. reg hands
		// it straight to createTypeMetatable, so a script reaches it by calling the type itself.
		// The new object is then available to every other binding in this class.
		try {
			
			// The result is declared before the reads so that all three arguments are checked
			// first. The managed constructor runs only after every one of them has passed its type
			// check.
			GardeVanCommon.Plugin.GardeVanVirtualUnit o;
			CommonAI.Zone.Instance.InstanceUnit a1;
			// Constructor arguments start at stack slot 2 because slot 1 holds the value the call
			// was made on. A script call with three arguments therefore fills slots 2, 3 and 4,
			// read here in that order. A value of the wrong type fails the check and ends in a Lua
			// error.
			SLua.LuaObject.checkType<CommonAI.Zone.Instance.InstanceUnit>(l, 2, out a1);
			CommonAI.Zone.UnitInfo a2;
			SLua.LuaObject.checkType<CommonAI.Zone.UnitInfo>(l, 3, out a2);
			GardeVanCommon.Plugin.GardeVanUnitProperties a3;
			SLua.LuaObject.checkType<GardeVanCommon.Plugin.GardeVanUnitProperties>(l, 4, out a3);
			// The three checked values go to the managed constructor in stack order: the instance
			// unit, then the unit info, then the properties. Changing the order of the checkType
			// calls without changing this line would pass arguments into the wrong parameters.
			o=new GardeVanCommon.Plugin.GardeVanVirtualUnit(a1,a2,a3);
			// The new object is pushed as the single result. The returned 1 tells Lua to take
			// exactly that top value as the constructor's return.
			SLua.LuaObject.pushValue(l,o);
			return 1;
		}
		catch(System.Exception e) {
			// Any exception from argument checks or from the managed call lands here. Its full
			// text, stack trace included, is raised to the script as a Lua error, so script
			// authors see the managed failure instead of a silent nil.
			LuaInterface.LuaDLL.luaL_error(l, e.ToString());
			// In the Lua C API, luaL_error raises an error in the calling script. This return
			// exists so the C# method compiles on every path; it reports zero results.
			return 0;
		}
	}
	
	
	/// <summary>
	/// A skill template is read from slot 2 and passed to TryLaunchSkill on the receiver in slot 1.
	/// Whatever the managed method returns is handed back as the one Lua result.
	/// </summary>
	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static public int TryLaunchSkill(System.IntPtr l) {
		try {
			// checkSelf reads slot 1, the object a script uses with colon syntax, such as
			// unit:TryLaunchSkill(tpl). It is cast to the managed type, so calling the function on
			// a value of another type throws and ends in the catch below.
			GardeVanCommon.Plugin.GardeVanVirtualUnit self=(GardeVanCommon.Plugin.GardeVanVirtualUnit)SLua.LuaObject.checkSelf(l);
			CommonAI.Zone.SkillTemplate a1;
			SLua.LuaObject.checkType<CommonAI.Zone.SkillTemplate>(l, 2, out a1);
			// The managed result is stored untyped with var. pushValue chooses how to convert it,
			// so a change to the managed return type changes what the script receives without any
			// edit here.
			var ret=self.TryLaunchSkill(a1);
			SLua.LuaObject.pushValue(l,ret);
			return 1;
		}
		catch(System.Exception e) {
			LuaInterface.LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	
	/// <summary>
	/// TryAddBuff takes two instance units and a buff template, in slots 2, 3 and 4. The managed
	/// method takes the template by ref, so this binding returns two values: the method's result,
	/// then the template as it stands after the call.
	/// </summary>
	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static public int TryAddBuff(System.IntPtr l) {
		try {
			GardeVanCommon.Plugin.GardeVanVirtualUnit self=(GardeVanCommon.Plugin.GardeVanVirtualUnit)SLua.LuaObject.checkSelf(l);
			CommonAI.Zone.Instance.InstanceUnit a1;
			SLua.LuaObject.checkType<CommonAI.Zone.Instance.InstanceUnit>(l, 2, out a1);
			CommonAI.Zone.Instance.InstanceUnit a2;
			SLua.LuaObject.checkType<CommonAI.Zone.Instance.InstanceUnit>(l, 3, out a2);
			CommonAI.Zone.BuffTemplate a3;
			SLua.LuaObject.checkType<CommonAI.Zone.BuffTemplate>(l, 4, out a3);
			// a3 is passed by ref, so the managed method may replace the template it was given.
			// The updated value is what gets pushed second, not the one the script passed in.
			var ret=self.TryAddBuff(a1,a2,ref a3);
			SLua.LuaObject.pushValue(l,ret);
			// The template is pushed after the result, so a script reading local ok, tpl =
			// unit:TryAddBuff(a, b, t) gets the result in ok and the template in tpl. Swapping
			// these two pushes would swap what the script sees.
			SLua.LuaObject.pushValue(l,a3);
			// Two pushValue calls precede this return, so it must be 2. If another ref argument
			// were added to the managed call, both a push and this count would have to grow
			// together.
			return 2;
		}
		catch(System.Exception e) {
			LuaInterface.LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	
	/// <summary>
	/// TrySummonUnit reads an instance unit, a summon description, a unit info and a string from
	/// slots 2 to 5. The info and the string are both passed by ref, and both are returned to the
	/// script after the call's own result.
	/// </summary>
	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static public int TrySummonUnit(System.IntPtr l) {
		try {
			GardeVanCommon.Plugin.GardeVanVirtualUnit self=(GardeVanCommon.Plugin.GardeVanVirtualUnit)SLua.LuaObject.checkSelf(l);
			CommonAI.Zone.Instance.InstanceUnit a1;
			SLua.LuaObject.checkType<CommonAI.Zone.Instance.InstanceUnit>(l, 2, out a1);
			CommonAI.Zone.SummonUnit a2;
			SLua.LuaObject.checkType<CommonAI.Zone.SummonUnit>(l, 3, out a2);
			CommonAI.Zone.UnitInfo a3;
			SLua.LuaObject.checkType<CommonAI.Zone.UnitInfo>(l, 4, out a3);
			string a4;
			// The string overload of checkType needs no type argument, unlike the object reads
			// above it. It still reads a single slot, here slot 5.
			SLua.LuaObject.checkType(l, 5,out a4);
			// Both a3 and a4 are ref, so the managed call may overwrite either of them. The script
			// only sees those changes through the extra results pushed below.
			var ret=self.TrySummonUnit(a1,a2,ref a3,ref a4);
			SLua.LuaObject.pushValue(l,ret);
			SLua.LuaObject.pushValue(l,a3);
			SLua.LuaObject.pushValue(l,a4);
			// Three values were pushed in the order result, unit info, string. A call written as
			// local ok, info, name = unit:TrySummonUnit(s, d, i, n) receives them in that order.
			// The count must stay equal to the number of pushes.
			return 3;
		}
		catch(System.Exception e) {
			LuaInterface.LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	
	/// <summary>
	/// OnUnitDead passes one instance unit from slot 2 to the managed handler. The handler returns
	/// nothing, so nothing is pushed.
	/// </summary>
	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static public int OnUnitDead(System.IntPtr l) {
		try {
			GardeVanCommon.Plugin.GardeVanVirtualUnit self=(GardeVanCommon.Plugin.GardeVanVirtualUnit)SLua.LuaObject.checkSelf(l);
			CommonAI.Zone.Instance.InstanceUnit a1;
			SLua.LuaObject.checkType<CommonAI.Zone.Instance.InstanceUnit>(l, 2, out a1);
			self.OnUnitDead(a1);
			// Zero results means a script that assigns the call's value gets nil. That is correct
			// for a void method, not a sign of failure; failures surface through the catch as a
			// Lua error.
			return 0;
		}
		catch(System.Exception e) {
			LuaInterface.LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	
	/// <summary>
	/// Unlike OnUnitDead, OnHit reads slot 2 as a GardeVanVirtualUnit rather than an InstanceUnit.
	/// A script must pass the wrapper type shown here, together with an attack source from slot 3.
	/// The managed result is returned as one value.
	/// </summary>
	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static public int OnHit(System.IntPtr l) {
		try {
			GardeVanCommon.Plugin.GardeVanVirtualUnit self=(GardeVanCommon.Plugin.GardeVanVirtualUnit)SLua.LuaObject.checkSelf(l);
			GardeVanCommon.Plugin.GardeVanVirtualUnit a1;
			// Passing a plain instance unit here fails the type check, even where OnUnitDead would
			// accept the same value.
			SLua.LuaObject.checkType<GardeVanCommon.Plugin.GardeVanVirtualUnit>(l, 2, out a1);
			CommonAI.Zone.Instance.Formula.AttackSource a2;
			SLua.LuaObject.checkType<CommonAI.Zone.Instance.Formula.AttackSource>(l, 3, out a2);
			var ret=self.OnHit(a1,a2);
			SLua.LuaObject.pushValue(l,ret);
			return 1;
		}
		catch(System.Exception e) {
			LuaInterface.LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	
	/// <summary>
	/// OnTriggerStart reads an instance unit, a trigger state and a second instance unit from slots
	/// 2, 3 and 4, in that order. It forwards them to the managed method and returns nothing to the
	/// script.
	/// </summary>
	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static public int OnTriggerStart(System.IntPtr l) {
		try {
			GardeVanCommon.Plugin.GardeVanVirtualUnit self=(GardeVanCommon.Plugin.GardeVanVirtualUnit)SLua.LuaObject.checkSelf(l);
			CommonAI.Zone.Instance.InstanceUnit a1;
			SLua.LuaObject.checkType<CommonAI.Zone.Instance.InstanceUnit>(l, 2, out a1);
			CommonAI.Zone.Instance.InstanceUnit.TriggerState a2;
			// The trigger state is a type nested in InstanceUnit. It is checked like any other
			// object type, so the script must pass a value of that nested type in slot 3.
			SLua.LuaObject.checkType<CommonAI.Zone.Instance.InstanceUnit.TriggerState>(l, 3, out a2);
			CommonAI.Zone.Instance.InstanceUnit a3;
			SLua.LuaObject.checkType<CommonAI.Zone.Instance.InstanceUnit>(l, 4, out a3);
			self.OnTriggerStart(a1,a2,a3);
			return 0;
		}
		catch(System.Exception e) {
			LuaInterface.LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	
	/// <summary>
	/// CalBuffEffect reads a virtual unit, an attack source and an integer. All three go to the
	/// managed calculation, whose result is pushed as the single return value.
	/// </summary>
	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static public int CalBuffEffect(System.IntPtr l) {
		try {
			GardeVanCommon.Plugin.GardeVanVirtualUnit self=(GardeVanCommon.Plugin.GardeVanVirtualUnit)SLua.LuaObject.checkSelf(l);
			GardeVanCommon.Plugin.GardeVanVirtualUnit a1;
			SLua.LuaObject.checkType<GardeVanCommon.Plugin.GardeVanVirtualUnit>(l, 2, out a1);
			CommonAI.Zone.Instance.Formula.AttackSource a2;
			SLua.LuaObject.checkType<CommonAI.Zone.Instance.Formula.AttackSource>(l, 3, out a2);
			int a3;
			// The integer overload reads slot 4 as an int. The script must supply a number there;
			// a missing fourth argument fails the check instead of defaulting to zero.
			SLua.LuaObject.checkType(l, 4,out a3);
			var ret=self.CalBuffEffect(a1,a2,a3);
			SLua.LuaObject.pushValue(l,ret);
			return 1;
		}
		catch(System.Exception e) {
			LuaInterface.LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	
	/// <summary>
	/// CalHPLockEffect takes one integer from slot 2 and returns the managed result unchanged. The
	/// setter for IsLockHP further down writes a related flag directly and bypasses this method.
	/// </summary>
	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static public int CalHPLockEffect(System.IntPtr l) {
		try {
			GardeVanCommon.Plugin.GardeVanVirtualUnit self=(GardeVanCommon.Plugin.GardeVanVirtualUnit)SLua.LuaObject.checkSelf(l);
			int a1;
			SLua.LuaObject.checkType(l, 2,out a1);
			var ret=self.CalHPLockEffect(a1);
			SLua.LuaObject.pushValue(l,ret);
			return 1;
		}
		catch(System.Exception e) {
			LuaInterface.LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	
	/// <summary>
	/// ChangeMoveSpeedRate forwards an integer from slot 2 and returns nothing. Any range checking
	/// on that rate is left entirely to the managed method.
	/// </summary>
	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static public int ChangeMoveSpeedRate(System.IntPtr l) {
		try {
			GardeVanCommon.Plugin.GardeVanVirtualUnit self=(GardeVanCommon.Plugin.GardeVanVirtualUnit)SLua.LuaObject.checkSelf(l);
			int a1;
			SLua.LuaObject.checkType(l, 2,out a1);
			self.ChangeMoveSpeedRate(a1);
			return 0;
		}
		catch(System.Exception e) {
			LuaInterface.LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	
	/// <summary>
	/// ChangeLaunchSkillInterval takes an integer and pushes nothing. UpdateLaunchSkillInterval
	/// below takes no argument at all; the binding itself does not tie the two calls together.
	/// </summary>
	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static public int ChangeLaunchSkillInterval(System.IntPtr l) {
		try {
			GardeVanCommon.Plugin.GardeVanVirtualUnit self=(GardeVanCommon.Plugin.GardeVanVirtualUnit)SLua.LuaObject.checkSelf(l);
			int a1;
			SLua.LuaObject.checkType(l, 2,out a1);
			self.ChangeLaunchSkillInterval(a1);
			return 0;
		}
		catch(System.Exception e) {
			LuaInterface.LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	
	/// <summary>
	/// The only stack read is the receiver in slot 1. Extra arguments a script passes are ignored,
	/// because nothing reads past slot 1.
	/// </summary>
	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static public int UpdateLaunchSkillInterval(System.IntPtr l) {
		try {
			GardeVanCommon.Plugin.GardeVanVirtualUnit self=(GardeVanCommon.Plugin.GardeVanVirtualUnit)SLua.LuaObject.checkSelf(l);
			self.UpdateLaunchSkillInterval();
			return 0;
		}
		catch(System.Exception e) {
			LuaInterface.LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	
	/// <summary>
	/// SetRebirthTimes reads two integers, from slots 2 and 3, and passes them in that order.
	/// Swapping the arguments in a script call swaps them in the managed call too.
	/// </summary>
	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static public int SetRebirthTimes(System.IntPtr l) {
		try {
			GardeVanCommon.Plugin.GardeVanVirtualUnit self=(GardeVanCommon.Plugin.GardeVanVirtualUnit)SLua.LuaObject.checkSelf(l);
			int a1;
			SLua.LuaObject.checkType(l, 2,out a1);
			int a2;
			SLua.LuaObject.checkType(l, 3,out a2);
			self.SetRebirthTimes(a1,a2);
			return 0;
		}
		catch(System.Exception e) {
			LuaInterface.LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	
	/// <summary>
	/// IsRealDead takes only the receiver and pushes one value. The script receives it through
	/// pushValue's conversion of the managed return type.
	/// </summary>
	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static public int IsRealDead(System.IntPtr l) {
		try {
			GardeVanCommon.Plugin.GardeVanVirtualUnit self=(GardeVanCommon.Plugin.GardeVanVirtualUnit)SLua.LuaObject.checkSelf(l);
			var ret=self.IsRealDead();
			SLua.LuaObject.pushValue(l,ret);
			return 1;
		}
		catch(System.Exception e) {
			LuaInterface.LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	
	/// <summary>
	/// Update is exposed like any other method, so a script can call it directly on a unit. Nothing
	/// here limits how often it is called or in what order relative to other calls.
	/// </summary>
	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static public int Update(System.IntPtr l) {
		try {
			GardeVanCommon.Plugin.GardeVanVirtualUnit self=(GardeVanCommon.Plugin.GardeVanVirtualUnit)SLua.LuaObject.checkSelf(l);
			self.Update();
			return 0;
		}
		catch(System.Exception e) {
			LuaInterface.LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	
	/// <summary>
	/// AddSceneListener reads an enum from slot 2 and two integers from slots 3 and 4.
	/// RemoveSceneListener takes a single integer, and ClearSceneListener takes none.
	/// </summary>
	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static public int AddSceneListener(System.IntPtr l) {
		try {
			GardeVanCommon.Plugin.GardeVanVirtualUnit self=(GardeVanCommon.Plugin.GardeVanVirtualUnit)SLua.LuaObject.checkSelf(l);
			GardeVanCommon.Plugin.XSGListenerAdapter.ListenerType a1;
			// checkEnum is used instead of checkType because ListenerType is an enum. The script
			// passes the enum's underlying numeric value, and an unsuitable value fails here.
			SLua.LuaObject.checkEnum<GardeVanCommon.Plugin.XSGListenerAdapter.ListenerType>(l, 2,out a1);
			int a2;
			SLua.LuaObject.checkType(l, 3,out a2);
			int a3;
			SLua.LuaObject.checkType(l, 4,out a3);
			self.AddSceneListener(a1,a2,a3);
			return 0;
		}
		catch(System.Exception e) {
			LuaInterface.LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	
	/// <summary>
	/// RemoveSceneListener reads one integer from slot 2 and returns nothing. How that integer is
	/// matched against listeners added earlier is decided by the managed method, not here.
	/// </summary>
	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static public int RemoveSceneListener(System.IntPtr l) {
		try {
			GardeVanCommon.Plugin.GardeVanVirtualUnit self=(GardeVanCommon.Plugin.GardeVanVirtualUnit)SLua.LuaObject.checkSelf(l);
			int a1;
			SLua.LuaObject.checkType(l, 2,out a1);
			self.RemoveSceneListener(a1);
			return 0;
		}
		catch(System.Exception e) {
			LuaInterface.LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	
	/// <summary>
	/// ClearSceneListener reads nothing past the receiver and pushes nothing. It is the only
	/// scene-listener binding with no argument.
	/// </summary>
	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static public int ClearSceneListener(System.IntPtr l) {
		try {
			GardeVanCommon.Plugin.GardeVanVirtualUnit self=(GardeVanCommon.Plugin.GardeVanVirtualUnit)SLua.LuaObject.checkSelf(l);
			self.ClearSceneListener();
			return 0;
		}
		catch(System.Exception e) {
			LuaInterface.LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	
	/// <summary>
	/// SetMustCritNextAction is a no-argument, no-result call on the receiver. Its effect shows up
	/// only through later managed calls, not through anything returned here.
	/// </summary>
	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static public int SetMustCritNextAction(System.IntPtr l) {
		try {
			GardeVanCommon.Plugin.GardeVanVirtualUnit self=(GardeVanCommon.Plugin.GardeVanVirtualUnit)SLua.LuaObject.checkSelf(l);
			self.SetMustCritNextAction();
			return 0;
		}
		catch(System.Exception e) {
			LuaInterface.LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	
	/// <summary>
	/// GetPhyDamage reads an integer, then two virtual units, from slots 2, 3 and 4. The result is
	/// returned as one value. GetMagicDamage and GetRecValue below read exactly the same argument
	/// layout.
	/// </summary>
	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static public int GetPhyDamage(System.IntPtr l) {
		try {
			GardeVanCommon.Plugin.GardeVanVirtualUnit self=(GardeVanCommon.Plugin.GardeVanVirtualUnit)SLua.LuaObject.checkSelf(l);
			int a1;
			SLua.LuaObject.checkType(l, 2,out a1);
			GardeVanCommon.Plugin.GardeVanVirtualUnit a2;
			SLua.LuaObject.checkType<GardeVanCommon.Plugin.GardeVanVirtualUnit>(l, 3, out a2);
			GardeVanCommon.Plugin.GardeVanVirtualUnit a3;
			SLua.LuaObject.checkType<GardeVanCommon.Plugin.GardeVanVirtualUnit>(l, 4, out a3);
			var ret=self.GetPhyDamage(a1,a2,a3);
			SLua.LuaObject.pushValue(l,ret);
			return 1;
		}
		catch(System.Exception e) {
			LuaInterface.LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	
	/// <summary>
	/// Same layout as GetPhyDamage: an integer, then two virtual units. Only the managed method
	/// called differs.
	/// </summary>
	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static public int GetMagicDamage(System.IntPtr l) {
		try {
			GardeVanCommon.Plugin.GardeVanVirtualUnit self=(GardeVanCommon.Plugin.GardeVanVirtualUnit)SLua.LuaObject.checkSelf(l);
			int a1;
			SLua.LuaObject.checkType(l, 2,out a1);
			GardeVanCommon.Plugin.GardeVanVirtualUnit a2;
			SLua.LuaObject.checkType<GardeVanCommon.Plugin.GardeVanVirtualUnit>(l, 3, out a2);
			GardeVanCommon.Plugin.GardeVanVirtualUnit a3;
			SLua.LuaObject.checkType<GardeVanCommon.Plugin.GardeVanVirtualUnit>(l, 4, out a3);
			var ret=self.GetMagicDamage(a1,a2,a3);
			SLua.LuaObject.pushValue(l,ret);
			return 1;
		}
		catch(System.Exception e) {
			LuaInterface.LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	
	/// <summary>
	/// GetRecValue repeats the integer-and-two-units layout of the damage bindings. Plain instance
	/// units in slots 3 or 4 fail the check here too.
	/// </summary>
	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static public int GetRecValue(System.IntPtr l) {
		try {
			GardeVanCommon.Plugin.GardeVanVirtualUnit self=(GardeVanCommon.Plugin.GardeVanVirtualUnit)SLua.LuaObject.checkSelf(l);
			int a1;
			SLua.LuaObject.checkType(l, 2,out a1);
			GardeVanCommon.Plugin.GardeVanVirtualUnit a2;
			SLua.LuaObject.checkType<GardeVanCommon.Plugin.GardeVanVirtualUnit>(l, 3, out a2);
			GardeVanCommon.Plugin.GardeVanVirtualUnit a3;
			SLua.LuaObject.checkType<GardeVanCommon.Plugin.GardeVanVirtualUnit>(l, 4, out a3);
			var ret=self.GetRecValue(a1,a2,a3);
			SLua.LuaObject.pushValue(l,ret);
			return 1;
		}
		catch(System.Exception e) {
			LuaInterface.LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	
	/// <summary>
	/// OnBuffBegin reads a BuffState from slot 2 and a virtual unit from slot 3. OnBuffUpdate pairs
	/// the same state type with an integer, and OnBuffEnd takes the state alone.
	/// </summary>
	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static public int OnBuffBegin(System.IntPtr l) {
		try {
			GardeVanCommon.Plugin.GardeVanVirtualUnit self=(GardeVanCommon.Plugin.GardeVanVirtualUnit)SLua.LuaObject.checkSelf(l);
			CommonAI.Zone.Instance.InstanceUnit.BuffState a1;
			SLua.LuaObject.checkType<CommonAI.Zone.Instance.InstanceUnit.BuffState>(l, 2, out a1);
			GardeVanCommon.Plugin.GardeVanVirtualUnit a2;
			SLua.LuaObject.checkType<GardeVanCommon.Plugin.GardeVanVirtualUnit>(l, 3, out a2);
			self.OnBuffBegin(a1,a2);
			return 0;
		}
		catch(System.Exception e) {
			LuaInterface.LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	
	/// <summary>
	/// The BuffState comes first and the integer second. This order is the reverse of the
	/// integer-first damage bindings above.
	/// </summary>
	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static public int OnBuffUpdate(System.IntPtr l) {
		try {
			GardeVanCommon.Plugin.GardeVanVirtualUnit self=(GardeVanCommon.Plugin.GardeVanVirtualUnit)SLua.LuaObject.checkSelf(l);
			CommonAI.Zone.Instance.InstanceUnit.BuffState a1;
			SLua.LuaObject.checkType<CommonAI.Zone.Instance.InstanceUnit.BuffState>(l, 2, out a1);
			int a2;
			SLua.LuaObject.checkType(l, 3,out a2);
			self.OnBuffUpdate(a1,a2);
			return 0;
		}
		catch(System.Exception e) {
			LuaInterface.LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	
	/// <summary>
	/// OnBuffEnd needs only the buff state. All three buff-lifecycle bindings return nothing to the
	/// script.
	/// </summary>
	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static public int OnBuffEnd(System.IntPtr l) {
		try {
			GardeVanCommon.Plugin.GardeVanVirtualUnit self=(GardeVanCommon.Plugin.GardeVanVirtualUnit)SLua.LuaObject.checkSelf(l);
			CommonAI.Zone.Instance.InstanceUnit.BuffState a1;
			SLua.LuaObject.checkType<CommonAI.Zone.Instance.InstanceUnit.BuffState>(l, 2, out a1);
			self.OnBuffEnd(a1);
			return 0;
		}
		catch(System.Exception e) {
			LuaInterface.LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	
	/// <summary>
	/// IsContainBuff looks up by an integer from slot 2 and pushes the managed answer as one value.
	/// </summary>
	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static public int IsContainBuff(System.IntPtr l) {
		try {
			GardeVanCommon.Plugin.GardeVanVirtualUnit self=(GardeVanCommon.Plugin.GardeVanVirtualUnit)SLua.LuaObject.checkSelf(l);
			int a1;
			SLua.LuaObject.checkType(l, 2,out a1);
			var ret=self.IsContainBuff(a1);
			SLua.LuaObject.pushValue(l,ret);
			return 1;
		}
		catch(System.Exception e) {
			LuaInterface.LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	
	/// <summary>
	/// AddToBuffRemoveList only passes an integer on to the managed method. SettleBuffRemoveList
	/// below takes no argument; the binding does not enforce calling one after the other.
	/// </summary>
	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static public int AddToBuffRemoveList(System.IntPtr l) {
		try {
			GardeVanCommon.Plugin.GardeVanVirtualUnit self=(GardeVanCommon.Plugin.GardeVanVirtualUnit)SLua.LuaObject.checkSelf(l);
			int a1;
			SLua.LuaObject.checkType(l, 2,out a1);
			self.AddToBuffRemoveList(a1);
			return 0;
		}
		catch(System.Exception e) {
			LuaInterface.LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	
	/// <summary>
	/// No stack reads past the receiver and no results. Whatever the managed method does with its
	/// own list happens entirely inside that call.
	/// </summary>
	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static public int SettleBuffRemoveList(System.IntPtr l) {
		try {
			GardeVanCommon.Plugin.GardeVanVirtualUnit self=(GardeVanCommon.Plugin.GardeVanVirtualUnit)SLua.LuaObject.checkSelf(l);
			self.SettleBuffRemoveList();
			return 0;
		}
		catch(System.Exception e) {
			LuaInterface.LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	
	/// <summary>
	/// RemoveTargetBuff and RemoveBuff below have the same binding shape, one integer and no
	/// result. They differ only in which managed method they reach.
	/// </summary>
	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static public int RemoveTargetBuff(System.IntPtr l) {
		try {
			GardeVanCommon.Plugin.GardeVanVirtualUnit self=(GardeVanCommon.Plugin.GardeVanVirtualUnit)SLua.LuaObject.checkSelf(l);
			int a1;
			SLua.LuaObject.checkType(l, 2,out a1);
			self.RemoveTargetBuff(a1);
			return 0;
		}
		catch(System.Exception e) {
			LuaInterface.LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	
	/// <summary>
	/// Same shape as RemoveTargetBuff: slot 2 must hold a number, and nothing is pushed back.
	/// </summary>
	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static public int RemoveBuff(System.IntPtr l) {
		try {
			GardeVanCommon.Plugin.GardeVanVirtualUnit self=(GardeVanCommon.Plugin.GardeVanVirtualUnit)SLua.LuaObject.checkSelf(l);
			int a1;
			SLua.LuaObject.checkType(l, 2,out a1);
			self.RemoveBuff(a1);
			return 0;
		}
		catch(System.Exception e) {
			LuaInterface.LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	
	/// <summary>
	/// CanAddBuff reads a BuffTemplate from slot 2 and returns the managed answer. Unlike
	/// TryAddBuff, the template is not passed by ref, so only one value comes back.
	/// </summary>
	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static public int CanAddBuff(System.IntPtr l) {
		try {
			GardeVanCommon.Plugin.GardeVanVirtualUnit self=(GardeVanCommon.Plugin.GardeVanVirtualUnit)SLua.LuaObject.checkSelf(l);
			CommonAI.Zone.BuffTemplate a1;
			SLua.LuaObject.checkType<CommonAI.Zone.BuffTemplate>(l, 2, out a1);
			var ret=self.CanAddBuff(a1);
			SLua.LuaObject.pushValue(l,ret);
			return 1;
		}
		catch(System.Exception e) {
			LuaInterface.LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	
	/// <summary>
	/// UpdateUnitBattleStatus takes no arguments and returns nothing. The hasXxxBuff fields exposed
	/// further down can also be written directly by a script through their setters.
	/// </summary>
	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static public int UpdateUnitBattleStatus(System.IntPtr l) {
		try {
			GardeVanCommon.Plugin.GardeVanVirtualUnit self=(GardeVanCommon.Plugin.GardeVanVirtualUnit)SLua.LuaObject.checkSelf(l);
			self.UpdateUnitBattleStatus();
			return 0;
		}
		catch(System.Exception e) {
			LuaInterface.LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	
	/// <summary>
	/// HasStunStatus and the Has...Buff predicates that follow all read only the receiver and push
	/// one value. Each reaches a different managed method; the bindings are otherwise identical.
	/// </summary>
	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static public int HasStunStatus(System.IntPtr l) {
		try {
			GardeVanCommon.Plugin.GardeVanVirtualUnit self=(GardeVanCommon.Plugin.GardeVanVirtualUnit)SLua.LuaObject.checkSelf(l);
			var ret=self.HasStunStatus();
			SLua.LuaObject.pushValue(l,ret);
			return 1;
		}
		catch(System.Exception e) {
			LuaInterface.LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	
	/// <summary>
	/// Same single-result shape as HasStunStatus, reaching HasFrozenBuff.
	/// </summary>
	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static public int HasFrozenBuff(System.IntPtr l) {
		try {
			GardeVanCommon.Plugin.GardeVanVirtualUnit self=(GardeVanCommon.Plugin.GardeVanVirtualUnit)SLua.LuaObject.checkSelf(l);
			var ret=self.HasFrozenBuff();
			SLua.LuaObject.pushValue(l,ret);
			return 1;
		}
		catch(System.Exception e) {
			LuaInterface.LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	
	/// <summary>
	/// HasNOPOWERBuff is a method call. The similarly named hasNOPOWERBuff below is a field exposed
	/// with get and set. A script must match the case exactly to reach one or the other.
	/// </summary>
	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static public int HasNOPOWERBuff(System.IntPtr l) {
		try {
			GardeVanCommon.Plugin.GardeVanVirtualUnit self=(GardeVanCommon.Plugin.GardeVanVirtualUnit)SLua.LuaObject.checkSelf(l);
			var ret=self.HasNOPOWERBuff();
			SLua.LuaObject.pushValue(l,ret);
			return 1;
		}
		catch(System.Exception e) {
			LuaInterface.LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	
	/// <summary>
	/// Method form. The lowercase hasNOMOVEBuff field accessors are separate bindings further down.
	/// </summary>
	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static public int HasNOMOVEBuff(System.IntPtr l) {
		try {
			GardeVanCommon.Plugin.GardeVanVirtualUnit self=(GardeVanCommon.Plugin.GardeVanVirtualUnit)SLua.LuaObject.checkSelf(l);
			var ret=self.HasNOMOVEBuff();
			SLua.LuaObject.pushValue(l,ret);
			return 1;
		}
		catch(System.Exception e) {
			LuaInterface.LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	
	/// <summary>
	/// Method form. Reads nothing but the receiver.
	/// </summary>
	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static public int HasNOCONTROLBuff(System.IntPtr l) {
		try {
			GardeVanCommon.Plugin.GardeVanVirtualUnit self=(GardeVanCommon.Plugin.GardeVanVirtualUnit)SLua.LuaObject.checkSelf(l);
			var ret=self.HasNOCONTROLBuff();
			SLua.LuaObject.pushValue(l,ret);
			return 1;
		}
		catch(System.Exception e) {
			LuaInterface.LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	
	/// <summary>
	/// Method form. The field hasSCOFFBuff has its own getter and setter below.
	/// </summary>
	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static public int HasSCOFFBuff(System.IntPtr l) {
		try {
			GardeVanCommon.Plugin.GardeVanVirtualUnit self=(GardeVanCommon.Plugin.GardeVanVirtualUnit)SLua.LuaObject.checkSelf(l);
			var ret=self.HasSCOFFBuff();
			SLua.LuaObject.pushValue(l,ret);
			return 1;
		}
		catch(System.Exception e) {
			LuaInterface.LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	
	/// <summary>
	/// Method form. A script writing hasSilenceBuff through the setter does not call this.
	/// </summary>
	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static public int HasSilenceBuff(System.IntPtr l) {
		try {
			GardeVanCommon.Plugin.GardeVanVirtualUnit self=(GardeVanCommon.Plugin.GardeVanVirtualUnit)SLua.LuaObject.checkSelf(l);
			var ret=self.HasSilenceBuff();
			SLua.LuaObject.pushValue(l,ret);
			return 1;
		}
		catch(System.Exception e) {
			LuaInterface.LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	
	/// <summary>
	/// Method form, returning one value.
	/// </summary>
	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static public int HasInvincibleBuff(System.IntPtr l) {
		try {
			GardeVanCommon.Plugin.GardeVanVirtualUnit self=(GardeVanCommon.Plugin.GardeVanVirtualUnit)SLua.LuaObject.checkSelf(l);
			var ret=self.HasInvincibleBuff();
			SLua.LuaObject.pushValue(l,ret);
			return 1;
		}
		catch(System.Exception e) {
			LuaInterface.LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	
	/// <summary>
	/// HasFearBuff returns one value. RemoveFearBuff next returns none.
	/// </summary>
	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static public int HasFearBuff(System.IntPtr l) {
		try {
			GardeVanCommon.Plugin.GardeVanVirtualUnit self=(GardeVanCommon.Plugin.GardeVanVirtualUnit)SLua.LuaObject.checkSelf(l);
			var ret=self.HasFearBuff();
			SLua.LuaObject.pushValue(l,ret);
			return 1;
		}
		catch(System.Exception e) {
			LuaInterface.LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	
	/// <summary>
	/// RemoveFearBuff reads only the receiver and pushes nothing.
	/// </summary>
	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static public int RemoveFearBuff(System.IntPtr l) {
		try {
			GardeVanCommon.Plugin.GardeVanVirtualUnit self=(GardeVanCommon.Plugin.GardeVanVirtualUnit)SLua.LuaObject.checkSelf(l);
			self.RemoveFearBuff();
			return 0;
		}
		catch(System.Exception e) {
			LuaInterface.LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	
	/// <summary>
	/// GetScoffBuff takes no argument; GetMarkBuff below takes one integer. Both push the managed
	/// result as a single Lua value, converted by pushValue according to its managed type.
	/// </summary>
	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static public int GetScoffBuff(System.IntPtr l) {
		try {
			GardeVanCommon.Plugin.GardeVanVirtualUnit self=(GardeVanCommon.Plugin.GardeVanVirtualUnit)SLua.LuaObject.checkSelf(l);
			var ret=self.GetScoffBuff();
			SLua.LuaObject.pushValue(l,ret);
			return 1;
		}
		catch(System.Exception e) {
			LuaInterface.LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	
	/// <summary>
	/// Slot 2 must hold a number, which is forwarded to GetMarkBuff unchanged.
	/// </summary>
	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static public int GetMarkBuff(System.IntPtr l) {
		try {
			GardeVanCommon.Plugin.GardeVanVirtualUnit self=(GardeVanCommon.Plugin.GardeVanVirtualUnit)SLua.LuaObject.checkSelf(l);
			int a1;
			SLua.LuaObject.checkType(l, 2,out a1);
			var ret=self.GetMarkBuff(a1);
			SLua.LuaObject.pushValue(l,ret);
			return 1;
		}
		catch(System.Exception e) {
			LuaInterface.LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	
	/// <summary>
	/// HasVertigoBuff has no matching field accessor in reg; it is only reachable as a method.
	/// </summary>
	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static public int HasVertigoBuff(System.IntPtr l) {
		try {
			GardeVanCommon.Plugin.GardeVanVirtualUnit self=(GardeVanCommon.Plugin.GardeVanVirtualUnit)SLua.LuaObject.checkSelf(l);
			var ret=self.HasVertigoBuff();
			SLua.LuaObject.pushValue(l,ret);
			return 1;
		}
		catch(System.Exception e) {
			LuaInterface.LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	
	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static public int OnHaloBuffBegin(System.IntPtr l) {
		try {
			GardeVanCommon.Plugin.GardeVanVirtualUnit self=(GardeVanCommon.Plugin.GardeVanVirtualUnit)SLua.LuaObject.checkSelf(l);
			// The halo begin and end bindings take an GardeVanUnit from the Zone namespace, not a
			// virtual unit or an instance unit. Other unit types fail the check.
			GardeVanCommon.Zone.GardeVanUnit a1;
			SLua.LuaObject.checkType<GardeVanCommon.Zone.GardeVanUnit>(l, 2, out a1);
			self.OnHaloBuffBegin(a1);
			return 0;
		}
		catch(System.Exception e) {
			LuaInterface.LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	
	/// <summary>
	/// FreshHaloBuff takes no argument. RemoveHaloBuff reads an integer, and OnHaloBuffEnd reads
	/// the same unit type as OnHaloBuffBegin.
	/// </summary>
	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static public int FreshHaloBuff(System.IntPtr l) {
		try {
			GardeVanCommon.Plugin.GardeVanVirtualUnit self=(GardeVanCommon.Plugin.GardeVanVirtualUnit)SLua.LuaObject.checkSelf(l);
			self.FreshHaloBuff();
			return 0;
		}
		catch(System.Exception e) {
			LuaInterface.LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	
	/// <summary>
	/// RemoveHaloBuff takes an integer from slot 2, not a unit, unlike the halo begin and end
	/// bindings beside it.
	/// </summary>
	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static public int RemoveHaloBuff(System.IntPtr l) {
		try {
			GardeVanCommon.Plugin.GardeVanVirtualUnit self=(GardeVanCommon.Plugin.GardeVanVirtualUnit)SLua.LuaObject.checkSelf(l);
			int a1;
			SLua.LuaObject.checkType(l, 2,out a1);
			self.RemoveHaloBuff(a1);
			return 0;
		}
		catch(System.Exception e) {
			LuaInterface.LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	
	/// <summary>
	/// Same argument check as OnHaloBuffBegin, with slot 2 read as a Zone-namespace unit.
	/// </summary>
	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static public int OnHaloBuffEnd(System.IntPtr l) {
		try {
			GardeVanCommon.Plugin.GardeVanVirtualUnit self=(GardeVanCommon.Plugin.GardeVanVirtualUnit)SLua.LuaObject.checkSelf(l);
			GardeVanCommon.Zone.GardeVanUnit a1;
			SLua.LuaObject.checkType<GardeVanCommon.Zone.GardeVanUnit>(l, 2, out a1);
			self.OnHaloBuffEnd(a1);
			return 0;
		}
		catch(System.Exception e) {
			LuaInterface.LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	
	/// <summary>
	/// PurgeAllDebuff takes no arguments and pushes nothing.
	/// </summary>
	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static public int PurgeAllDebuff(System.IntPtr l) {
		try {
			GardeVanCommon.Plugin.GardeVanVirtualUnit self=(GardeVanCommon.Plugin.GardeVanVirtualUnit)SLua.LuaObject.checkSelf(l);
			self.PurgeAllDebuff();
			return 0;
		}
		catch(System.Exception e) {
			LuaInterface.LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	
	/// <summary>
	/// FormatLog reads a format string from slot 2, then gathers every remaining argument into an
	/// object array. A script can pass any number of trailing values.
	/// </summary>
	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static public int FormatLog(System.IntPtr l) {
		try {
			GardeVanCommon.Plugin.GardeVanVirtualUnit self=(GardeVanCommon.Plugin.GardeVanVirtualUnit)SLua.LuaObject.checkSelf(l);
			string a1;
			SLua.LuaObject.checkType(l, 2,out a1);
			object[] a2;
			// checkParams starts at slot 3 and collects to the top of the stack. For
			// unit:FormatLog(fmt, 1, "x") the array holds two elements; with no trailing values it
			// holds none.
			SLua.LuaObject.checkParams(l,3,out a2);
			self.FormatLog(a1,a2);
			return 0;
		}
		catch(System.Exception e) {
			LuaInterface.LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	
	/// <summary>
	/// Field and property getters push a single value read from the receiver. reg registers this
	/// one with a null setter, so no setter binding is provided for it.
	/// </summary>
	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static public int get_mInfo(System.IntPtr l) {
		try {
			GardeVanCommon.Plugin.GardeVanVirtualUnit self=(GardeVanCommon.Plugin.GardeVanVirtualUnit)SLua.LuaObject.checkSelf(l);
			SLua.LuaObject.pushValue(l,self.mInfo);
			return 1;
		}
		catch(System.Exception e) {
			LuaInterface.LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	
	/// <summary>
	/// Getter only. mUnit has no set_ binding in this class.
	/// </summary>
	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static public int get_mUnit(System.IntPtr l) {
		try {
			GardeVanCommon.Plugin.GardeVanVirtualUnit self=(GardeVanCommon.Plugin.GardeVanVirtualUnit)SLua.LuaObject.checkSelf(l);
			SLua.LuaObject.pushValue(l,self.mUnit);
			return 1;
		}
		catch(System.Exception e) {
			LuaInterface.LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	
	/// <summary>
	/// Getter only. Compare mMirrorProp below, which has both a getter and a setter.
	/// </summary>
	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static public int get_mProp(System.IntPtr l) {
		try {
			GardeVanCommon.Plugin.GardeVanVirtualUnit self=(GardeVanCommon.Plugin.GardeVanVirtualUnit)SLua.LuaObject.checkSelf(l);
			SLua.LuaObject.pushValue(l,self.mProp);
			return 1;
		}
		catch(System.Exception e) {
			LuaInterface.LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	
	/// <summary>
	/// Paired with set_mMirrorProp. Both are registered together under one name in reg.
	/// </summary>
	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static public int get_mMirrorProp(System.IntPtr l) {
		try {
			GardeVanCommon.Plugin.GardeVanVirtualUnit self=(GardeVanCommon.Plugin.GardeVanVirtualUnit)SLua.LuaObject.checkSelf(l);
			SLua.LuaObject.pushValue(l,self.mMirrorProp);
			return 1;
		}
		catch(System.Exception e) {
			LuaInterface.LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	
	/// <summary>
	/// Setters receive the receiver in slot 1 and the new value in slot 2, as in the Lua assignment
	/// unit.mMirrorProp = p. They push nothing, so they return 0.
	/// </summary>
	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static public int set_mMirrorProp(System.IntPtr l) {
		try {
			GardeVanCommon.Plugin.GardeVanVirtualUnit self=(GardeVanCommon.Plugin.GardeVanVirtualUnit)SLua.LuaObject.checkSelf(l);
			GardeVanCommon.Plugin.GardeVanUnitProperties v;
			SLua.LuaObject.checkType<GardeVanCommon.Plugin.GardeVanUnitProperties>(l, 2, out v);
			// The checked value is assigned to the field directly. No managed method runs, so any
			// logic that normally accompanies a change of this value is not triggered from here.
			self.mMirrorProp=v;
			return 0;
		}
		catch(System.Exception e) {
			LuaInterface.LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	
	/// <summary>
	/// Reads the hasStunBuff field itself. HasStunStatus above is a separate method call.
	/// </summary>
	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static public int get_hasStunBuff(System.IntPtr l) {
		try {
			GardeVanCommon.Plugin.GardeVanVirtualUnit self=(GardeVanCommon.Plugin.GardeVanVirtualUnit)SLua.LuaObject.checkSelf(l);
			SLua.LuaObject.pushValue(l,self.hasStunBuff);
			return 1;
		}
		catch(System.Exception e) {
			LuaInterface.LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}

	/// <summary>
	/// Setting a flag here writes the field directly. For example, unit.hasStunBuff = true changes
	/// the field without going through any buff-adding path.
	/// </summary>
	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static public int set_hasStunBuff(System.IntPtr l) {
		try {
			GardeVanCommon.Plugin.GardeVanVirtualUnit self=(GardeVanCommon.Plugin.GardeVanVirtualUnit)SLua.LuaObject.checkSelf(l);
			bool v;
			// The bool overload reads slot 2. A script must pass a boolean; the binding itself
			// does no conversion from numbers.
			SLua.LuaObject.checkType(l,2,out v);
			self.hasStunBuff=v;
			return 0;
		}
		catch(System.Exception e) {
			LuaInterface.LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	
	/// <summary>
	/// Field getter for hasNOMOVEBuff, distinct from the HasNOMOVEBuff method binding.
	/// </summary>
	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static public int get_hasNOMOVEBuff(System.IntPtr l) {
		try {
			GardeVanCommon.Plugin.GardeVanVirtualUnit self=(GardeVanCommon.Plugin.GardeVanVirtualUnit)SLua.LuaObject.checkSelf(l);
			SLua.LuaObject.pushValue(l,self.hasNOMOVEBuff);
			return 1;
		}
		catch(System.Exception e) {
			LuaInterface.LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}

	/// <summary>
	/// Direct field write, same pattern as set_hasStunBuff.
	/// </summary>
	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static public int set_hasNOMOVEBuff(System.IntPtr l) {
		try {
			GardeVanCommon.Plugin.GardeVanVirtualUnit self=(GardeVanCommon.Plugin.GardeVanVirtualUnit)SLua.LuaObject.checkSelf(l);
			bool v;
			SLua.LuaObject.checkType(l,2,out v);
			self.hasNOMOVEBuff=v;
			return 0;
		}
		catch(System.Exception e) {
			LuaInterface.LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	
	/// <summary>
	/// Field getter for hasNOPOWERBuff.
	/// </summary>
	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static public int get_hasNOPOWERBuff(System.IntPtr l) {
		try {
			GardeVanCommon.Plugin.GardeVanVirtualUnit self=(GardeVanCommon.Plugin.GardeVanVirtualUnit)SLua.LuaObject.checkSelf(l);
			SLua.LuaObject.pushValue(l,self.hasNOPOWERBuff);
			return 1;
		}
		catch(System.Exception e) {
			LuaInterface.LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}

	/// <summary>
	/// Direct field write from a boolean in slot 2.
	/// </summary>
	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static public int set_hasNOPOWERBuff(System.IntPtr l) {
		try {
			GardeVanCommon.Plugin.GardeVanVirtualUnit self=(GardeVanCommon.Plugin.GardeVanVirtualUnit)SLua.LuaObject.checkSelf(l);
			bool v;
			SLua.LuaObject.checkType(l,2,out v);
			self.hasNOPOWERBuff=v;
			return 0;
		}
		catch(System.Exception e) {
			LuaInterface.LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	
	/// <summary>
	/// Field getter for hasNOCONTROLBuff.
	/// </summary>
	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static public int get_hasNOCONTROLBuff(System.IntPtr l) {
		try {
			GardeVanCommon.Plugin.GardeVanVirtualUnit self=(GardeVanCommon.Plugin.GardeVanVirtualUnit)SLua.LuaObject.checkSelf(l);
			SLua.LuaObject.pushValue(l,self.hasNOCONTROLBuff);
			return 1;
		}
		catch(System.Exception e) {
			LuaInterface.LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}

	/// <summary>
	/// Direct field write from a boolean in slot 2.
	/// </summary>
	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static public int set_hasNOCONTROLBuff(System.IntPtr l) {
		try {
			GardeVanCommon.Plugin.GardeVanVirtualUnit self=(GardeVanCommon.Plugin.GardeVanVirtualUnit)SLua.LuaObject.checkSelf(l);
			bool v;
			SLua.LuaObject.checkType(l,2,out v);
			self.hasNOCONTROLBuff=v;
			return 0;
		}
		catch(System.Exception e) {
			LuaInterface.LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	
	/// <summary>
	/// Field getter for hasSCOFFBuff.
	/// </summary>
	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static public int get_hasSCOFFBuff(System.IntPtr l) {
		try {
			GardeVanCommon.Plugin.GardeVanVirtualUnit self=(GardeVanCommon.Plugin.GardeVanVirtualUnit)SLua.LuaObject.checkSelf(l);
			SLua.LuaObject.pushValue(l,self.hasSCOFFBuff);
			return 1;
		}
		catch(System.Exception e) {
			LuaInterface.LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}

	/// <summary>
	/// Direct field write from a boolean in slot 2.
	/// </summary>
	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static public int set_hasSCOFFBuff(System.IntPtr l) {
		try {
			GardeVanCommon.Plugin.GardeVanVirtualUnit self=(GardeVanCommon.Plugin.GardeVanVirtualUnit)SLua.LuaObject.checkSelf(l);
			bool v;
			SLua.LuaObject.checkType(l,2,out v);
			self.hasSCOFFBuff=v;
			return 0;
		}
		catch(System.Exception e) {
			LuaInterface.LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	
	/// <summary>
	/// Field getter for hasSilenceBuff.
	/// </summary>
	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static public int get_hasSilenceBuff(System.IntPtr l) {
		try {
			GardeVanCommon.Plugin.GardeVanVirtualUnit self=(GardeVanCommon.Plugin.GardeVanVirtualUnit)SLua.LuaObject.checkSelf(l);
			SLua.LuaObject.pushValue(l,self.hasSilenceBuff);
			return 1;
		}
		catch(System.Exception e) {
			LuaInterface.LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}

	/// <summary>
	/// Direct field write from a boolean in slot 2.
	/// </summary>
	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static public int set_hasSilenceBuff(System.IntPtr l) {
		try {
			GardeVanCommon.Plugin.GardeVanVirtualUnit self=(GardeVanCommon.Plugin.GardeVanVirtualUnit)SLua.LuaObject.checkSelf(l);
			bool v;
			SLua.LuaObject.checkType(l,2,out v);
			self.hasSilenceBuff=v;
			return 0;
		}
		catch(System.Exception e) {
			LuaInterface.LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	
	/// <summary>
	/// Field getter for hasInvincibleBuff.
	/// </summary>
	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static public int get_hasInvincibleBuff(System.IntPtr l) {
		try {
			GardeVanCommon.Plugin.GardeVanVirtualUnit self=(GardeVanCommon.Plugin.GardeVanVirtualUnit)SLua.LuaObject.checkSelf(l);
			SLua.LuaObject.pushValue(l,self.hasInvincibleBuff);
			return 1;
		}
		catch(System.Exception e) {
			LuaInterface.LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}

	/// <summary>
	/// Direct field write from a boolean in slot 2.
	/// </summary>
	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static public int set_hasInvincibleBuff(System.IntPtr l) {
		try {
			GardeVanCommon.Plugin.GardeVanVirtualUnit self=(GardeVanCommon.Plugin.GardeVanVirtualUnit)SLua.LuaObject.checkSelf(l);
			bool v;
			SLua.LuaObject.checkType(l,2,out v);
			self.hasInvincibleBuff=v;
			return 0;
		}
		catch(System.Exception e) {
			LuaInterface.LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	
	/// <summary>
	/// Field getter for hasFearBuff.
	/// </summary>
	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static public int get_hasFearBuff(System.IntPtr l) {
		try {
			GardeVanCommon.Plugin.GardeVanVirtualUnit self=(GardeVanCommon.Plugin.GardeVanVirtualUnit)SLua.LuaObject.checkSelf(l);
			SLua.LuaObject.pushValue(l,self.hasFearBuff);
			return 1;
		}
		catch(System.Exception e) {
			LuaInterface.LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}

	/// <summary>
	/// Direct field write. It does not call RemoveFearBuff or any other method.
	/// </summary>
	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static public int set_hasFearBuff(System.IntPtr l) {
		try {
			GardeVanCommon.Plugin.GardeVanVirtualUnit self=(GardeVanCommon.Plugin.GardeVanVirtualUnit)SLua.LuaObject.checkSelf(l);
			bool v;
			SLua.LuaObject.checkType(l,2,out v);
			self.hasFearBuff=v;
			return 0;
		}
		catch(System.Exception e) {
			LuaInterface.LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	
	/// <summary>
	/// IsLockHP is both read and writable from Lua, and reg registers it with both accessors.
	/// </summary>
	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static public int get_IsLockHP(System.IntPtr l) {
		try {
			GardeVanCommon.Plugin.GardeVanVirtualUnit self=(GardeVanCommon.Plugin.GardeVanVirtualUnit)SLua.LuaObject.checkSelf(l);
			SLua.LuaObject.pushValue(l,self.IsLockHP);
			return 1;
		}
		catch(System.Exception e) {
			LuaInterface.LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}

	/// <summary>
	/// The boolean from slot 2 is assigned straight to IsLockHP. Whatever the managed member does
	/// on assignment is the only effect.
	/// </summary>
	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static public int set_IsLockHP(System.IntPtr l) {
		try {
			GardeVanCommon.Plugin.GardeVanVirtualUnit self=(GardeVanCommon.Plugin.GardeVanVirtualUnit)SLua.LuaObject.checkSelf(l);
			bool v;
			SLua.LuaObject.checkType(l,2,out v);
			self.IsLockHP=v;
			return 0;
		}
		catch(System.Exception e) {
			LuaInterface.LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	
	/// <summary>
	/// Static getters never call checkSelf, because the value belongs to the type and not to an
	/// instance. They read GardeVanVirtualUnit members through the class name and push one value.
	/// reg registers each of them with false as the last argument, marking them as type-level
	/// rather than per-object.
	/// </summary>
	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static public int get_NORMAL_ATTACK_MP(System.IntPtr l) {
		try {
			// No receiver is read, so a script can read this value from the type itself without
			// holding a unit.
			SLua.LuaObject.pushValue(l,GardeVanCommon.Plugin.GardeVanVirtualUnit.NORMAL_ATTACK_MP);
			return 1;
		}
		catch(System.Exception e) {
			LuaInterface.LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	
	/// <summary>
	/// Static, read-only; same pattern as get_NORMAL_ATTACK_MP.
	/// </summary>
	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static public int get_NORMAL_HIT_MP(System.IntPtr l) {
		try {
			SLua.LuaObject.pushValue(l,GardeVanCommon.Plugin.GardeVanVirtualUnit.NORMAL_HIT_MP);
			return 1;
		}
		catch(System.Exception e) {
			LuaInterface.LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	
	/// <summary>
	/// Static, read-only.
	/// </summary>
	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static public int get_KILL_REWARD_MP(System.IntPtr l) {
		try {
			SLua.LuaObject.pushValue(l,GardeVanCommon.Plugin.GardeVanVirtualUnit.KILL_REWARD_MP);
			return 1;
		}
		catch(System.Exception e) {
			LuaInterface.LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	
	/// <summary>
	/// Static, read-only. HIT_COEFFICIENT_2 follows the same pattern.
	/// </summary>
	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static public int get_HIT_COEFFICIENT_1(System.IntPtr l) {
		try {
			SLua.LuaObject.pushValue(l,GardeVanCommon.Plugin.GardeVanVirtualUnit.HIT_COEFFICIENT_1);
			return 1;
		}
		catch(System.Exception e) {
			LuaInterface.LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	
	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static public int get_HIT_COEFFICIENT_2(System.IntPtr l) {
		try {
			SLua.LuaObject.pushValue(l,GardeVanCommon.Plugin.GardeVanVirtualUnit.HIT_COEFFICIENT_2);
			return 1;
		}
		catch(System.Exception e) {
			LuaInterface.LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	
	/// <summary>
	/// Static, read-only. The PHY_ and MAG_ defence pairs share this pattern.
	/// </summary>
	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static public int get_PHY_DEFENCE_CONST1(System.IntPtr l) {
		try {
			SLua.LuaObject.pushValue(l,GardeVanCommon.Plugin.GardeVanVirtualUnit.PHY_DEFENCE_CONST1);
			return 1;
		}
		catch(System.Exception e) {
			LuaInterface.LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	
	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static public int get_PHY_DEFENCE_CONST2(System.IntPtr l) {
		try {
			SLua.LuaObject.pushValue(l,GardeVanCommon.Plugin.GardeVanVirtualUnit.PHY_DEFENCE_CONST2);
			return 1;
		}
		catch(System.Exception e) {
			LuaInterface.LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	
	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static public int get_MAG_DEFENCE_CONST1(System.IntPtr l) {
		try {
			SLua.LuaObject.pushValue(l,GardeVanCommon.Plugin.GardeVanVirtualUnit.MAG_DEFENCE_CONST1);
			return 1;
		}
		catch(System.Exception e) {
			LuaInterface.LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	
	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static public int get_MAG_DEFENCE_CONST2(System.IntPtr l) {
		try {
			SLua.LuaObject.pushValue(l,GardeVanCommon.Plugin.GardeVanVirtualUnit.MAG_DEFENCE_CONST2);
			return 1;
		}
		catch(System.Exception e) {
			LuaInterface.LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	
	/// <summary>
	/// Static, read-only, registered under the name PERPER exactly as spelled here.
	/// </summary>
	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static public int get_PERPER(System.IntPtr l) {
		try {
			SLua.LuaObject.pushValue(l,GardeVanCommon.Plugin.GardeVanVirtualUnit.PERPER);
			return 1;
		}
		catch(System.Exception e) {
			LuaInterface.LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	
	/// <summary>
	/// Static, read-only. CRIT_CONST1 through CRIT_CONST4 are four separate bindings of identical
	/// shape.
	/// </summary>
	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static public int get_CRIT_CONST1(System.IntPtr l) {
		try {
			SLua.LuaObject.pushValue(l,GardeVanCommon.Plugin.GardeVanVirtualUnit.CRIT_CONST1);
			return 1;
		}
		catch(System.Exception e) {
			LuaInterface.LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	
	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static public int get_CRIT_CONST2(System.IntPtr l) {
		try {
			SLua.LuaObject.pushValue(l,GardeVanCommon.Plugin.GardeVanVirtualUnit.CRIT_CONST2);
			return 1;
		}
		catch(System.Exception e) {
			LuaInterface.LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	
	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static public int get_CRIT_CONST3(System.IntPtr l) {
		try {
			SLua.LuaObject.pushValue(l,GardeVanCommon.Plugin.GardeVanVirtualUnit.CRIT_CONST3);
			return 1;
		}
		catch(System.Exception e) {
			LuaInterface.LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	
	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static public int get_CRIT_CONST4(System.IntPtr l) {
		try {
			SLua.LuaObject.pushValue(l,GardeVanCommon.Plugin.GardeVanVirtualUnit.CRIT_CONST4);
			return 1;
		}
		catch(System.Exception e) {
			LuaInterface.LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	
	/// <summary>
	/// Static, read-only. ARMOR_EF and MAGIC_DAMAGE follow the same pattern.
	/// </summary>
	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static public int get_PHY_DAMAGE(System.IntPtr l) {
		try {
			SLua.LuaObject.pushValue(l,GardeVanCommon.Plugin.GardeVanVirtualUnit.PHY_DAMAGE);
			return 1;
		}
		catch(System.Exception e) {
			LuaInterface.LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	
	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static public int get_ARMOR_EF(System.IntPtr l) {
		try {
			SLua.LuaObject.pushValue(l,GardeVanCommon.Plugin.GardeVanVirtualUnit.ARMOR_EF);
			return 1;
		}
		catch(System.Exception e) {
			LuaInterface.LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	
	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static public int get_MAGIC_DAMAGE(System.IntPtr l) {
		try {
			SLua.LuaObject.pushValue(l,GardeVanCommon.Plugin.GardeVanVirtualUnit.MAGIC_DAMAGE);
			return 1;
		}
		catch(System.Exception e) {
			LuaInterface.LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	
	/// <summary>
	/// Instance getters resume here. They read slot 1 and are registered with true in reg. None of
	/// the getters from here to the end of the class has a setter.
	/// </summary>
	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static public int get_XSGScene(System.IntPtr l) {
		try {
			GardeVanCommon.Plugin.GardeVanVirtualUnit self=(GardeVanCommon.Plugin.GardeVanVirtualUnit)SLua.LuaObject.checkSelf(l);
			SLua.LuaObject.pushValue(l,self.XSGScene);
			return 1;
		}
		catch(System.Exception e) {
			LuaInterface.LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}

	/// <summary>
	/// Read-only per-instance value. The four IsImmunity getters share this shape.
	/// </summary>
	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static public int get_IsImmunityInvincible(System.IntPtr l) {
		try {
			GardeVanCommon.Plugin.GardeVanVirtualUnit self=(GardeVanCommon.Plugin.GardeVanVirtualUnit)SLua.LuaObject.checkSelf(l);
			SLua.LuaObject.pushValue(l,self.IsImmunityInvincible);
			return 1;
		}
		catch(System.Exception e) {
			LuaInterface.LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	
	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static public int get_IsImmunityDamage(System.IntPtr l) {
		try {
			GardeVanCommon.Plugin.GardeVanVirtualUnit self=(GardeVanCommon.Plugin.GardeVanVirtualUnit)SLua.LuaObject.checkSelf(l);
			SLua.LuaObject.pushValue(l,self.IsImmunityDamage);
			return 1;
		}
		catch(System.Exception e) {
			LuaInterface.LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	
	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static public int get_IsImmunityPhysicDamage(System.IntPtr l) {
		try {
			GardeVanCommon.Plugin.GardeVanVirtualUnit self=(GardeVanCommon.Plugin.GardeVanVirtualUnit)SLua.LuaObject.checkSelf(l);
			SLua.LuaObject.pushValue(l,self.IsImmunityPhysicDamage);
			return 1;
		}
		catch(System.Exception e) {
			LuaInterface.LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	
	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static public int get_IsImmunityMagicDamage(System.IntPtr l) {
		try {
			GardeVanCommon.Plugin.GardeVanVirtualUnit self=(GardeVanCommon.Plugin.GardeVanVirtualUnit)SLua.LuaObject.checkSelf(l);
			SLua.LuaObject.pushValue(l,self.IsImmunityMagicDamage);
			return 1;
		}
		catch(System.Exception e) {
			LuaInterface.LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	
	/// <summary>
	/// MaxArmorLimit and MaxResistLimit are read-only from Lua. A script can inspect these limits
	/// but cannot assign them through this class.
	/// </summary>
	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static public int get_MaxArmorLimit(System.IntPtr l) {
		try {
			GardeVanCommon.Plugin.GardeVanVirtualUnit self=(GardeVanCommon.Plugin.GardeVanVirtualUnit)SLua.LuaObject.checkSelf(l);
			SLua.LuaObject.pushValue(l,self.MaxArmorLimit);
			return 1;
		}
		catch(System.Exception e) {
			LuaInterface.LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	
	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static public int get_MaxResistLimit(System.IntPtr l) {
		try {
			GardeVanCommon.Plugin.GardeVanVirtualUnit self=(GardeVanCommon.Plugin.GardeVanVirtualUnit)SLua.LuaObject.checkSelf(l);
			SLua.LuaObject.pushValue(l,self.MaxResistLimit);
			return 1;
		}
		catch(System.Exception e) {
			LuaInterface.LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	
	/// <summary>
	/// reg exposes the type to a Lua state. It fetches the type table, adds every method and
	/// accessor to it, then builds the metatable with the constructor. All addMember calls must sit
	/// between the first and last lines, because they add to the table that getTypeTable prepared.
	/// </summary>
	static public void reg(System.IntPtr l) {
		// The string must be the full managed type name. It is the name scripts use to reach the
		// type, so changing it renames the type for every script.
		SLua.LuaObject.getTypeTable(l,"GardeVanCommon.Plugin.GardeVanVirtualUnit");
		// Method bindings are added without a name. Each function's name is used as the Lua member
		// name, so renaming a binding method here renames it for scripts too.
		SLua.LuaObject.addMember(l,TryLaunchSkill);
		SLua.LuaObject.addMember(l,TryAddBuff);
		SLua.LuaObject.addMember(l,TrySummonUnit);
		SLua.LuaObject.addMember(l,OnUnitDead);
		SLua.LuaObject.addMember(l,OnHit);
		SLua.LuaObject.addMember(l,OnTriggerStart);
		SLua.LuaObject.addMember(l,CalBuffEffect);
		SLua.LuaObject.addMember(l,CalHPLockEffect);
		SLua.LuaObject.addMember(l,ChangeMoveSpeedRate);
		SLua.LuaObject.addMember(l,ChangeLaunchSkillInterval);
		SLua.LuaObject.addMember(l,UpdateLaunchSkillInterval);
		SLua.LuaObject.addMember(l,SetRebirthTimes);
		SLua.LuaObject.addMember(l,IsRealDead);
		SLua.LuaObject.addMember(l,Update);
		SLua.LuaObject.addMember(l,AddSceneListener);
		SLua.LuaObject.addMember(l,RemoveSceneListener);
		SLua.LuaObject.addMember(l,ClearSceneListener);
		SLua.LuaObject.addMember(l,SetMustCritNextAction);
		SLua.LuaObject.addMember(l,GetPhyDamage);
		SLua.LuaObject.addMember(l,GetMagicDamage);
		SLua.LuaObject.addMember(l,GetRecValue);
		SLua.LuaObject.addMember(l,OnBuffBegin);
		SLua.LuaObject.addMember(l,OnBuffUpdate);
		SLua.LuaObject.addMember(l,OnBuffEnd);
		SLua.LuaObject.addMember(l,IsContainBuff);
		SLua.LuaObject.addMember(l,AddToBuffRemoveList);
		SLua.LuaObject.addMember(l,SettleBuffRemoveList);
		SLua.LuaObject.addMember(l,RemoveTargetBuff);
		SLua.LuaObject.addMember(l,RemoveBuff);
		SLua.LuaObject.addMember(l,CanAddBuff);
		SLua.LuaObject.addMember(l,UpdateUnitBattleStatus);
		SLua.LuaObject.addMember(l,HasStunStatus);
		SLua.LuaObject.addMember(l,HasFrozenBuff);
		SLua.LuaObject.addMember(l,HasNOPOWERBuff);
		SLua.LuaObject.addMember(l,HasNOMOVEBuff);
		SLua.LuaObject.addMember(l,HasNOCONTROLBuff);
		SLua.LuaObject.addMember(l,HasSCOFFBuff);
		SLua.LuaObject.addMember(l,HasSilenceBuff);
		SLua.LuaObject.addMember(l,HasInvincibleBuff);
		SLua.LuaObject.addMember(l,HasFearBuff);
		SLua.LuaObject.addMember(l,RemoveFearBuff);
		SLua.LuaObject.addMember(l,GetScoffBuff);
		SLua.LuaObject.addMember(l,GetMarkBuff);
		SLua.LuaObject.addMember(l,HasVertigoBuff);
		SLua.LuaObject.addMember(l,OnHaloBuffBegin);
		SLua.LuaObject.addMember(l,FreshHaloBuff);
		SLua.LuaObject.addMember(l,RemoveHaloBuff);
		SLua.LuaObject.addMember(l,OnHaloBuffEnd);
		SLua.LuaObject.addMember(l,PurgeAllDebuff);
		SLua.LuaObject.addMember(l,FormatLog);
		// Named members take a getter, a setter and a flag. A null setter leaves the member
		// without a setter binding. true marks a per-instance member, matching the getters that
		// call checkSelf.
		SLua.LuaObject.addMember(l,"mInfo",get_mInfo,null,true);
		SLua.LuaObject.addMember(l,"mUnit",get_mUnit,null,true);
		SLua.LuaObject.addMember(l,"mProp",get_mProp,null,true);
		// This is the first member with both a getter and a setter. The hasXxxBuff flags and
		// IsLockHP below follow the same shape.
		SLua.LuaObject.addMember(l,"mMirrorProp",get_mMirrorProp,set_mMirrorProp,true);
		SLua.LuaObject.addMember(l,"hasStunBuff",get_hasStunBuff,set_hasStunBuff,true);
		SLua.LuaObject.addMember(l,"hasNOMOVEBuff",get_hasNOMOVEBuff,set_hasNOMOVEBuff,true);
		SLua.LuaObject.addMember(l,"hasNOPOWERBuff",get_hasNOPOWERBuff,set_hasNOPOWERBuff,true);
		SLua.LuaObject.addMember(l,"hasNOCONTROLBuff",get_hasNOCONTROLBuff,set_hasNOCONTROLBuff,true);
		SLua.LuaObject.addMember(l,"hasSCOFFBuff",get_hasSCOFFBuff,set_hasSCOFFBuff,true);
		SLua.LuaObject.addMember(l,"hasSilenceBuff",get_hasSilenceBuff,set_hasSilenceBuff,true);
		SLua.LuaObject.addMember(l,"hasInvincibleBuff",get_hasInvincibleBuff,set_hasInvincibleBuff,true);
		SLua.LuaObject.addMember(l,"hasFearBuff",get_hasFearBuff,set_hasFearBuff,true);
		SLua.LuaObject.addMember(l,"IsLockHP",get_IsLockHP,set_IsLockHP,true);
		// false marks the constants that follow as type-level. Their getters never read a
		// receiver, and this flag must agree with that.
		SLua.LuaObject.addMember(l,"NORMAL_ATTACK_MP",get_NORMAL_ATTACK_MP,null,false);
		SLua.LuaObject.addMember(l,"NORMAL_HIT_MP",get_NORMAL_HIT_MP,null,false);
		SLua.LuaObject.addMember(l,"KILL_REWARD_MP",get_KILL_REWARD_MP,null,false);
		SLua.LuaObject.addMember(l,"HIT_COEFFICIENT_1",get_HIT_COEFFICIENT_1,null,false);
		SLua.LuaObject.addMember(l,"HIT_COEFFICIENT_2",get_HIT_COEFFICIENT_2,null,false);
		SLua.LuaObject.addMember(l,"PHY_DEFENCE_CONST1",get_PHY_DEFENCE_CONST1,null,false);
		SLua.LuaObject.addMember(l,"PHY_DEFENCE_CONST2",get_PHY_DEFENCE_CONST2,null,false);
		SLua.LuaObject.addMember(l,"MAG_DEFENCE_CONST1",get_MAG_DEFENCE_CONST1,null,false);
		SLua.LuaObject.addMember(l,"MAG_DEFENCE_CONST2",get_MAG_DEFENCE_CONST2,null,false);
		SLua.LuaObject.addMember(l,"PERPER",get_PERPER,null,false);
		SLua.LuaObject.addMember(l,"CRIT_CONST1",get_CRIT_CONST1,null,false);
		SLua.LuaObject.addMember(l,"CRIT_CONST2",get_CRIT_CONST2,null,false);
		SLua.LuaObject.addMember(l,"CRIT_CONST3",get_CRIT_CONST3,null,false);
		SLua.LuaObject.addMember(l,"CRIT_CONST4",get_CRIT_CONST4,null,false);
		SLua.LuaObject.addMember(l,"PHY_DAMAGE",get_PHY_DAMAGE,null,false);
		SLua.LuaObject.addMember(l,"ARMOR_EF",get_ARMOR_EF,null,false);
		SLua.LuaObject.addMember(l,"MAGIC_DAMAGE",get_MAGIC_DAMAGE,null,false);
		// Back to per-instance, read-only members. Their getters call checkSelf, so the flag
		// returns to true.
		SLua.LuaObject.addMember(l,"XSGScene",get_XSGScene,null,true);
		SLua.LuaObject.addMember(l,"IsImmunityInvincible",get_IsImmunityInvincible,null,true);
		SLua.LuaObject.addMember(l,"IsImmunityDamage",get_IsImmunityDamage,null,true);
		SLua.LuaObject.addMember(l,"IsImmunityPhysicDamage",get_IsImmunityPhysicDamage,null,true);
		SLua.LuaObject.addMember(l,"IsImmunityMagicDamage",get_IsImmunityMagicDamage,null,true);
		SLua.LuaObject.addMember(l,"MaxArmorLimit",get_MaxArmorLimit,null,true);
		SLua.LuaObject.addMember(l,"MaxResistLimit",get_MaxResistLimit,null,true);
		// This must be the last call in reg. It attaches the constructor and ties the table to the
		// managed type, after every member has been added.
		SLua.LuaObject.createTypeMetatable(l,constructor, typeof(GardeVanCommon.Plugin.GardeVanVirtualUnit));
	}
}
